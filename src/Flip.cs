/*
 * Toggles a card panel with the Escape key. StayCard hides CardUI and CardFlip shows it, and each
 * updates the static StatFlipCard flag that Update reads to choose the next action.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Flip : MonoBehaviour
{
    /// <summary>
    /// StatFlipCard is static, so all Flip instances share it and its value outlives a scene load.
    /// </summary>
    public static bool StatFlipCard = false;
    public GameObject CardUI;
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (StatFlipCard)
            {
                StayCard();
            }
            else
            {
                CardFlip();
            }
        }
	}

    public void StayCard()
    {
        CardUI.SetActive(false);
        StatFlipCard = false;
    }

    public void CardFlip()
    {
        CardUI.SetActive(true);
        StatFlipCard = true;
    }
}
