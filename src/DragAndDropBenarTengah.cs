/*
 * Drag handler for the middle answer. Start assigns a random sprite and finds the objects tagged
 * Benar, Salah1, Salah2 and Salah3. Dragging follows the cursor at the object's camera depth. On
 * release, benar is set to x 0, salah1 to x -5 and salah3 to x 5, all at the y saved on press.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DragAndDropBenarTengah : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    public float speed = 7f;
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
        // Random.Range(int, int) is exclusive at the top, so i indexes an existing sprite; sprites
        // must hold at least one entry.
        int i = Random.Range(0, sprites.Length);
        gameObject.GetComponent<SpriteRenderer>().sprite = sprites[i];
        // Tag lookups return null when no active object carries the tag; OnMouseUp needs benar,
        // salah1 and salah3.
        benar = GameObject.FindGameObjectWithTag("Benar");
        salah1 = GameObject.FindGameObjectWithTag("Salah1");
        salah2 = GameObject.FindGameObjectWithTag("Salah2");
        salah3 = GameObject.FindGameObjectWithTag("Salah3");
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnMouseDown()
    {
        // Only firstY is kept because x on release comes from the fixed column values below.
        firstY = transform.position.y;
        screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
        offset = gameObject.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);
        transform.position = curPosition;
    }

    void OnMouseUp()
    {
        // benar keeps its current z, and the other two go to z 10. With firstY 1, the three
        // objects land at (0,1), (-5,1) and (5,1).
        benar.transform.position = new Vector3(0, firstY, transform.position.z);
        salah1.transform.position = new Vector3(-5, firstY, 10);
        salah3.transform.position = new Vector3(5, firstY, 10);
    }
}
