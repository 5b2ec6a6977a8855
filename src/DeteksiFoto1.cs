/*
 * Trigger that reacts only to objects tagged "Benar". It adds 100 to Skor.skor, shows nextSoal,
 * hides MatikanSoal, sets the static Foto flag and destroys the dropped object. Objects with other
 * tags are ignored without any sound.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DeteksiFoto1 : MonoBehaviour
{
    public GameObject nextSoal;
    public GameObject MatikanSoal;
    public static int skor = 0;
    public static bool Foto;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Benar")
        {
            Debug.Log("Benar");
            Skor.skor += 100;
            Debug.Log("skor = " + Skor.skor);
            nextSoal.SetActive(true);
            MatikanSoal.SetActive(false);
            Foto = true;
            Destroy(col.gameObject);
        }
    }
}
