/*
 * Counts down from 60 seconds of scaled time, clamps at 0 and writes the rounded value to the
 * "Waktu" text each frame. For example, 59.6 shows as "60". Below 1 second it logs a message every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Waktu : MonoBehaviour
{
    public Text waktu;
    float timeLeft = 60f;
    // Use this for initialization
    void Start ()
    {
        waktu = GameObject.Find("Waktu").GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Time.deltaTime is scaled, so the countdown stops while Time.timeScale is 0.
        timeLeft -= Time.deltaTime;
        if (timeLeft < 0)
        {
            timeLeft = 0;
        }
        waktu.text = timeLeft.ToString("N0");

        if (timeLeft < 1)
        {
            Debug.Log("Waktu Habis");

        }
    }
}
