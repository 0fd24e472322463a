/*
 * Makes a sprite with a BoxCollider draggable by mouse, then snaps it back to where it was
 * pressed. A press records the start position and raises some tagged sprites to sorting order 51.
 * A drag follows the cursor and keeps the grab offset. A release restores the position and a
 * per-tag sorting order. Objects named Item1 to Item6 share one stored position in
 * GameManager.Instance.DFT, while other objects keep their own in DFT. Each handler raises its
 * event after doing its own work.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour {

    private Vector3 screenPoint;
    private Vector3 offset;

    private Vector3 DFT;

    public event System.Action ActionDownEvent;

    public event System.Action ActionMoveEvent;

    public event System.Action ActionUpEvent;

    void OnMouseDown()
    {
        // screenPoint is never assigned, so its z is 0 in both conversions; the stored offset
        // keeps the grabbed point under the cursor in OnMouseDrag.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        if (gameObject.transform.name == "Item1" || gameObject.transform.name == "Item2"
         || gameObject.transform.name == "Item3" || gameObject.transform.name == "Item4" ||
          gameObject.transform.name == "Item5" || gameObject.transform.name == "Item6")
        {
            // The six items share this one slot, so each press overwrites it and OnMouseUp returns
            // the item to the position stored last.
            GameManager.Instance.DFT = gameObject.transform.position;
        }
        else
        {
            DFT = gameObject.transform.position;
        }



        // Every listed tag is raised to 51 while held; on release SandTagA and SandTagB drop to
        // 28, MeatTag and MeatTag1 to 35, and Egg1 to 27.
        if (gameObject.tag == "SandTagA")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 51;

        }

        if (gameObject.tag == "SandTagB")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 51;
        }

        if (gameObject.tag == "MeatTag")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 51;
        }
        if (gameObject.tag == "MeatTag1")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 51;
        }

        if (gameObject.tag == "Egg1")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 51;
        }


        if (ActionDownEvent != null)
        {
            //Raise Event
            ActionDownEvent();
        }



    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        transform.position = curPosition;

        if (ActionMoveEvent != null)
        {
            //Raise Event
            ActionMoveEvent();
        }
    }

    void OnMouseUp()
    {
        if (gameObject.transform.name == "Item1" || gameObject.transform.name == "Item2"
         || gameObject.transform.name == "Item3" || gameObject.transform.name == "Item4" ||
          gameObject.transform.name == "Item5" || gameObject.transform.name == "Item6")
        {
            // The position is restored before ActionUpEvent is raised, so only a listener can
            // leave the object somewhere new.
            gameObject.transform.position = GameManager.Instance.DFT;
        }
        else
        {
            gameObject.transform.position = DFT;
        }


        if (gameObject.tag == "SandTagA")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 28;

        }

        if (gameObject.tag == "SandTagB")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 28;

        }

        if (gameObject.tag == "MeatTag")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 35;
        }
        if (gameObject.tag == "MeatTag1")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 35;
        }
        if (gameObject.tag == "Egg1")
        {
            gameObject.GetComponent<SpriteRenderer>().sortingOrder = 27;
        }

        Cursor.visible = true;

        if (ActionUpEvent != null)
        {
            //Raise Event
            ActionUpEvent();
        }
    }
}
