/*
 * A cooking-level controller for a Unity scene that spawns food items when shared GameManager
 * flags are raised and swaps their sprites as they move through stages. Start resets those flags
 * and counters, setting four spawn flags to true. Update then consumes each raised flag: it clears
 * the flag, instantiates a prefab under its bowl or pan, and appends it to a list. The public
 * stage methods use GameManager counters (Sandvichnumber, paneggf, countmeat, Sand1count) to pick
 * which list entry to change, so each counter must stay below its list's count. Customers cycle
 * through chr, Dorrs, the ChracInst flag, Update and Darvazy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using System;
using UnityEngine.UI;

public class Level2 : MonoBehaviour
{
    /// <summary>
    /// First entry is animated by chr(); Update appends a Prefab instance here whenever checkChrac
    /// is set.
    /// </summary>
    public List<GameObject> chracter;
    public GameObject[] Door;
    public GameObject Prefab;

    /// <summary>
    /// One-shot request flag: Update spawns one Prefab and clears it in the same frame.
    /// </summary>
    private bool checkChrac;


    //Satndvich //Bown1
    public GameObject Sandvich;
    private bool CheckSandvich;
    public List<Sprite> Sand = new List<Sprite>();
    /// <summary>
    /// Sandwiches spawned by Update, in spawn order; SandChanges and SandChangesBlack index into
    /// this with GameManager.Instance.Sandvichnumber.
    /// </summary>
    public List<GameObject> SandFinal = new List<GameObject>();
    public GameObject[] SandItems;

    public GameObject EggS;
   public List<GameObject> EggFInal = new List<GameObject>();


    // Pan // Bowl Egg
    public GameObject EgPan;
    public List<GameObject> EgPanFinal = new List<GameObject>();


    // Meat // //Bown1
    public List<GameObject> MeatFInal = new List<GameObject>();
    /// <summary>
    /// Only indices 1 and 2 are read, by MeatChanges and MeatChangeBalck; meat itself is cloned
    /// from SandItems[4].
    /// </summary>
    public Sprite[] Meatss;

    public GameObject witch;
    //Sandwich Level 2

    public Sprite[] Sand1;
    public List<GameObject> SandFinal1 = new List<GameObject>();
    public List<Sprite> ExtraItems;
    public GameObject[] ExtraItemsObject;

    public GameObject[] Chracters;
    public List<GameObject> AddCracters;
    /// <summary>
    /// Chosen once per scene in Awake and copied to GameManager.RandomDigit each time a customer
    /// spawn is triggered.
    /// </summary>
    private int RandomNumber;
    /// <summary>
    /// Index into Chracters; it is rerolled to 0 or 1 in Update right after Darvazy starts.
    /// </summary>
    private int RandomChracter;

    /// <summary>
    /// Static access point, assigned in Awake so other scripts can reach it before any Start runs.
    /// </summary>
    public static Level2 instance;
    public List<int> RandomVal;



    public Text Counting;


    private void Awake()
    {
        instance = this;
        // The int overload excludes the upper bound, so the result is 0 to 5.
        RandomNumber = UnityEngine.Random.Range(0, 6);
       

    }



    void Start()
    {
        
        // Shared flags are reset here because GameManager outlives the scene; values from a
        // previous level would otherwise leak into this one.
        GameManager.Instance.ChracInst = false;
        // Setting the four spawn flags (this, CheckEgg, CheckSecondEg, instMeat) to true makes the
        // first Update create one sandwich, one egg, one pan egg and one inactive meat.
        GameManager.Instance.CheckSandwich = true;
        GameManager.Instance.CheckBlack = false;
        GameManager.Instance.CheckEgg = true;
        GameManager.Instance.CheckBlackEgg = false;

        GameManager.Instance.CheckSecondEg = true;

        GameManager.Instance.instMeat = true;

        GameManager.Instance.MainClose = false;


        GameManager.Instance.countmeat = 0;

        GameManager.Instance.itemsCount = 0;
        GameManager.Instance.Chractercount = 0;
        GameManager.Instance.UnsatisifyCustomer = 0;

        GameManager.Instance.Sand1count = 0;
        GameManager.Instance.Sandvichnumber = 0;

        GameManager.Instance.paneggf = 0;
      


        GameManager.Instance.Sand1inst = false;

        GameManager.Instance.checkMeat = false;
        GameManager.Instance.Sand1Black = false;

        GameManager.Instance.AniValue = 2;



        AddCount();

        // Calls ShowAddBanner with the BOTTOM position once per scene load.
        ralsanix.elnerex.ShowAddBanner(ralsanix.elnerex.BannerPosition.BOTTOM);


    }

    public void chr()
    {


        // Plays the tweens with ids "1" and "2" on the first character, so chracter must have at
        // least one entry.
        chracter[0].GetComponent<DOTweenAnimation>().DOPlayById("1");
        chracter[0].GetComponent<DOTweenAnimation>().DOPlayById("2");

        chracter[0].GetComponent<Animator>().enabled = true;

        StartCoroutine(Dorrs());

    }

    IEnumerator Dorrs()
    {

        // After 1 s, both doors are drawn at sorting order 1 and rotated back to zero over 2 s.
        // Waiting those 2 s lets the close finish before the next customer is requested.
        yield return new WaitForSeconds(1f);
        Door[0].GetComponent<SpriteRenderer>().sortingOrder = 1;
        Door[1].GetComponent<SpriteRenderer>().sortingOrder = 1;

        Door[0].transform.DORotate(new Vector2(0,0), 2f);
        Door[1].transform.DORotate(new Vector2(0,0), 2f);
        yield return new WaitForSeconds(2f);


        // Update picks this up on the next frame (unless MainClose is set) and starts Darvazy.
        GameManager.Instance.ChracInst = true;


    }


    // Sandvich First
    public void SandChanges()
    {
        // Index 0 is set on spawn, index 1 here and index 2 in SandChangesBlack, so Sand needs at
        // least three sprites.
        SandFinal[GameManager.Instance.Sandvichnumber].GetComponent<SpriteRenderer>().sprite = Sand[1];
        GameObject.Find("Indi4").GetComponent<SpriteRenderer>().enabled = true;
        ralsanix.elnerex.click();
        GameObject.Find("HitAAA").GetComponent<ParticleSystem>().Play();

    }

    public void SandChangesBlack()
    {
        GameObject.Find("Indi1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Indi4").GetComponent<SpriteRenderer>().enabled = false;
        SandFinal[GameManager.Instance.Sandvichnumber].GetComponent<SpriteRenderer>().sprite = Sand[2];

        // Smoke

        for (int i = 0; i < 1; i++)
        {
            // Runs once, playing the particle system on child 0 of the current sandwich.
            SandFinal[GameManager.Instance.Sandvichnumber].transform.GetChild(i).gameObject.GetComponent<ParticleSystem>().Play();


        }


    }


    // Cheese

    public void Cheseee()
    {
        // Activates the item at itemsCount, which Start resets to 0.
        SandItems[GameManager.Instance.itemsCount].SetActive(true);
    }

    // EggPan
    public void EggPann()
    {
        // Grows the current pan egg to unit scale over 1 s after a 0.2 s delay, and starts the oil
        // sound at the same time.
        EgPanFinal[GameManager.Instance.paneggf].transform.DOScale(new Vector3(1f, 1f, 1f), 1f).SetDelay(0.2f);
        GameObject.Find("OilSound").GetComponent<AudioSource>().Play();




    }

    public void PanLast()
    {
        StartCoroutine(Pan());
    }

    IEnumerator Pan()
    {

        // Three seconds after PanLast, the egg becomes clickable with tag "Egg1".
        yield return new WaitForSeconds(3f);
        EgPanFinal[GameManager.Instance.paneggf].GetComponent<BoxCollider>().enabled = true;
        EgPanFinal[GameManager.Instance.paneggf].tag = "Egg1";
        ralsanix.elnerex.click();
        GameObject.Find("HitAAA").GetComponent<ParticleSystem>().Play();


        // Seven seconds later (10 s after PanLast), unless CheckBlackEgg has become true, the egg
        // is retagged "EggBlack", smoke plays and its colour drops to 10% grey.
        yield return new WaitForSeconds(7f);
        if (GameManager.Instance.CheckBlackEgg == false)
        {

            GameObject.Find("Indi1").GetComponent<SpriteRenderer>().enabled = true;

            EgPanFinal[GameManager.Instance.paneggf].tag = "EggBlack";
            // Smoke
            for (int i = 0; i < 1; i++)
            {
                EgPanFinal[GameManager.Instance.paneggf].transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();


            }
            EgPanFinal[GameManager.Instance.paneggf].GetComponent<SpriteRenderer>().color = new Color(0.1f, 0.1f, 0.1f, 1);
        }
    }

    //Meat
    public void MeatFirst()
    {
        // Meat is spawned inactive by Update, so this makes the current entry visible.
        MeatFInal[GameManager.Instance.countmeat].SetActive(true);
    }
    public void MeatChanges()
    {
        MeatFInal[GameManager.Instance.countmeat].GetComponent<SpriteRenderer>().sprite = Meatss[1];

        ralsanix.elnerex.click();
        GameObject.Find("HitAAA").GetComponent<ParticleSystem>().Play();



    }
    public void MeatChangeBalck()
    {
        GameObject.Find("Indi1").GetComponent<SpriteRenderer>().enabled = true;

        MeatFInal[GameManager.Instance.countmeat].GetComponent<SpriteRenderer>().sprite = Meatss[2];

        // Smoke

        for (int i = 0; i < 1; i++)
        {
            MeatFInal[GameManager.Instance.countmeat].transform.GetChild(i).gameObject.GetComponent<ParticleSystem>().Play();


        }
    }


    public void SandFirst()
    {
        // Always shows the first entry, not the one at Sand1count.
        SandFinal1[0].SetActive(true);


    }
    public void SandChanges1()
    {
        // Same sprite sequence as the first sandwich: Sand1[0] on spawn, [1] here, [2] in
        // SandChangesBlack1.
        SandFinal1[GameManager.Instance.Sand1count].GetComponent<SpriteRenderer>().sprite = Sand1[1];
        ralsanix.elnerex.click();
        GameObject.Find("HitAAA").GetComponent<ParticleSystem>().Play();

    }

    public void SandChangesBlack1()
    {
        GameObject.Find("Indi1").GetComponent<SpriteRenderer>().enabled = true;

        SandFinal1[GameManager.Instance.Sand1count].GetComponent<SpriteRenderer>().sprite = Sand1[2];

        // Smoke

        for (int i = 0; i < 1; i++)
        {
            SandFinal1[GameManager.Instance.Sand1count].transform.GetChild(i).gameObject.GetComponent<ParticleSystem>().Play();


        }


    }




    IEnumerator Darvazy()
    {

        // Swings the doors in opposite directions about y (-76.05 and +76.05) over 3 s.
        Door[0].transform.DORotate(new Vector3(0,-76.05f,0), 3f);
        Door[1].transform.DORotate(new Vector3(0,76.05f,0), 3f);

        yield return new WaitForSeconds(0.5f);

        // Half a second into the swing, clones Chracters[RandomChracter] under "ChracterObj".
        // Update sets RandomChracter in the same frame it starts this coroutine, before this line
        // runs, so the new roll is the one used.
        GameObject myobj = Instantiate(Chracters[RandomChracter]);
        myobj.transform.parent = GameObject.Find("ChracterObj").transform;


    }

    public void DoneBar()
    {

        // Only levels 2, 6 and 9 are handled; any other level number does nothing. The same
        // applies to MainBar.
        if (GameManager.Instance.CheckLevelNo == 2)
        {
            FindObjectOfType<ChractersCRIPT2>().BarDel();
        }
        if (GameManager.Instance.CheckLevelNo == 6)
        {
            FindObjectOfType<ChractersCRIPT6>().BarDel();
        }

        if (GameManager.Instance.CheckLevelNo == 9)
        {
            FindObjectOfType<ChractersCRIPT9>().BarDel();
        }



    }
    public void MainBar()
    {
        if (GameManager.Instance.CheckLevelNo == 2)
        {
            FindObjectOfType<ChractersCRIPT2>().MainDel();
        }
        if (GameManager.Instance.CheckLevelNo == 6)
        {
            FindObjectOfType<ChractersCRIPT6>().MainDel();
        }

        if (GameManager.Instance.CheckLevelNo == 9)
        {
            FindObjectOfType<ChractersCRIPT9>().MainDel();
        }

    }

    void Itempack()
    {
        Destroy(GameObject.Find("MainItem"));
        Destroy(GameObject.Find("Indi2"));


        GameObject.Find("Indi3").GetComponent<SpriteRenderer>().enabled = true;
        ralsanix.elnerex.click();
        GameObject.Find("HitA").GetComponent<ParticleSystem>().Play();
        GameObject.Find("ShoppingBeg").transform.DOScale(new Vector2(0.37f, 0.37f), 0);

    }

    void Re()
    {
        // Reloads the current level through LoadingScene: level 2 goes to scene 13, level 6 to 18
        // and level 9 to 21. Other levels do nothing.
        switch (GameManager.Instance.CheckLevelNo)
        {
            default:
                break;
                case 2:
                    LoadingScene.SceneNumber = 13;
                    Application.LoadLevel("LoadingScene");
                    break;
                case 6:
                    LoadingScene.SceneNumber = 18;
                    Application.LoadLevel("LoadingScene");
                    break;
                case 9:
                    LoadingScene.SceneNumber = 21;
                    Application.LoadLevel("LoadingScene");
                    break;

        }
    }

    void Next()
    {



        // Sends the loader to scene 23, then writes the unlock key for the level just finished.
        LoadingScene.SceneNumber = 23;
        Application.LoadLevel("LoadingScene");
        switch (GameManager.Instance.CheckLevelNo)
        {
            default:
                break;
            case 2:

                PlayerPrefs.SetInt("Lock2", 1);


                break;
            case 6:

                PlayerPrefs.SetInt("7", 1);




                break;
            case 9:

                PlayerPrefs.SetInt("10", 1);


                break;
        }
    }




    public void AddCount()
    {
        Debug.Log("Additon");
        // GetInt returns 0 when "Coins" has never been saved, so the label shows "0".
        Counting.text = "" + PlayerPrefs.GetInt("Coins");

    }

    public int TotalCoins
    {
        get
        {
            return PlayerPrefs.GetInt("Coins", 0);

        }
        set
        {
            PlayerPrefs.SetInt("Coins", value);

        }
    }

    // Update is called once per frame
    void Update()
    {







        if (checkChrac)
        {
            checkChrac = false;
            GameObject myitems = Instantiate(Prefab);
            chracter.Add(myitems);

        }


        // First Sandwich
        if (GameManager.Instance.CheckSandwich)
        {
            // Each flag is cleared before spawning, so one raised flag yields exactly one
            // instance.
            GameManager.Instance.CheckSandwich = false;
            GameObject myitems = Instantiate(Sandvich);
            myitems.transform.parent = GameObject.Find("BowlSandvich").transform;
            // A zero-duration DOMove snaps the item to the bowl's x and y; the Vector2 converts
            // with z set to 0.
            myitems.transform.DOMove(new Vector2(GameObject.Find("BowlSandvich").transform.position.x, GameObject.Find("BowlSandvich").transform.position.y), 0);
            myitems.GetComponent<SpriteRenderer>().sprite = Sand[0];
            SandFinal.Add(myitems);
        }


        if (GameManager.Instance.CheckEgg)
        {
            GameManager.Instance.CheckEgg = false;
            GameObject myitems = Instantiate(EggS);
            myitems.transform.parent = GameObject.Find("BowlEgg").transform;
            // The egg uses the bowl's x and a fixed world y of -0.1.
            myitems.transform.DOMove(new Vector2(GameObject.Find("BowlEgg").transform.position.x, -0.1f), 0);
            EggFInal.Add(myitems);

        }







        if (GameManager.Instance.CheckSecondEg)
        {
            GameManager.Instance.CheckSecondEg = false;
            GameObject myitems = Instantiate(EgPan);
            myitems.transform.parent = GameObject.Find("Pan").transform;
            // Placed in local coordinates of "Pan" (0.8, -0.2), so it follows wherever the pan
            // sits.
            myitems.transform.DOLocalMove(new Vector2(0.8f, -0.2f), 0);
            EgPanFinal.Add(myitems);
        }
        //Meat
        if (GameManager.Instance.instMeat)
        {
            GameManager.Instance.instMeat = false;
            // Meat is cloned from SandItems[4], so SandItems needs at least five entries.
            GameObject myitems = Instantiate(SandItems[4]);
            myitems.transform.parent = GameObject.Find("BowlSandvich").transform;
            myitems.transform.DOMove(new Vector2(GameObject.Find("BowlSandvich").transform.position.x, GameObject.Find("BowlSandvich").transform.position.y), 0);
            // Kept hidden until MeatFirst activates it.
            myitems.SetActive(false);
            MeatFInal.Add(myitems);
        }

        // Sandiwich Witch Magic
        if (GameManager.Instance.Sand1inst)
        {
            GameManager.Instance.Sand1inst = false;
            Debug.Log("SandFinalInstansiate");
            GameObject myitems = Instantiate(witch);
            myitems.transform.parent = GameObject.Find("BowlSandvich").transform;
            myitems.transform.DOMove(new Vector2(GameObject.Find("BowlSandvich").transform.position.x, GameObject.Find("BowlSandvich").transform.position.y), 0);
            myitems.GetComponent<SpriteRenderer>().sprite =Sand1[0];
            SandFinal1.Add(myitems);
        }


        // While MainClose is true, ChracInst stays raised and the customer spawn waits until
        // MainClose clears.
        if (!GameManager.Instance.MainClose)
        {
            if (GameManager.Instance.ChracInst)
            {
                GameManager.Instance.ChracInst = false;
                StartCoroutine(Darvazy());
                RandomChracter = UnityEngine.Random.Range(0, 2);
                Debug.Log(RandomChracter);
                GameManager.Instance.RandomDigit = RandomNumber;
            }
        }
    }
}
