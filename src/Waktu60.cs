/*
 * A 15-second countdown per question, shown in the "Waktu" text. Once under 1 second, LewatSoal
 * hides MatikanSoal, shows Soal and sets the static Foto flag. The clamped time stays at 0, so
 * this repeats every frame after expiry, and it pauses while Time.timeScale is 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Waktu60 : MonoBehaviour
{
    public Text waktu;
    public GameObject Soal;
    public GameObject MatikanSoal;
    public static bool Foto = false;
    float timeLeft = 15f;

    // Use this for initialization
    void Start()
    {
        waktu = GameObject.Find("Waktu").GetComponent<Text>();

    }

	// Update is called once per frame
	void Update ()
    {
        timeLeft -= Time.deltaTime;
        if (timeLeft < 0)
        {
            timeLeft = 0;
        }
        // N0 rounds to the nearest whole number, so at 0.6 seconds the text still reads "1" while
        // LewatSoal already runs.
        waktu.text = timeLeft.ToString("N0");

        if (timeLeft < 1)
        {
            LewatSoal();
            Debug.Log("Waktu Habis");

        }
    }

    /// <summary>
    /// Running this repeatedly is harmless, because each call sets the same states again.
    /// </summary>
    void LewatSoal()
    {
        MatikanSoal.SetActive(false);
        Foto = true;
        Soal.SetActive(true);
    }
}
