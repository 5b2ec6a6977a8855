/*
 * Final drop target for the Skor2 level, reusing AkhirSkor2's result panel and adding a
 * wrong-answer sound. A "Benar" object adds 100 to Skor2.skor, is destroyed, and then
 * FungsiSkorAkhir shows the panel for the new score. Any other tag plays the clip.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelAkhir2 : AkhirSkor2
{
    public AudioClip AudioSalah;
    private AudioSource MediaSalah;
    // Use this for initialization
    void Start()
    {
        // Unity calls only this Start, so the panel lookup and hiding in AkhirSkor2 happen only
        // through this call.
        base.Start();
        MediaSalah = gameObject.AddComponent<AudioSource>();
        MediaSalah.clip = AudioSalah;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Benar")
        {
            Skor2.skor = Skor2.skor + 100;
            Debug.Log("skor = " + Skor2.skor);
            Destroy(col.gameObject);
            // The score is raised before this call, so the panel judges the updated value; for
            // example, 900 becomes 1000 and shows the perfect result.
            FungsiSkorAkhir();
            Debug.Log("Benar");
        }
        else
        {
            MediaSalah.Play();
        }

        // A Salah tag has already gone through the else branch above, so these checks add a log
        // line and call Play again, which restarts the same clip.
        if (col.gameObject.tag == "Salah1")
        {
            Debug.Log("salah1= posisi 1");
            MediaSalah.Play();
        }

        if (col.gameObject.tag == "Salah2")
        {
            Debug.Log("salah2= posisi 2");
            MediaSalah.Play();
        }

        if (col.gameObject.tag == "Salah3")
        {
            Debug.Log("salah3= posisi 3");
            MediaSalah.Play();
        }
    }
}
