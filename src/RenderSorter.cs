/*
 * Keeps this object's mesh on the same sorting layer as its parent's drag state. It polls the
 * DragAndDrop1 parent every frame and uses "Drag" while isDrag is true and "Jawaban" otherwise.
 */
using UnityEngine;

public class RenderSorter : MonoBehaviour
{
    DragAndDrop1 dnd;
    bool isDraged;

    void Start()
    {
        gameObject.GetComponent<MeshRenderer>().sortingLayerName = "Jawaban";
        // GetComponentInParent also checks this object itself; if no DragAndDrop1 is found, dnd is
        // null.
        dnd = GetComponentInParent<DragAndDrop1>();
        isDraged = dnd.isDrag;
    }

	// Update is called once per frame
    void Update()
    {
        isDraged = dnd.isDrag;
        if (isDraged == true)
        {
            gameObject.GetComponent<MeshRenderer>().sortingLayerName = "Drag";
        }
        else
        {
            gameObject.GetComponent<MeshRenderer>().sortingLayerName = "Jawaban";
        }
    }

}
