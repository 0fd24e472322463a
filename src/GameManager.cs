/*
 * Keeps shared game state as public fields on a single object that is reached through the static
 * Instance property, so every caller reads and writes the same flags and counters. The private
 * constructor stops other code from creating another copy.
 */
using UnityEngine;

public class GameManager
{
    private static GameManager instance;
    public bool check;
    public bool CheckSandwich = false,CheckBlack=false;
    public int Sandvichnumber;
    public int itemsCount;
    public bool CheckEgg, CheckBlackEgg;
    public bool CheckSecondEg;
    public int paneggf;
    public bool instMeat = false, checkMeat = false;
    public int countmeat;
    public bool Sand1inst, Sand1Black;
    public int Sand1count;
    public bool bool0, bool1, bool2, bool3, bool4, bool5;
    public int RandomDigit;
    public Vector3 DFT;
    public bool ChracInst = false,MainClose=false;
    public int Chractercount;
    public int RandomValueGenerate;
    public int UnsatisifyCustomer;
    public int AniValue;
    public int CheckLevelNo;
    private GameManager()
    {
    }

    public static GameManager Instance
    {
        get
        {
            // The first read creates the object, and each later read returns that same one.
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }
}
