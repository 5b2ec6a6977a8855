/*
 * Acts as a 2D trigger that judges what is dropped onto it. An object tagged "Benar" adds 100 to
 * Skor3.skor, shows nextSoal, hides MatikanSoal, sets the static Foto flag and is destroyed. Any
 * other tag plays the AudioSalah clip.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Deteksi : MonoBehaviour
{
    public GameObject nextSoal;
    public GameObject MatikanSoal;
    public static int skor = 0;
    public static bool Foto;
    public AudioClip AudioSalah;
    private AudioSource MediaSalah;

    // Use this for initialization
    void Start()
    {
        // The AudioSource is added at runtime and takes its clip from the AudioSalah field, so
        // that field needs a clip before Start.
        MediaSalah = gameObject.AddComponent<AudioSource>();
        MediaSalah.clip = AudioSalah;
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
            Skor3.skor += 100;
            Debug.Log("skor = " + Skor3.skor);
            nextSoal.SetActive(true);
            MatikanSoal.SetActive(false);
            Foto = true;
            Destroy(col.gameObject);
        }
        else
        {
            MediaSalah.Play();
        }
    }
}
