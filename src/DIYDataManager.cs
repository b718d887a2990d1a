/*
 * Holds an item id plus three parallel slots of colour, texture, alpha, brightness and change
 * flags.
 */
using UnityEngine;

public class DIYDataManager {
    public int ItemID;
    public int[] ColorID = new int[3];
    public int[] TexID = new int[3];
    public float[] fAplha = new float[3];
    public float[] fBrightness = new float[3];
    public bool[] bChange = new bool[3];
    public float AllColorBrightness;
    public bool bChangeAllColorBrightness;
}
