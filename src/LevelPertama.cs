/*
 * Steps through the dosen array one object at a time. Each UbahGambar call hides the previously
 * shown entry, shows dosen[i] and advances i.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelPertama : MonoBehaviour
{
    Animator anim;
    public GameObject[] dosen;
    public int i;
    

	// Use this for initialization
	void Start ()
    {
        i = 0;	
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public void UbahGambar()
    {
        Sembunyi();
        // i must be below dosen.Length when this runs; after n calls, entries 0 to n-2 are hidden
        // and n-1 is visible.
        dosen[i].SetActive(true);
        i++;
    }

    void Sembunyi()
    {
        if (i > 0)
        {
            dosen[i - 1].SetActive(false);
        }
    }
}
