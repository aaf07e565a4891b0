using UnityEngine;

/// <summary>
/// Holds the score tallies and the weapons' ammunition. Start loads the ammunition that the shop
/// (Coincontrol) saved, and Update saves it back with the score that TOPSCORE reads.
/// </summary>
public class Pointcontrol : MonoBehaviour
{
    public static int pointCount, pointCount1, pointCount2, pointCount3, pointCount4, pointCount5;
    public static int pointCount6, pointCount7, pointCount8, pointCount9, pointCount10;
    public static int AAAammo, flareammo, IronCannon, Barrelbombammo, MOAB;
    public static int Crackerammo, BearTrapammo, Magammo, Magammo1;

    void Start()
    {
        pointCount = pointCount1 = pointCount2 = pointCount3 = pointCount4 = pointCount5 = 0;
        pointCount6 = pointCount7 = pointCount8 = pointCount9 = pointCount10 = 0;
        Crackerammo = PlayerPrefs.GetInt("CrackerAmmo");
        BearTrapammo = PlayerPrefs.GetInt("BearTrapAmmo");
        Magammo = PlayerPrefs.GetInt("MagAmmo");
        Magammo1 = PlayerPrefs.GetInt("MagAmmo1");
        IronCannon = PlayerPrefs.GetInt("IronCannon");
        MOAB = PlayerPrefs.GetInt("MOAB");
        Barrelbombammo = PlayerPrefs.GetInt("Barrelbombammo");
        AAAammo = PlayerPrefs.GetInt("AAAammo");
        flareammo = PlayerPrefs.GetInt("flareammo");
    }

    void Update()
    {
        PlayerPrefs.SetInt("CrackerAmmo", Crackerammo);
        PlayerPrefs.SetInt("BearTrapAmmo", BearTrapammo);
        PlayerPrefs.SetInt("MagAmmo", Magammo);
        PlayerPrefs.SetInt("MagAmmo1", Magammo1);
        PlayerPrefs.SetInt("IronCannon", IronCannon);
        PlayerPrefs.SetInt("MOAB", MOAB);
        PlayerPrefs.SetInt("Barrelbombammo", Barrelbombammo);
        PlayerPrefs.SetInt("AAAammo", AAAammo);
        PlayerPrefs.SetInt("flareammo", flareammo);
        PlayerPrefs.SetInt("Score", pointCount);
        PlayerPrefs.SetInt("pointCount", pointCount);
    }
}
