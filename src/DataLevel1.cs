/*
 * Static score counters for the first level, raised by SkorLevel1 and summed by TotalSkorlv1.
 */
using UnityEngine;

public class DataLevel1
{
    public static int skor = 0;
    public static int skor2 = 0;
}
