using UnityEngine;
using Xunit;

// Scores, Flip's flag, Time and the scene are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Unity's part, as example/ does it: objects with the names and tags that the scripts look up,
/// frames, the pointer and the drops.
/// </summary>
static class Host
{
    public static GameObject Make(string name, string tag = "Untagged", bool active = true)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.tag = tag;
        gameObject.SetActive(active);
        return gameObject;
    }

    public static GameObject Picture(string name, string tag, float x = 0, float y = 0)
    {
        GameObject picture = Make(name, tag);
        picture.transform.position = new Vector3(x, y, 0);
        picture.AddComponent<SpriteRenderer>();
        picture.AddComponent<Collider2D>();
        return picture;
    }

    public static void MakeCamera()
    {
        GameObject camera = Make("Main Camera", "MainCamera");
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>();
    }

    public static GameObject[] MakeResult()
    {
        string[] names = { "SkorAkhir", "Bintang1Akhir", "Bintang2Akhir", "Bintang3Akhir", "NextScene", "Failed", "PerfectText", "Skor0Text" };
        return System.Array.ConvertAll(names, name => Make(name));
    }

    public static void Frames(int count, float seconds = 0.02f)
    {
        for (int i = 0; i < count; i++)
        {
            MonoBehaviour.RunFrame(seconds);
        }
    }

    public static void Press(GameObject picture, float x, float y)
    {
        Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0));
        picture.SendMessage("OnMouseDown");
    }

    public static void DragTo(GameObject picture, float x, float y)
    {
        Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0));
        picture.SendMessage("OnMouseDrag");
    }

    public static void Drop(GameObject question, GameObject picture)
    {
        question.SendMessage("OnTriggerEnter2D", picture.GetComponent<Collider2D>());
    }

    public static void At(float x, float y, GameObject picture)
    {
        Assert.Equal(x, picture.transform.position.x, 3);
        Assert.Equal(y, picture.transform.position.y, 3);
    }
}
