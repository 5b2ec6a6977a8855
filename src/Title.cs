/*
 * Fades the title text's alpha in and out until EnterGame is called, then plays a short, faster
 * fade. Blink runs as a coroutine started in Start. EnterGame only sets a flag, so the loop sees
 * it only after finishing its current 50-step pass.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Title : MonoBehaviour
{
    public Text titleText;

    bool visible;
    bool enteringGame;

    void Start()
    {
        StartCoroutine(Blink());
    }

    IEnumerator Blink()
    {
        visible = false;
        enteringGame = false;
        int direction = 1;
        // Starting from direction 1 and visible false, the first pass flips to -1 and fades down;
        // visible then turns true, so Abs gives +1 and the next pass fades up.
        while (!enteringGame)
        {
            if (visible)
            {
                direction = Mathf.Abs(direction);
            }
            else
            {
                direction = -1 * direction;
            }

            for (int i = 0; i < 50; i++)
            {
                // Each step shifts alpha by direction times that frame's deltaTime, so the change
                // per pass depends on frame time; there are 50 steps, each at least 0.01 s apart.
                titleText.color = new Color(titleText.color.r, titleText.color.g, titleText.color.b, titleText.color.a + direction * Time.deltaTime);
                yield return new WaitForSeconds(0.01f);
            }

            visible = !visible;
        }

        // After EnterGame, six bursts of ten steps keep the last direction at five times the rate.
        for (int j = 0; j < 6; j++)
        {
            for (int i = 0; i < 10; i++)
            {
                titleText.color = new Color(titleText.color.r, titleText.color.g, titleText.color.b, titleText.color.a + direction * Time.deltaTime * 5);
                yield return new WaitForSeconds(0.01f);
            }

        }
        yield return 0;
    }

    public void EnterGame()
    {
        enteringGame = true;
    }
}
