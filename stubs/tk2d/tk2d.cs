// Stand-in for 2D Toolkit (tk2d): plain replacements for the button, sprite and animator members
// that the game's scripts call, with what a scene sets on them.
using System;
using UnityEngine;

/// <summary>On release, when enabled, sends messageName to targetObject; a disabled button ignores clicks.</summary>
public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName;

    void OnMouseUp()
    {
        if (enabled) targetObject.SendMessage(messageName);
    }
}

public class tk2dSpriteCollectionData
{
    public string[] spriteNames = new string[0];
    public int GetSpriteIdByName(string name) => Array.IndexOf(spriteNames, name);
}

public class tk2dSprite : MonoBehaviour
{
    public Color color = new Color(1, 1, 1, 1);
    public int SortingOrder;
    public int spriteId;
    public tk2dSpriteCollectionData Collection = new tk2dSpriteCollectionData();
    public void SetSprite(int newSpriteId) => spriteId = newSpriteId;
}

public class tk2dSpriteAnimationClip
{
    public float length = 1;
    public bool loops;
}

/// <summary>Plays its clip; a clip that does not loop calls AnimationCompleted once when it ends.</summary>
public class tk2dSpriteAnimator : MonoBehaviour
{
    public tk2dSpriteAnimationClip clip = new tk2dSpriteAnimationClip();
    public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
    bool playing;
    float elapsed;

    public void Play()
    {
        playing = true;
        elapsed = 0;
    }

    void Update()
    {
        if (!playing || clip.loops) return;
        elapsed += Time.deltaTime;
        if (elapsed < clip.length) return;
        playing = false;
        if (AnimationCompleted != null) AnimationCompleted(this, clip);
    }
}
