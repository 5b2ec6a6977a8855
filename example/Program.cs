using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part on the stand-in: builds each screen's objects (the scenes are not in the
/// repo), runs frames, gives the player's clicks, drags and keys, and prints what each screen
/// shows.
/// </summary>
public static class Program
{
    static readonly List<GameObject> objects = new List<GameObject>();

    public static void Main()
    {
        TitleScreen();
        Level1();
        Level1Total();
        Level2();
        Level3();
    }

    static void TitleScreen()
    {
        Scene("Title");
        Text judul = Make("Judul").AddComponent<Text>();
        judul.color = new Color(1, 1, 1, 1);
        Title title = Make("Title").AddComponent<Title>();
        title.titleText = judul;
        for (int i = 0; i < 4; i++)
        {
            Frames(25);
            Show($"{(i + 1) * 25} frames", $"title alpha {judul.color.a:0.00}");
        }
        Frames(10);
        title.EnterGame();
        Show("start button", $"title alpha {judul.color.a:0.00}");
        Frames(40);
        Show("half-cycle ended", $"title alpha {judul.color.a:0.00}");
        Frames(60);
        Show("60 fast steps", $"title alpha {judul.color.a:0.00}");
        Frames(50);
        Show("50 frames more", $"title alpha {judul.color.a:0.00}");
    }

    static void Level1()
    {
        Scene("Level1");
        MakeCamera();
        GameObject[] dosen = { Make("Dosen1", active: false), Make("Dosen2", active: false), Make("Dosen3", active: false) };
        LevelPertama pertama = Make("LevelPertama").AddComponent<LevelPertama>();
        pertama.dosen = dosen;
        GameObject animasi = Make("Animasi");
        Animator animator = animasi.AddComponent<Animator>();
        levelsatu satu = animasi.AddComponent<levelsatu>();
        SkorLevel1 skorLevel1 = Make("SkorLevel1").AddComponent<SkorLevel1>();
        skorLevel1.TextScore = Make("TextScore").AddComponent<Text>();
        Flip flip = Make("Flip").AddComponent<Flip>();
        flip.CardUI = Make("CardUI", active: false);
        Text waktu = Make("Waktu").AddComponent<Text>();
        Make("Timer").AddComponent<Waktu>();
        Sprite[] sprites = Sprites();
        GameObject foto = Picture("FotoBenar", "Benar", 2, -1);
        foto.AddComponent<DragAndDrop1>();
        foto.AddComponent<RandomSprite>().sprites = sprites;
        GameObject label = Make("Label");
        label.transform.parent = foto.transform;
        MeshRenderer labelRenderer = label.AddComponent<MeshRenderer>();
        label.AddComponent<RenderSorter>();
        GameObject salah = Picture("FotoSalah", "Salah1", -2, -1);
        GameObject soal = Make("Soal1");
        DeteksiFoto1 deteksi = soal.AddComponent<DeteksiFoto1>();
        deteksi.nextSoal = Make("Soal2", active: false);
        deteksi.MatikanSoal = soal;

        Frames(1);
        Show("start", $"Waktu {waktu.text}, timeScale {Time.timeScale}, FotoBenar {Picked(foto, sprites)}, label on {labelRenderer.sortingLayerName}");
        pertama.UbahGambar();
        Show("UbahGambar", "");
        pertama.UbahGambar();
        Show("UbahGambar again", "");
        satu.AnimasiON();
        Show("AnimasiON", $"Active {animator.GetBool("Active")}");
        new AnimationOff().OnStateEnter(animator, new AnimatorStateInfo(), 0);
        Show("animation state entered", $"Active {animator.GetBool("Active")}");
        for (int i = 0; i < 15; i++)
        {
            skorLevel1.TekanSkor();
        }
        Show("TekanSkor 15 times", $"TextScore {skorLevel1.TextScore.text}");
        for (int i = 0; i < 13; i++)
        {
            skorLevel1.TekanSkor2();
        }
        Show("TekanSkor2 13 times", $"TextScore {skorLevel1.TextScore.text}");
        Input.PressKey(KeyCode.Escape);
        Frames(1);
        Show("Escape", "");
        Input.PressKey(KeyCode.Escape);
        Frames(1);
        Show("Escape again", "");
        flip.CardFlip();
        Show("CardFlip", "");
        flip.StayCard();
        Show("StayCard", "");

        Press(foto, 2.3f, -0.8f);
        Show("FotoBenar pressed at (2.3, -0.8)", $"{Where(foto)}, label on {labelRenderer.sortingLayerName}");
        DragTo(foto, 3, 2);
        Show("FotoBenar dragged to (3, 2)", $"{Where(foto)}, label on {labelRenderer.sortingLayerName}");
        Release(foto);
        Show("FotoBenar released", $"{Where(foto)}, label on {labelRenderer.sortingLayerName}");

        soal.SendMessage("OnTriggerEnter2D", salah.GetComponent<Collider2D>());
        Show("FotoSalah dropped on Soal1", $"Skor {Skor.skor}");
        soal.SendMessage("OnTriggerEnter2D", foto.GetComponent<Collider2D>());
        Show("FotoBenar dropped on Soal1", $"Skor {Skor.skor}, Foto {DeteksiFoto1.Foto}");
        Frames(50);
        Show("one second later", $"Waktu {waktu.text}");
    }

    static void Level1Total()
    {
        Scene("Level1Total");
        TotalSkorlv1 total = Make("Total").AddComponent<TotalSkorlv1>();
        total.Score1 = Make("Score1").AddComponent<Text>();
        total.Score2 = Make("Score2").AddComponent<Text>();
        total.TombolSelanjutnya = Make("TombolSelanjutnya", active: false);
        total.TombolUlang = Make("TombolUlang", active: false);
        Frames(1);
        Show("start", $"\"{total.Score1.text}\", \"{total.Score2.text}\"");
    }

    static void Level2()
    {
        Scene("Level2");
        MakeCamera();
        Text waktu = Make("Waktu").AddComponent<Text>();
        Skor2 skor = MakeStars().AddComponent<Skor2>();
        GameObject soal1 = Make("Soal1");
        Deteksi2 deteksi = soal1.AddComponent<Deteksi2>();
        deteksi.AudioSalah = new AudioClip();
        deteksi.nextSoal = Make("Soal2", active: false);
        deteksi.MatikanSoal = soal1;
        Waktu60 timer = Make("Timer").AddComponent<Waktu60>();
        timer.MatikanSoal = deteksi.nextSoal;
        timer.Soal = Make("Soal3", active: false);
        GameObject akhir = MakeResult();
        akhir.AddComponent<LevelAkhir2>().AudioSalah = new AudioClip();
        Sprite[] sprites = Sprites();
        GameObject benar = Picture("FotoBenar", "Benar", -5, -2);
        benar.AddComponent<DragAndDropBenarKiri>().sprites = sprites;
        GameObject salah1 = Picture("FotoSalah1", "Salah1", 0, -2);
        salah1.AddComponent<DragAndDropBenarKanan>().sprites = sprites;
        GameObject salah2 = Picture("FotoSalah2", "Salah2", 5, -2);
        salah2.AddComponent<DragAndDropBenarTengah>().sprites = sprites;
        GameObject salah3 = Picture("FotoSalah3", "Salah3", 5, -4);
        GameObject benarAkhir = Picture("FotoAkhir", "Benar", 0, -4);

        Frames(1);
        Show("start", $"Waktu {waktu.text}, timeScale {Time.timeScale}, FotoBenar {Picked(benar, sprites)}, FotoSalah1 {Picked(salah1, sprites)}, FotoSalah2 {Picked(salah2, sprites)}");
        Press(benar, -5, -2);
        DragTo(benar, -3, 1);
        Show("FotoBenar dragged to (-3, 1)", $"{Where(benar)} on {benar.GetComponent<SpriteRenderer>().sortingLayerName}");
        Release(benar);
        Show("FotoBenar released", $"{Where(benar)} on {benar.GetComponent<SpriteRenderer>().sortingLayerName}");
        Press(salah1, 0, -2);
        DragTo(salah1, 1, 1);
        Show("FotoSalah1 dragged to (1, 1)", Where(salah1));
        Release(salah1);
        Show("FotoSalah1 released", $"{Where(benar)}, {Where(salah1)}, {Where(salah2)}");
        Press(salah2, 5, -2);
        DragTo(salah2, 2, 1);
        Show("FotoSalah2 dragged to (2, 1)", Where(salah2));
        Release(salah2);
        Show("FotoSalah2 released", $"{Where(benar)}, {Where(salah1)}, {Where(salah3)}");

        soal1.SendMessage("OnTriggerEnter2D", salah1.GetComponent<Collider2D>());
        Show("FotoSalah1 dropped on Soal1", $"wrong-answer sound {soal1.GetComponent<AudioSource>().isPlaying}, Skor2 {Skor2.skor}");
        soal1.SendMessage("OnTriggerEnter2D", benar.GetComponent<Collider2D>());
        Frames(1);
        Show("FotoBenar dropped on Soal1", $"Skor2 {Skor2.skor}, Foto {Deteksi2.Foto}");
        skor.HitungSkor();
        skor.HitungSkor();
        Frames(1);
        Show("HitungSkor twice", $"Skor2 {Skor2.skor}");
        Frames(650);
        Show("13 seconds in", $"Waktu {waktu.text}, Waktu60.Foto {Waktu60.Foto}");
        Frames(50);
        Show("14 seconds in", $"Waktu {waktu.text}, Waktu60.Foto {Waktu60.Foto}");

        akhir.SendMessage("OnTriggerEnter2D", salah3.GetComponent<Collider2D>());
        Show("FotoSalah3 dropped on SoalAkhir", $"wrong-answer sound {akhir.GetComponent<AudioSource>().isPlaying}");
        akhir.SendMessage("OnTriggerEnter2D", benarAkhir.GetComponent<Collider2D>());
        Show("FotoAkhir dropped on SoalAkhir", $"Skor2 {Skor2.skor}, timeScale {Time.timeScale}");
        Frames(5);
        Show("five frames later", $"Waktu {waktu.text}");
    }

    static void Level3()
    {
        Scene("Level3");
        Skor3 skor = MakeStars().AddComponent<Skor3>();
        GameObject soal1 = Make("Soal1");
        Deteksi deteksi = soal1.AddComponent<Deteksi>();
        deteksi.AudioSalah = new AudioClip();
        deteksi.nextSoal = Make("Soal2", active: false);
        deteksi.MatikanSoal = soal1;
        GameObject akhir = MakeResult();
        akhir.AddComponent<LevelAkhir3>().AudioSalah = new AudioClip();
        GameObject benar = Picture("FotoBenar", "Benar", -5, -2);
        GameObject salah = Picture("FotoSalah", "Salah1", 0, -2);
        GameObject benarAkhir = Picture("FotoAkhir", "Benar", 5, -2);

        Show("built", $"timeScale {Time.timeScale}");
        Frames(1);
        Show("start", $"timeScale {Time.timeScale}");
        soal1.SendMessage("OnTriggerEnter2D", salah.GetComponent<Collider2D>());
        Show("FotoSalah dropped on Soal1", $"wrong-answer sound {soal1.GetComponent<AudioSource>().isPlaying}, Skor3 {Skor3.skor}");
        soal1.SendMessage("OnTriggerEnter2D", benar.GetComponent<Collider2D>());
        Frames(1);
        Show("FotoBenar dropped on Soal1", $"Skor3 {Skor3.skor}, Foto {Deteksi.Foto}");
        for (int i = 0; i < 8; i++)
        {
            skor.HitungSkor();
        }
        Frames(1);
        Show("HitungSkor 8 times", $"Skor3 {Skor3.skor}");
        akhir.SendMessage("OnTriggerEnter2D", salah.GetComponent<Collider2D>());
        Show("FotoSalah dropped on SoalAkhir", $"wrong-answer sound {akhir.GetComponent<AudioSource>().isPlaying}");
        akhir.SendMessage("OnTriggerEnter2D", benarAkhir.GetComponent<Collider2D>());
        Show("FotoAkhir dropped on SoalAkhir", $"Skor3 {Skor3.skor}, timeScale {Time.timeScale}");
    }

    static void Scene(string name)
    {
        SceneManager.LoadScene(name);
        objects.Clear();
        Console.WriteLine($"== {name} ==");
    }

    static GameObject Make(string name, string tag = "Untagged", bool active = true)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.tag = tag;
        gameObject.SetActive(active);
        objects.Add(gameObject);
        return gameObject;
    }

    static void MakeCamera()
    {
        GameObject camera = Make("Main Camera", "MainCamera");
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
    }

    static GameObject MakeStars()
    {
        Make("Bintang1");
        Make("Bintang2");
        Make("Bintang3");
        return Make("Skor");
    }

    /// <summary>
    /// The result screen's objects, then the final question that shows them.
    /// </summary>
    static GameObject MakeResult()
    {
        foreach (string name in new[] { "SkorAkhir", "Bintang1Akhir", "Bintang2Akhir", "Bintang3Akhir", "NextScene", "Failed", "PerfectText", "Skor0Text" })
        {
            Make(name);
        }
        return Make("SoalAkhir");
    }

    static GameObject Picture(string name, string tag, float x, float y)
    {
        GameObject picture = Make(name, tag);
        picture.transform.position = new Vector3(x, y, 0);
        picture.AddComponent<SpriteRenderer>();
        picture.AddComponent<Collider2D>();
        return picture;
    }

    /// <summary>
    /// Blank placeholders: the game's art is not in the repo.
    /// </summary>
    static Sprite[] Sprites()
    {
        return new[] { new Sprite(), new Sprite(), new Sprite() };
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            MonoBehaviour.RunFrame(0.02f);
        }
    }

    static void Pointer(float x, float y)
    {
        Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0));
    }

    /// <summary>
    /// The player presses the picture with the pointer at the world point (x, y).
    /// </summary>
    static void Press(GameObject picture, float x, float y)
    {
        Pointer(x, y);
        picture.SendMessage("OnMouseDown");
        Frames(1);
    }

    static void DragTo(GameObject picture, float x, float y)
    {
        Pointer(x, y);
        picture.SendMessage("OnMouseDrag");
        Frames(1);
    }

    static void Release(GameObject picture)
    {
        picture.SendMessage("OnMouseUp");
        Frames(1);
    }

    static string Where(GameObject picture)
    {
        SpriteRenderer renderer = picture.GetComponent<SpriteRenderer>();
        return $"{picture.name} at ({picture.transform.position.x:0.##}, {picture.transform.position.y:0.##}) order {renderer.sortingOrder}";
    }

    static string Picked(GameObject picture, Sprite[] sprites)
    {
        return $"sprite {Array.IndexOf(sprites, picture.GetComponent<SpriteRenderer>().sprite)} of {sprites.Length}";
    }

    static void Show(string step, string detail)
    {
        List<string> shown = new List<string>();
        foreach (GameObject gameObject in objects)
        {
            if (gameObject.activeSelf)
            {
                shown.Add(gameObject.name);
            }
        }
        Console.WriteLine($"  {step}: {detail}");
        Console.WriteLine($"    shown: {string.Join(", ", shown)}");
    }
}
