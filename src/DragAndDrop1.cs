/*
 * Lets the player drag a sprite with the mouse and snaps it back to its press position on release.
 * While held, it raises the sprite's sortingOrder to 99 and sets isDrag. RenderSorter polls isDrag
 * every frame to move a child mesh onto the "Drag" layer.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DragAndDrop1 : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    public float speed = 7f;
    private float firstY;
    private float firstX;
    public bool isDrag;

    // Use this for initialization
    void Start()
    {
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 0;
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnMouseDown()
    {
        firstY = transform.position.y;
        firstX = transform.position.x;
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        // The chained assignment jumps the object under the cursor at press time and also stores
        // that point in offset. screenPoint.z keeps the object's camera depth for the conversion.
        offset = gameObject.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        isDrag = true;
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);
        transform.position = curPosition;
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 99;
    }

    void OnMouseUp()
    {
        // Restores the recorded x and y but keeps the current z, then drops sorting back to 0.
        transform.position = new Vector3(firstX, firstY, transform.position.z);
        isDrag = false;
        gameObject.GetComponent<SpriteRenderer>().sortingOrder = 0;
    }
}
