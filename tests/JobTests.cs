using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Host;

/// <summary>
/// One test a job of ../shared/JOBS.md, in its order.
/// </summary>
public class JobTests
{
    [Fact]
    public void Title_blinks_out_and_in_until_EnterGame_then_fades_on_fast_and_stops()
    {
        SceneManager.LoadScene("Title");
        Time.timeScale = 1;
        Text judul = Make("Judul").AddComponent<Text>();
        judul.color = new Color(1, 1, 1, 1);
        Title title = Make("Title").AddComponent<Title>();
        title.titleText = judul;

        Frames(50);
        Assert.Equal(0, judul.color.a, 3);
        Frames(25);
        Assert.Equal(0.5, judul.color.a, 3);
        title.EnterGame();
        Frames(25);
        Assert.Equal(1, judul.color.a, 3);
        Frames(60);
        Assert.Equal(7, judul.color.a, 3);
        Frames(60);
        Assert.Equal(7, judul.color.a, 3);
    }

    [Fact]
    public void UbahGambar_shows_the_next_lecturer_and_hides_the_one_before()
    {
        SceneManager.LoadScene("Level1");
        GameObject[] dosen = { Make("Dosen1", active: false), Make("Dosen2", active: false), Make("Dosen3", active: false) };
        LevelPertama pertama = Make("LevelPertama").AddComponent<LevelPertama>();
        pertama.dosen = dosen;
        Frames(1);

        pertama.UbahGambar();
        Assert.Equal(new[] { true, false, false }, dosen.Select(d => d.activeSelf));
        pertama.UbahGambar();
        Assert.Equal(new[] { false, true, false }, dosen.Select(d => d.activeSelf));
    }

    [Fact]
    public void AnimasiON_sets_Active_and_entering_the_state_clears_it()
    {
        SceneManager.LoadScene("Level1");
        Time.timeScale = 0;
        GameObject animasi = Make("Animasi");
        Animator animator = animasi.AddComponent<Animator>();
        levelsatu satu = animasi.AddComponent<levelsatu>();
        Frames(1);
        Assert.Equal(1, Time.timeScale);

        satu.AnimasiON();
        Assert.True(animator.GetBool("Active"));
        new AnimationOff().OnStateEnter(animator, new AnimatorStateInfo(), 0);
        Assert.False(animator.GetBool("Active"));
    }

    [Fact]
    public void TekanSkor_and_TekanSkor2_add_10_and_show_it()
    {
        SceneManager.LoadScene("Level1");
        DataLevel1.skor = 0;
        DataLevel1.skor2 = 0;
        SkorLevel1 skorLevel1 = Make("SkorLevel1").AddComponent<SkorLevel1>();
        skorLevel1.TextScore = Make("TextScore").AddComponent<Text>();

        skorLevel1.TekanSkor();
        skorLevel1.TekanSkor();
        Assert.Equal("20", skorLevel1.TextScore.text);
        skorLevel1.TekanSkor2();
        Assert.Equal("10", skorLevel1.TextScore.text);
        Assert.Equal((20, 10), (DataLevel1.skor, DataLevel1.skor2));
    }

    [Theory]
    [InlineData(130, true)]
    [InlineData(120, false)]
    public void TotalSkorlv1_shows_the_counts_and_from_280_TombolSelanjutnya(int skor2, bool selanjutnya)
    {
        SceneManager.LoadScene("Level1Total");
        DataLevel1.skor = 150;
        DataLevel1.skor2 = skor2;
        TotalSkorlv1 total = Make("Total").AddComponent<TotalSkorlv1>();
        total.Score1 = Make("Score1").AddComponent<Text>();
        total.Score2 = Make("Score2").AddComponent<Text>();
        total.TombolSelanjutnya = Make("TombolSelanjutnya", active: false);
        total.TombolUlang = Make("TombolUlang", active: false);
        Frames(1);

        Assert.Equal("Mengenal Wajah Dosen : 15", total.Score1.text);
        Assert.Equal("Mengenal Nama Dosen  : " + skor2 / 10, total.Score2.text);
        Assert.Equal(selanjutnya, total.TombolSelanjutnya.activeSelf);
        Assert.Equal(!selanjutnya, total.TombolUlang.activeSelf);
    }

    [Fact]
    public void Escape_and_the_buttons_show_and_hide_CardUI()
    {
        SceneManager.LoadScene("Level1");
        Flip.StatFlipCard = false;
        Flip flip = Make("Flip").AddComponent<Flip>();
        flip.CardUI = Make("CardUI", active: false);

        Input.PressKey(KeyCode.Escape);
        Frames(1);
        Assert.True(flip.CardUI.activeSelf);
        Frames(1);
        Assert.True(flip.CardUI.activeSelf);
        Input.PressKey(KeyCode.Escape);
        Frames(1);
        Assert.False(flip.CardUI.activeSelf);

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
    public void Waktu_counts_down_from_60_in_whole_seconds()
    {
        SceneManager.LoadScene("Level1");
        Time.timeScale = 1;
        Text waktu = Make("Waktu").AddComponent<Text>();
        Make("Timer").AddComponent<Waktu>();

        Frames(1);
        Assert.Equal("60", waktu.text);
        Frames(50);
        Assert.Equal("59", waktu.text);
    }

    [Theory]
    [InlineData(14.2f, true)]
    [InlineData(13.9f, false)]
    public void Waktu60_counts_down_from_15_and_under_1_second_moves_to_Soal(float seconds, bool moved)
    {
        SceneManager.LoadScene("Level2");
        Time.timeScale = 1;
        Waktu60.Foto = false;
        Text waktu = Make("Waktu").AddComponent<Text>();
        Waktu60 timer = Make("Timer").AddComponent<Waktu60>();
        timer.MatikanSoal = Make("Soal1");
        timer.Soal = Make("Soal2", active: false);

        Frames(1);
        Assert.Equal("15", waktu.text);
        Frames(1, seconds);
        Assert.Equal(moved, !timer.MatikanSoal.activeSelf);
        Assert.Equal(moved, timer.Soal.activeSelf);
        Assert.Equal(moved, Waktu60.Foto);
    }

    [Fact]
    public void DragAndDrop1_follows_the_pointer_and_its_label_goes_on_Drag()
    {
        SceneManager.LoadScene("Level1");
        MakeCamera();
        GameObject foto = Picture("Foto", "Benar", 2, -1);
        foto.AddComponent<DragAndDrop1>();
        GameObject label = Make("Label");
        label.transform.parent = foto.transform;
        MeshRenderer labelRenderer = label.AddComponent<MeshRenderer>();
        label.AddComponent<RenderSorter>();
        SpriteRenderer renderer = foto.GetComponent<SpriteRenderer>();
        Frames(1);
        Assert.Equal("Jawaban", labelRenderer.sortingLayerName);

        Press(foto, 2.3f, -0.8f);
        At(2.3f, -0.8f, foto);
        DragTo(foto, 3, 2);
        Frames(1);
        At(3, 2, foto);
        Assert.Equal(99, renderer.sortingOrder);
        Assert.Equal("Drag", labelRenderer.sortingLayerName);

        foto.SendMessage("OnMouseUp");
        Frames(1);
        At(2, -1, foto);
        Assert.Equal(0, renderer.sortingOrder);
        Assert.Equal("Jawaban", labelRenderer.sortingLayerName);
    }

    [Fact]
    public void Answer_pictures_pick_a_sprite_and_Kiri_Kanan_Tengah_follow_and_lay_out()
    {
        SceneManager.LoadScene("Level2");
        MakeCamera();
        Sprite[] sprites = { new Sprite(), new Sprite(), new Sprite() };
        GameObject acak = Picture("Acak", "Untagged");
        acak.AddComponent<RandomSprite>().sprites = sprites;
        GameObject benar = Picture("FotoBenar", "Benar", -5, -2);
        benar.AddComponent<DragAndDropBenarKiri>().sprites = sprites;
        GameObject salah1 = Picture("FotoSalah1", "Salah1", 0, -2);
        salah1.AddComponent<DragAndDropBenarKanan>().sprites = sprites;
        GameObject salah2 = Picture("FotoSalah2", "Salah2", 5, -2);
        salah2.AddComponent<DragAndDropBenarTengah>().sprites = sprites;
        GameObject salah3 = Picture("FotoSalah3", "Salah3", 5, -4);
        Frames(1);
        foreach (GameObject picture in new[] { acak, benar, salah1, salah2 })
        {
            Assert.Contains(picture.GetComponent<SpriteRenderer>().sprite, sprites);
        }

        Press(benar, -5, -2);
        DragTo(benar, -3, 1);
        At(-3, 1, benar);
        Assert.Equal("Drag", benar.GetComponent<SpriteRenderer>().sortingLayerName);
        benar.SendMessage("OnMouseUp");
        At(-5, -2, benar);
        Assert.Equal("Jawaban", benar.GetComponent<SpriteRenderer>().sortingLayerName);

        Press(salah1, 0, -2);
        DragTo(salah1, 1, 1);
        At(1, 1, salah1);
        salah1.SendMessage("OnMouseUp");
        At(5, -2, benar);
        At(-5, -2, salah1);
        At(0, -2, salah2);

        Press(salah2, 0, 1);
        DragTo(salah2, 2, 1);
        At(2, 1, salah2);
        salah2.SendMessage("OnMouseUp");
        At(0, -2, benar);
        At(-5, -2, salah1);
        At(5, -2, salah3);
    }

    [Fact]
    public void Right_picture_adds_100_and_moves_to_the_next_question_on_each_level()
    {
        Skor.skor = Skor2.skor = Skor3.skor = 0;
        DeteksiFoto1.Foto = Deteksi2.Foto = Deteksi.Foto = false;

        Answer<DeteksiFoto1>(d => (d.nextSoal, d.MatikanSoal) = (Make("Soal2", active: false), d.gameObject));
        Assert.Equal((100, true), (Skor.skor, DeteksiFoto1.Foto));
        Answer<Deteksi2>(d => (d.nextSoal, d.MatikanSoal) = (Make("Soal2", active: false), d.gameObject));
        Assert.Equal((100, true), (Skor2.skor, Deteksi2.Foto));
        Answer<Deteksi>(d => (d.nextSoal, d.MatikanSoal) = (Make("Soal2", active: false), d.gameObject));
        Assert.Equal((100, true), (Skor3.skor, Deteksi.Foto));
    }

    static void Answer<T>(System.Action<T> wire) where T : MonoBehaviour, new()
    {
        SceneManager.LoadScene("Soal");
        GameObject soal = Make("Soal1");
        wire(soal.AddComponent<T>());
        GameObject benar = Picture("FotoBenar", "Benar");
        Frames(1);

        Drop(soal, benar);
        Assert.True(GameObject.Find("Soal2").activeSelf);
        Assert.False(soal.activeSelf);
        Assert.Null(GameObject.FindGameObjectWithTag("Benar"));
    }

    [Fact]
    public void Skor2_hides_the_stars_and_HitungSkor_earns_one()
    {
        SceneManager.LoadScene("Level2");
        Skor2.skor = 0;
        GameObject[] bintang = { Make("Bintang1"), Make("Bintang2"), Make("Bintang3") };
        Skor2 skor = Make("Skor").AddComponent<Skor2>();
        Frames(1);
        Assert.DoesNotContain(bintang, b => b.activeSelf);

        skor.HitungSkor();
        Frames(1);
        Assert.Equal(100, Skor2.skor);
        Assert.Equal(new[] { true, false, false }, bintang.Select(b => b.activeSelf));
    }

    [Fact]
    public void LevelAkhir2_hides_the_result_and_shows_it_on_the_right_answer()
    {
        SceneManager.LoadScene("Level2");
        Time.timeScale = 0;
        Skor2.skor = 900;
        GameObject[] result = MakeResult();
        GameObject akhir = Make("SoalAkhir");
        akhir.AddComponent<LevelAkhir2>();
        GameObject benar = Picture("FotoAkhir", "Benar");
        Frames(1);
        Assert.DoesNotContain(result, r => r.activeSelf);
        Assert.Equal(1, Time.timeScale);

        Drop(akhir, benar);
        Assert.Equal(1000, Skor2.skor);
        Assert.False(benar.activeSelf);
        Assert.True(GameObject.Find("PerfectText").activeSelf);
        Assert.Equal(0, Time.timeScale);
    }
}
