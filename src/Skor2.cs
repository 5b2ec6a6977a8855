/*
 * Keeps the level score in the static skor and shows up to three star objects for it. Start finds
 * and hides the stars, and every frame skorBintang switches stars on by band. Nothing in this
 * class switches a star back off, so stars earned earlier stay visible.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Skor2 : MonoBehaviour
{

    public GameObject bintang1;
    public GameObject bintang2;
    public GameObject bintang3;

    /// <summary>
    /// Static, so it survives scene loads and is shared with Deteksi2, LevelAkhir2 and AkhirSkor2,
    /// which read or add to it directly.
    /// </summary>
    public static int skor = 0;

    // Use this for initialization
    void Start()
    {
        // Find only sees active objects, so the three stars must be active when Start runs, then
        // they are hidden.
        bintang1 = GameObject.Find("Bintang1");
        bintang2 = GameObject.Find("Bintang2");
        bintang3 = GameObject.Find("Bintang3");

        bintang1.SetActive(false);
        bintang2.SetActive(false);
        bintang3.SetActive(false);
    }

	// Update is called once per frame
	void Update ()
    {
        skorBintang();
	}

    public void HitungSkor()
    {
        // Each call adds 100, so ten calls reach the 1000 checked as the top band.
        skor = skor + 100;
        Debug.Log(skor);
    }

    public void skorBintang()
    {
        // For example, 1 to 299 gives one star, 300 to 699 two, and 700 to 1000 three; 0 or below,
        // or above 1000, matches no band.
        if (skor == 1000)
        {
            bintang1.SetActive(true);
            bintang2.SetActive(true);
            bintang3.SetActive(true);
        }

        if (skor >= 700 && skor < 1000)
        {
            bintang1.SetActive(true);
            bintang2.SetActive(true);
            bintang3.SetActive(true);
        }

        if (skor >= 300 && skor < 700)
        {
            bintang1.SetActive(true);
            bintang2.SetActive(true);
        }

        if (skor > 0 && skor < 300)
        {
            bintang1.SetActive(true);
        }
    }
}
