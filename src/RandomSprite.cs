/*
 * Picks one sprite at random from sprites when the object starts and assigns it to its
 * SpriteRenderer.
 */
using UnityEngine;

public class RandomSprite : MonoBehaviour
{

    public Sprite[] sprites;
    // Use this for initialization
    void Start()
    {
        int i = Random.Range(0, sprites.Length);
        gameObject.GetComponent<SpriteRenderer>().sprite = sprites[i];
    }
}
