/*
 * Checks, through xUnit theories run in Unity scenes, how the static score counters decide which
 * objects end up active, what a final right answer shows, and which component types play a sound
 * for a wrong picture. Each test loads a scene, sets the static scores, builds objects with the
 * Host helpers, advances one frame with Frames(1), then acts and asserts. The scores are static,
 * so every test sets them itself before adding components.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Host;

/// <summary>
/// The rules and branches that the jobs rest on.
/// </summary>
public class RuleTests
{
    [Theory]
    [InlineData(2, 0, 0)]
    [InlineData(2, 100, 1)]
    [InlineData(2, 300, 2)]
    [InlineData(2, 700, 3)]
    [InlineData(3, 0, 0)]
    [InlineData(3, 100, 1)]
    [InlineData(3, 300, 2)]
    [InlineData(3, 700, 3)]
    public void Stars_by_score(int level, int score, int stars)
    {
        SceneManager.LoadScene("Stars");
        // Both counters get the same value so that whichever of Skor2 or Skor3 is added reads it,
        // and they are set before the component exists.
        Skor2.skor = Skor3.skor = score;
        GameObject[] bintang = { Make("Bintang1"), Make("Bintang2"), Make("Bintang3") };
        if (level == 2)
        {
            Make("Skor").AddComponent<Skor2>();
        }
        else
        {
            Make("Skor").AddComponent<Skor3>();
        }
        // The rows expect 0 to give 0 active objects, 100 to give 1, 300 to give 2 and 700 to give
        // 3, for both levels.
        Frames(1);

        Assert.Equal(stars, bintang.Count(b => b.activeSelf));
    }

    [Theory]
    [InlineData(2, 900, "SkorAkhir Bintang1Akhir Bintang2Akhir Bintang3Akhir NextScene PerfectText")]
    [InlineData(2, 600, "SkorAkhir Bintang1Akhir Bintang2Akhir Bintang3Akhir NextScene")]
    [InlineData(2, 200, "SkorAkhir Bintang1Akhir Bintang2Akhir NextScene")]
    [InlineData(2, 0, "SkorAkhir Bintang1Akhir Failed")]
    [InlineData(3, 900, "SkorAkhir Bintang1Akhir Bintang2Akhir Bintang3Akhir NextScene PerfectText")]
    [InlineData(3, 600, "SkorAkhir Bintang1Akhir Bintang2Akhir Bintang3Akhir NextScene")]
    [InlineData(3, 200, "SkorAkhir Bintang1Akhir Bintang2Akhir NextScene")]
    [InlineData(3, 0, "SkorAkhir Bintang1Akhir Failed")]
    public void Result_by_score_after_the_last_right_answer(int level, int before, string shown)
    {
        SceneManager.LoadScene("Result");
        Skor2.skor = Skor3.skor = before;
        GameObject[] result = MakeResult();
        GameObject akhir = Make("SoalAkhir");
        if (level == 2)
        {
            akhir.AddComponent<LevelAkhir2>();
        }
        else
        {
            akhir.AddComponent<LevelAkhir3>();
        }
        GameObject benar = Picture("FotoAkhir", "Benar");
        Frames(1);

        Drop(akhir, benar);
        // Active names are joined in the order of the array from MakeResult, so the expected
        // strings depend on that order.
        Assert.Equal(shown, string.Join(" ", result.Where(r => r.activeSelf).Select(r => r.name)));
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void Wrong_picture_plays_the_sound_but_not_on_level_1()
    {
        Assert.True(WrongAnswerSound<Deteksi>());
        Assert.True(WrongAnswerSound<Deteksi2>());
        Assert.True(WrongAnswerSound<LevelAkhir2>());
        Assert.True(WrongAnswerSound<LevelAkhir3>());
        Assert.False(WrongAnswerSound<DeteksiFoto1>());
    }

    static bool WrongAnswerSound<T>() where T : MonoBehaviour, new()
    {
        SceneManager.LoadScene("Soal");
        // All three counters are zeroed so the sum check below catches a change to any of them.
        Skor.skor = Skor2.skor = Skor3.skor = 0;
        MakeResult();
        GameObject soal = Make("Soal");
        soal.AddComponent<T>();
        GameObject salah = Picture("FotoSalah", "Salah1");
        Frames(1);

        Drop(soal, salah);
        Assert.True(salah.activeSelf);
        Assert.Equal(0, Skor.skor + Skor2.skor + Skor3.skor);
        AudioSource sound = soal.GetComponent<AudioSource>();
        // A missing AudioSource counts as no sound rather than throwing.
        return sound != null && sound.isPlaying;
    }
}
