using UnityEngine;
using UnityEngine.UI;

public class levelsatu : MonoBehaviour
{
    Animator anim;
	// Use this for initialization
	void Start ()
    {
        anim = GetComponent<Animator>();
        // timeScale is global and result screens set it to 0, so it is restored here.
        Time.timeScale = 1;
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public void AnimasiON()
    {
        anim.SetBool("Active", true);
    }
}
