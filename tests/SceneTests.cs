using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SceneTests
{
    [Fact]
    public void TaskScreenButtonShowsObAndAsksForLevel4()
    {
        Engine.Load();
        GameObject scene = new GameObject("scene");
        TaskScene controller = scene.AddComponent<TaskScene>();
        controller.StartButton = new GameObject("StartButton");
        tk2dButton button = controller.StartButton.AddComponent<tk2dButton>();
        button.targetObject = scene;
        button.messageName = "gonext";
        tk2dSprite sprite = controller.StartButton.AddComponent<tk2dSprite>();
        sprite.Collection.spriteNames = new[] { "button", "ob" };
        controller.CharacterObject = new GameObject("CharacterObject");
        controller.DestinationObject = new GameObject("DestinationObject");
        new GameObject("task").AddComponent<AudioSource>();
        new GameObject("click").AddComponent<AudioSource>();

        Engine.Run(1);
        Engine.Click(controller.StartButton);
        Assert.Equal(-1, Application.requestedLevel);
        Engine.Run(1.5f);
        Assert.Equal(-3.6f, controller.CharacterObject.transform.position.x, 3);
        Assert.True(button.enabled);
        Assert.Equal("ob", sprite.Collection.spriteNames[sprite.spriteId]);
        Engine.Click(controller.StartButton);
        Assert.Equal(4, Application.requestedLevel);
    }
}
