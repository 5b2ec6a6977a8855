/*
 * Button handlers that each add 10 to one DataLevel1 counter and write the new total into
 * TextScore; both handlers write to the same Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkorLevel1 : MonoBehaviour
{
    public Text TextScore;

    public void TekanSkor()
    {
        DataLevel1.skor = DataLevel1.skor + 10;
        Debug.Log(DataLevel1.skor);
        TextScore.text = DataLevel1.skor.ToString();
    }
    public void TekanSkor2()
    {
        DataLevel1.skor2 = DataLevel1.skor2 + 10;
        Debug.Log(DataLevel1.skor2);
        TextScore.text = DataLevel1.skor2.ToString();
    }
}
