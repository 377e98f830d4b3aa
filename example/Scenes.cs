using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The scenes, built in code as Unity would load them: the objects that each controller's public
/// fields and its scripts' Find and FindGameObjectsWithTag calls need, named after the field or the
/// name looked up, with the components the scripts take from them. Buttons send to the controller.
/// </summary>
public static class Scenes
{
    /// <summary>The object that holds the scene's controller.</summary>
    public static GameObject Root;

    /// <summary>Loads scene N; false, with the current scene kept, when there is no such scene.</summary>
    public static bool Load(int level)
    {
        switch (level)
        {
            case 2:
                Begin("scene");
                Make("camera", 0, 0, typeof(Camera));
                Button("StartButton", -12, 0.91f, "OnButtonPressed");
                GameObject machine = Make("machine", -2.44f, -6, typeof(tk2dSprite));
                Make("mcollider", -2.44f, -6, typeof(BoxCollider), typeof(s2_col)).transform.parent = machine.transform;
                float[] dusts = { -6.4f, 1.5f, -4.4f, 1.5f, -6.4f, -1.5f, -4.4f, -1.5f, 3, 2.4f, 5, 2.4f, 7, 2.4f, 3, -1.6f, 5, -1.6f, 7, -1.6f };
                for (int i = 0; i < 10; i++)
                    Make("d" + (i + 1), dusts[2 * i], dusts[2 * i + 1], typeof(tk2dSprite), typeof(BoxCollider)).tag = "dusts";
                Sounds("ww", "click", "dry", "ends");
                Particles("end");
                Button("next", 12, -1.7f, "gonext");
                return Wire(typeof(DustCleanupScene));
            case 3:
            case 6:
            case 8:
                Begin("scene");
                string button = level == 8 ? "Button1" : "StartButton";
                Button(button, -2, -3, "gonext", typeof(tk2dSprite)).GetComponent<tk2dSprite>().Collection.spriteNames = new[] { "go", "ob" };
                Make(level == 8 ? "Character" : "CharacterObject", -12, -1.16f);
                Make(level == 8 ? "SlideTarget" : "DestinationObject", -2.46f, 7);
                Sounds("task", "click");
                return Wire(level == 3 ? typeof(TaskScene) : level == 6 ? typeof(SimpleTaskScene) : typeof(CharacterIntroController));
            case 4:
                Begin("s3");
                Make("camera", 0, 0, typeof(Camera));
                Button("StartButton", -12, 0.67f, "OnButtonPressed");
                for (int rig = 1; rig <= 2; rig++)
                {
                    float x = rig == 1 ? -16 : 16, y = rig == 1 ? 0.3f : -1.27f;
                    Transform body = Make(rig == 1 ? "FirstRigObject" : "SecondRigObject", x, y).transform;
                    Make("WheelFront" + rig, x + 1, y - 0.6f).transform.parent = body;
                    Make("WheelRear" + rig, x - 1, y - 0.6f).transform.parent = body;
                    Make(rig == 1 ? "FirstBoxObject" : "SecondBoxObject", rig == 1 ? -1.35f : 1.05f, 7);
                }
                Sounds("click", "m", "ends");
                Particles("f1", "f2", "end");
                for (int i = 1; i <= 10; i++) Sprite("g" + i, i - 6, 3, 1);
                Button("next", -12, -2.09f, "gonext");
                return Wire(typeof(RoadTripScene));
            case 5:
                Begin("scene");
                Transform truck = Make("truck", -1, -0.12f).transform;
                Make("WheelLeft", -1.6f, -0.7f).transform.parent = truck;
                Make("WheelRight", -0.4f, -0.7f).transform.parent = truck;
                Button("StartButton", -12, 0.67f, "OnButtonPressed");
                Sprite("FadingSprite", 0, 0, 0);
                Make("camera", 0, 0, typeof(Camera));
                Make("hand", -8.25f, 1, typeof(tk2dSpriteAnimator));
                Sounds("click", "m", "ends");
                Particles("end");
                Button("next", 14, -2.09f, "gonext");
                return Wire(typeof(HandTruckScene));
            case 7:
            case 9:
                Begin(level == 7 ? "s4" : "s5");
                Make("camera", 0, 0, typeof(Camera));
                Sounds("click", "task", "ends");
                Particles("star", "end");
                Button("next", 12, -2, "gonext");
                if (level == 7)
                {
                    Button("Button1", -12, 0.67f, "PressButton1");
                    Button("Button2", 14, -0.1f, "PressButton2");
                    for (int i = 1; i <= 10; i++)
                    {
                        Sprite("t" + i, 0, -8, 1);
                        Sprite("t" + i + "a", 1.2f * i - 6, 1, 0);
                    }
                    return Wire(typeof(Level4Controller));
                }
                Make("Button1", -12, -0.26f);
                Make("Button2", 12, -0.29f);
                // Each piece lies in the view that the camera has when the piece is armed.
                float[] views = { -4.65f, 1.31f, 4.78f, 0.27f, -4.65f, 0.83f };
                for (int i = 1; i <= 6; i++)
                {
                    Sprite("t" + i, views[i - 1] - 2, -2, 1);
                    Sprite("t" + i + "a", views[i - 1] + 1, 1, 0);
                }
                return Wire(typeof(Level5Controller));
            case 10:
                Begin("scene");
                Make("basket", 0, -0.5f);
                Make("Runner2", -6, -0.35f);
                Make("camera", 0, 0, typeof(Camera));
                Make("foot", 3, -3);
                Make("Runner4", 3, -1, typeof(tk2dSpriteAnimator)).GetComponent<tk2dSpriteAnimator>().clip.loops = true;
                Button("rate", 6.25f, -7, "rateus");
                Button("home", 5.4f, -7, "goh");
                Button("replay", 7.11f, -7, "gor");
                Sounds("endss", "ends", "click");
                Particles("end");
                return Wire(typeof(EndingScreenController));
            default:
                return false;
        }
    }

    static void Begin(string root)
    {
        Engine.Load();
        Root = new GameObject(root);
    }

    /// <summary>Adds the controller, points each of its GameObject fields at the object of that name, and runs one frame.</summary>
    static bool Wire(Type controller)
    {
        Component made = Root.AddComponent(controller);
        foreach (FieldInfo field in controller.GetFields())
            if (field.FieldType == typeof(GameObject)) field.SetValue(made, GameObject.Find(field.Name));
        Engine.Frame(); // the scene's first frame runs Start before the player can touch it
        return true;
    }

    static GameObject Make(string name, float x, float y, params Type[] components)
    {
        GameObject made = new GameObject(name);
        made.transform.position = new Vector3(x, y, 0);
        foreach (Type component in components) made.AddComponent(component);
        return made;
    }

    static void Sprite(string name, float x, float y, float alpha)
    {
        Make(name, x, y, typeof(tk2dSprite)).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, alpha);
    }

    static GameObject Button(string name, float x, float y, string message, params Type[] components)
    {
        GameObject made = Make(name, x, y, components);
        tk2dButton button = made.AddComponent<tk2dButton>();
        button.targetObject = Root;
        button.messageName = message;
        return made;
    }

    static void Sounds(params string[] names)
    {
        foreach (string name in names) Make(name, 0, 0, typeof(AudioSource));
    }

    static void Particles(params string[] names)
    {
        foreach (string name in names) Make(name, 0, 0, typeof(ParticleSystem));
    }
}
