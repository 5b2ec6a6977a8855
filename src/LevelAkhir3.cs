/*
 * Final drop target for the Skor3 level built on AkhirSkor3. A correct "Benar" object adds 100 to
 * Skor3.skor, is destroyed and triggers the result panel. Every other tag plays the wrong-answer
 * clip.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelAkhir3 : AkhirSkor3
{
    public AudioClip AudioSalah;
    private AudioSource MediaSalah;
    // Use this for initialization
    void Start()
    {
        // Runs AkhirSkor3's setup, since Unity invokes only this Start: the panel objects are
        // found, hidden and time is set to scale 1.
        base.Start();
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
            Skor3.skor = Skor3.skor + 100;
            Debug.Log("skor = " + Skor3.skor);
            Destroy(col.gameObject);
            // Called after the increment, so the result panel judges the new score; for example,
            // 600 becomes 700 and shows three stars.
            FungsiSkorAkhir();
            Debug.Log("Benar");
        }
        else
        {
            MediaSalah.Play();
        }

        // These only log which wrong tag touched; the sound has already played in the else branch.
        if (col.gameObject.tag == "Salah1")
        {
            Debug.Log("salah1= posisi 1");
        }

        if (col.gameObject.tag == "Salah2")
        {
            Debug.Log("salah2= posisi 2");
        }

        if (col.gameObject.tag == "Salah3")
        {
            Debug.Log("salah3= posisi 3");
        }
    }
}
