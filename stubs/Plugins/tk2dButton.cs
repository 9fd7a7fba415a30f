// Replacement for the 2D UI toolkit's button, written from its callers: the scene gives it the
// object and the message name that a press sends; a press on a disabled button does nothing.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject target;
    public string message;

    /// <summary>The player's press, which the host calls.</summary>
    public void Press()
    {
        if (enabled)
            target.SendMessage(message);
    }
}
