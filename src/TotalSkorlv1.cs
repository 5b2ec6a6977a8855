/*
 * Every frame shows each DataLevel1 counter divided by 10, the number of 10-point presses, and
 * sums the raw counters. A sum of 280 or more shows the next button; otherwise the retry button
 * appears. For example, 150 and 130 sum to 280 and pass, displayed as 15 and 13.
 */
using UnityEngine;
using UnityEngine.UI;

public class TotalSkorlv1 : MonoBehaviour
{
    public Text Score1;
    public Text Score2;
    public GameObject TombolSelanjutnya;
    public GameObject TombolUlang;

    // Update is called once per frame
    void Update()
    {
        int skorakhir;
        int skor1 = DataLevel1.skor / 10;
        int skor2 = DataLevel1.skor2 / 10;
        Score1.text = "Mengenal Wajah Dosen : " + skor1.ToString();
        Score2.text = "Mengenal Nama Dosen  : " + skor2.ToString();

        skorakhir = DataLevel1.skor + DataLevel1.skor2;

        // The buttons are only ever activated here, so once one is shown it stays visible even if
        // the sum later changes.
        if (skorakhir >= 280)
        {
            TombolSelanjutnya.SetActive(true);
        }
        else
        {
            TombolUlang.SetActive(true);
        }
    }
}
