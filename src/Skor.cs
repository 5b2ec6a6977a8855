using UnityEngine;

public class Skor : MonoBehaviour
{
    public static int skor = 0;
}
