/*
 * Shows an end-of-level result panel for the score in Skor2.skor. Start finds the panel objects by
 * name, hides them all and sets Time.timeScale back to 1. FungsiSkorAkhir is called later, for
 * instance by LevelAkhir2 after a correct drop. It picks a score band, reveals the score, one to
 * three stars and either the next or the retry button, then freezes the game with Time.timeScale
 * 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class AkhirSkor2 : MonoBehaviour
{
    /// <summary>
    /// Although these are public, Start overwrites every one of them with a GameObject.Find result,
    /// so references set in the Inspector are replaced.
    /// </summary>
    public GameObject bintangAkhir1;
    public GameObject bintangAkhir2;
    public GameObject bintangAkhir3;
    public GameObject skorAkhir;
    public GameObject tombolNextScene;
    public GameObject tombolBalikScene;
    public GameObject sempurna;
    public GameObject gagal;

    // Use this for initialization
    protected void Start()
    {
        // GameObject.Find only returns active objects, so each named object must be active when
        // Start runs; a missing name leaves its field null and the SetActive calls below throw.
        skorAkhir = GameObject.Find("SkorAkhir");
        bintangAkhir1 = GameObject.Find("Bintang1Akhir");
        bintangAkhir2 = GameObject.Find("Bintang2Akhir");
        bintangAkhir3 = GameObject.Find("Bintang3Akhir");
        tombolNextScene = GameObject.Find("NextScene");
        tombolBalikScene = GameObject.Find("Failed");
        sempurna = GameObject.Find("PerfectText");
        gagal = GameObject.Find("Skor0Text");

        bintangAkhir1.SetActive(false);
        bintangAkhir2.SetActive(false);
        bintangAkhir3.SetActive(false);
        tombolNextScene.SetActive(false);
        tombolBalikScene.SetActive(false);
        sempurna.SetActive(false);
        gagal.SetActive(false);
        skorAkhir.SetActive(false);

        // Time.timeScale is global and outlives scene loads, so this undoes the freeze a previous
        // result panel applied.
        Time.timeScale = 1;
    }

    public void FungsiSkorAkhir()
    {
        // The bands do not overlap, so at most one branch runs. For example, 1000 also shows the
        // perfect text, 800 gives three stars, 500 gives two and 200 gives one with the retry
        // button. A score of 0 or above 1000 matches no band, so nothing is shown and time is not
        // frozen.
        if (Skor2.skor == 1000)
        {
            skorAkhir.SetActive(true);
            bintangAkhir1.SetActive(true);
            bintangAkhir2.SetActive(true);
            bintangAkhir3.SetActive(true);
            tombolNextScene.SetActive(true);
            sempurna.SetActive(true);
            Time.timeScale = 0f;
        }
        if (Skor2.skor >= 700 && Skor2.skor < 1000)
        {
            skorAkhir.SetActive(true);
            bintangAkhir1.SetActive(true);
            bintangAkhir2.SetActive(true);
            bintangAkhir3.SetActive(true);
            tombolNextScene.SetActive(true);
            Time.timeScale = 0f;
        }
        if (Skor2.skor >= 300 && Skor2.skor < 700)
        {
            skorAkhir.SetActive(true);
            bintangAkhir1.SetActive(true);
            bintangAkhir2.SetActive(true);
            tombolNextScene.SetActive(true);
            Time.timeScale = 0f;
        }
        if (Skor2.skor > 0 && Skor2.skor < 300)
        {
            skorAkhir.SetActive(true);
            bintangAkhir1.SetActive(true);
            tombolBalikScene.SetActive(true);
            Time.timeScale = 0f;
        }
    }

}
