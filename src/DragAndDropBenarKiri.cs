/*
 * Drag handler for an answer sprite. Start picks a random sprite from sprites and finds the tagged
 * answer objects. A press records the start position and jumps the object under the cursor.
 * Dragging puts the sprite on the "Drag" sorting layer so it draws above the others. Release
 * returns it to its start x and y on the "Jawaban" layer.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DragAndDropBenarKiri : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    private float firstY;
    private float firstX;

    private GameObject salah1;
    private GameObject salah2;
    private GameObject salah3;

    public GameObject benar;
    public Sprite[] sprites;

    // Use this for initialization
    void Start()
    {
        // The int overload of Random.Range never returns sprites.Length, so the index is always in
        // range for a non-empty array.
        int i = Random.Range(0, sprites.Length);
        gameObject.GetComponent<SpriteRenderer>().sprite = sprites[i];
        benar = GameObject.FindGameObjectWithTag("Benar");
        salah1 = GameObject.FindGameObjectWithTag("Salah1");
        salah2 = GameObject.FindGameObjectWithTag("Salah2");
        salah3 = GameObject.FindGameObjectWithTag("Salah3");
    }

	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnMouseDown()
    {
        firstX = transform.position.x;
        // Both coordinates are saved here, unlike the right and middle handlers, so release
        // restores the full original x,y position.
        firstY = transform.position.y;
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        // Moves the object straight under the cursor and stores that world point in offset, using
        // the object's own screen depth as z.
        offset = gameObject.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);
        transform.position = curPosition;
        // Sorting layer names must exist in the project's settings; the layer switches on every
        // drag frame and switches back on release.
        gameObject.GetComponent<SpriteRenderer>().sortingLayerName = "Drag";
    }

    void OnMouseUp()
    {
        // z is left where dragging put it, so only the on-screen position is reset.
        transform.position = new Vector3(firstX, firstY, transform.position.z);
        gameObject.GetComponent<SpriteRenderer>().sortingLayerName = "Jawaban";
    }
}
