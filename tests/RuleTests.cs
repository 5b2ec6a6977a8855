using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Host;

/// <summary>
/// The rules and branches that the jobs rest on.
/// </summary>
public class RuleTests
{
    [Fact]
    public void Title_turns_from_fading_out_to_fading_in()
    {
        SceneManager.LoadScene("Title");
        Time.timeScale = 1;
        Text judul = Make("Judul").AddComponent<Text>();
        judul.color = new Color(1, 1, 1, 1);
        Make("Title").AddComponent<Title>().titleText = judul;

        Frames(50);
        Assert.Equal(0, judul.color.a, 3);
        Frames(25);
        Assert.Equal(0.5, judul.color.a, 3);
    }

    [Fact]
    public void TotalSkorlv1_below_280_shows_TombolUlang()
    {
        SceneManager.LoadScene("Level1Total");
        DataLevel1.skor = 150;
        DataLevel1.skor2 = 120;
        TotalSkorlv1 total = Make("Total").AddComponent<TotalSkorlv1>();
        total.Score1 = Make("Score1").AddComponent<Text>();
        total.Score2 = Make("Score2").AddComponent<Text>();
        total.TombolSelanjutnya = Make("TombolSelanjutnya", active: false);
        total.TombolUlang = Make("TombolUlang", active: false);
        Frames(1);

        Assert.True(total.TombolUlang.activeSelf);
        Assert.False(total.TombolSelanjutnya.activeSelf);
    }

    [Fact]
    public void CardFlip_and_StayCard_set_the_flag_that_Escape_toggles()
    {
        SceneManager.LoadScene("Level1");
        Flip.StatFlipCard = false;
        Flip flip = Make("Flip").AddComponent<Flip>();
        flip.CardUI = Make("CardUI", active: false);

        flip.CardFlip();
        Assert.True(flip.CardUI.activeSelf);
        Input.PressKey(KeyCode.Escape);
        Frames(1);
        Assert.False(flip.CardUI.activeSelf);
        flip.CardFlip();
        flip.StayCard();
        Assert.False(flip.CardUI.activeSelf);
        Input.PressKey(KeyCode.Escape);
        Frames(1);
        Assert.True(flip.CardUI.activeSelf);
    }

    [Fact]
    public void Waktu60_keeps_the_question_before_its_time_is_up()
    {
        SceneManager.LoadScene("Level2");
        Time.timeScale = 1;
        Waktu60.Foto = false;
        Text waktu = Make("Waktu").AddComponent<Text>();
        Waktu60 timer = Make("Timer").AddComponent<Waktu60>();
        timer.MatikanSoal = Make("Soal1");
        timer.Soal = Make("Soal2", active: false);

        Frames(1, 13.9f);
        Assert.True(timer.MatikanSoal.activeSelf);
        Assert.False(timer.Soal.activeSelf);
        Assert.False(Waktu60.Foto);
    }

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
        return sound != null && sound.isPlaying;
    }
}
