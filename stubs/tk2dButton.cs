// Stand-in for 2D Toolkit's tk2dButton: while enabled, a tap on the object sends the message that
// the scene set up to its target; while disabled it does nothing.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public GameObject targetObject;
    public string messageName = "";
    /// <summary>The value handed with the message, or null for none.</summary>
    public object messageValue;

    void OnMouseDown()
    {
        if (enabled && targetObject != null) targetObject.SendMessage(messageName, messageValue);
    }
}
