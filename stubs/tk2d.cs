// A small working replacement for the 2D Toolkit (tk2d) classes the game's scripts call, not tk2d's
// code. Nothing is drawn: a sprite keeps the sprite and color it was given, an animator whether it
// plays, and a button sends its message when it is clicked.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
    public Color color = new Color(1f, 1f, 1f, 1f);

    /// <summary>The sprite shown; null until one is set.</summary>
    public string spriteName { get; private set; }

    public void SetSprite(string name)
    {
        spriteName = name;
    }
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    public bool Playing { get; private set; }

    public void Play()
    {
        Playing = true;
    }

    public void Stop()
    {
        Playing = false;
    }
}

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName;
    public int itemNumber;
    bool pressed;

    // The engine sends the mouse only to enabled behaviours, so a click counts only while enabled.
    void OnMouseDown()
    {
        pressed = true;
    }

    void OnMouseUp()
    {
        if (pressed)
        {
            targetObject.SendMessage(messageName, itemNumber);
        }
        pressed = false;
    }
}
