/*
 * Runs a cooking scene: Start resets shared GameManager state and raises spawn flags, and Update
 * consumes each raised flag once, instantiating the matching food object and appending it to a
 * list. The public step methods, called from elsewhere, change sprites, tags and effects on the
 * list entry picked by the matching GameManager counter, so each counter must stay below its
 * list's count. Customers arrive through a door cycle: Dorrs turns the doors back to zero rotation
 * and sets ChracInst, Update reacts by starting Darvazy, and Darvazy turns the doors out and
 * spawns a random character. Re and Next pick the scene LoadingScene should load, based on
 * CheckLevelNo.
 */
using System.Collections.Generic;

using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level1 : MonoBehaviour
{
    public List<GameObject> chracter = new List<GameObject>();
    public GameObject[] Door;
    public GameObject Prefab;
    bool checkChrac = false;

  
    #region Sandwich
    public GameObject Sandvich;
    bool CheckSandvich;
    /// <summary>
    /// Stage sprites for the sandwich: index 0 is set at spawn, 1 by SandChanges and 2 by
    /// SandChangesBlack, so at least three entries are needed.
    /// </summary>
    public List<Sprite> Sand = new List<Sprite>();
    /// <summary>
    /// Spawned sandwiches, indexed by GameManager.Sandvichnumber.
    /// </summary>
    public List<GameObject> SandFinal = new List<GameObject>();
    /// <summary>
    /// Index 4 is the prefab cloned for meat in Update; Cheseee activates the entry at itemsCount
    /// in place.
    /// </summary>
    public  GameObject[] SandItems;
    #endregion

    #region EggSandwich 
    public GameObject EggS;
    public List<GameObject> EggFInal = new List<GameObject>();

    #endregion

    #region EggPan
    public GameObject EgPan;
    public List<GameObject> EgPanFinal = new List<GameObject>();
    #endregion

    #region MeatSandwich
    public List<GameObject> MeatFInal = new List<GameObject>();
    /// <summary>
    /// Only indices 1 and 2 are read here, by MeatChanges and MeatChangeBalck.
    /// </summary>
    public Sprite[] Meatss;
    public GameObject witch;
    #endregion

    #region Sand1
    /// <summary>
    /// Index 0 is set at spawn, 1 by SandChanges1 and 2 by SandChangesBlack1.
    /// </summary>
    public Sprite[] Sand1;
    public List<GameObject> SandFinal1 = new List<GameObject>();

    #endregion

    #region SecondItems
    public List<Sprite> ExtraItems = new List<Sprite>();
    public GameObject[] ExtraItemsObject;
    #endregion

    #region Chracters
    public GameObject[] Chracters;
    public List<GameObject> AddCracters = new List<GameObject>();
    #endregion

    /// <summary>
    /// Chosen once in Awake and copied to GameManager.RandomDigit each time a character spawn
    /// starts.
    /// </summary>
    int RandomNumber;
    /// <summary>
    /// Either 0 or 1, used as an index into Chracters, so that array needs at least two entries.
    /// </summary>
    int RandomChracter;
    /// <summary>
    /// Points at whichever Level1 ran Awake last.
    /// </summary>
    public static Level1 instance;
    public List<int> RandomVal = new List<int>();
    public Text Counting;
    private void Awake()
    {
        instance = this;
        // The integer Random.Range excludes its upper bound, so this yields 0 to 5.
        RandomNumber = Random.Range(0, 6);
    }

    /// <summary>
    /// Resets GameManager state left over from earlier play; the four spawn flags set true here
    /// make the first Update create one sandwich, one bowl egg, one pan egg and one hidden meat.
    /// </summary>
    void Start()
    {
        GameManager.Instance.ChracInst = false;
        GameManager.Instance.CheckSandwich = true;
        GameManager.Instance.CheckBlack = false;

        GameManager.Instance.CheckEgg = true;
        GameManager.Instance.CheckBlackEgg = false;
        GameManager.Instance.CheckSecondEg = true;

        GameManager.Instance.instMeat =true;

        GameManager.Instance.MainClose = false;

        // Zeroing the counters points every step method at the first entry of its list.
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
        GameManager.Instance.AniValue = 1;
        AddCount();
       


        ralsanix.elnerex.ShowAddBanner(ralsanix.elnerex.BannerPosition.BOTTOM);
    }

   
    /// <summary>
    /// Plays the tweens with ids "1" and "2" on the first character and enables its Animator, then
    /// starts the door cycle.
    /// </summary>
    public void chr()
    {
        chracter[0].GetComponent<DOTweenAnimation>().DOPlayById("1");
        chracter[0].GetComponent<DOTweenAnimation>().DOPlayById("2");

        chracter[0].GetComponent<Animator>().enabled = true;

        StartCoroutine(Dorrs());
    }

  
    IEnumerator Dorrs()
    {
        yield return new WaitForSeconds(1f);


        // Sorting order 1 is set before the doors turn back to zero rotation over 2 seconds.
        Door[0].GetComponent<SpriteRenderer>().sortingOrder = 1;
        Door[1].GetComponent<SpriteRenderer>().sortingOrder = 1;

        Door[0].transform.DORotate(new Vector2(0, 0), 2f);
        Door[1].transform.DORotate(new Vector2(0, 0), 2f);
        yield return new WaitForSeconds(2f);

        // Update sees this on a later frame and, unless MainClose is set, starts Darvazy.
        GameManager.Instance.ChracInst = true;


    }

    /// <summary>
    /// Moves the current sandwich to its second sprite, shows Indi4 and plays the hit particle.
    /// </summary>
    public void SandChanges()
    {
        SandFinal[GameManager.Instance.Sandvichnumber].GetComponent<SpriteRenderer>().sprite = Sand[1];

        GameObject.Find("Indi4").GetComponent<SpriteRenderer>().enabled = true;

        ralsanix.elnerex.click();
        GameObject.Find("HitAAA").GetComponent<ParticleSystem>().Play();
    }

    public void SandChangesBlack()
    {
        // Swaps indicators: Indi1 shown, Indi4 hidden.
        GameObject.Find("Indi1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Indi4").GetComponent<SpriteRenderer>().enabled = false;


        SandFinal[GameManager.Instance.Sandvichnumber].GetComponent<SpriteRenderer>().sprite = Sand[2];

        // The loop runs once, so only child 0's particle plays; the sandwich needs at least one
        // child with a ParticleSystem.
        for (int i = 0; i < 1; i++)
        {
            SandFinal[GameManager.Instance.Sandvichnumber].transform.GetChild(i).gameObject.GetComponent<ParticleSystem>().Play();
        }

    }

    public void Cheseee()
    {
        SandItems[GameManager.Instance.itemsCount].SetActive(true);
      
    }

  
    /// <summary>
    /// Grows the current pan egg to full scale over 1 second after a 0.2 second delay and plays the
    /// oil sound.
    /// </summary>
    public void EggPann()
    {
        EgPanFinal[GameManager.Instance.paneggf].transform.DOScale(new Vector3(1, 1, 1), 1f).SetDelay(0.2f);
        GameObject.Find("OilSound").GetComponent<AudioSource>().Play();

    }
    public void PanLast()
    {
        StartCoroutine(Pan());
    }

    /// <summary>
    /// Three seconds in, the egg gets its collider and the Egg1 tag.
    /// </summary>
    IEnumerator Pan()
    {
        yield return new WaitForSeconds(3f);
        EgPanFinal[GameManager.Instance.paneggf].GetComponent<BoxCollider>().enabled = true;
        EgPanFinal[GameManager.Instance.paneggf].tag = "Egg1";

        ralsanix.elnerex.click();
        GameObject.Find("HitAAA").GetComponent<ParticleSystem>().Play();

        // The egg stays tagged Egg1 for 7 more seconds; if CheckBlackEgg is still false then, it
        // is retagged EggBlack and tinted to 10% grey with child 0's particle playing.
        yield return new WaitForSeconds(7f);
        if (!GameManager.Instance.CheckBlackEgg)
        {
            GameObject.Find("Indi1").GetComponent<SpriteRenderer>().enabled = true;
            EgPanFinal[GameManager.Instance.paneggf].tag = "EggBlack";

            EgPanFinal[GameManager.Instance.paneggf].transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
            EgPanFinal[GameManager.Instance.paneggf].GetComponent<SpriteRenderer>().color = new Color(0.1f, 0.1f, 0.1f, 1f);
        }
    }
    public void MeatFirst()
    {
        // Shows the meat that Update spawned inactive.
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

        // Third meat sprite, with Indi1 shown and child 0's particle played once.
        MeatFInal[GameManager.Instance.countmeat].GetComponent<SpriteRenderer>().sprite = Meatss[2];
        
            for (int i = 0; i < 1; i++)
            {
                MeatFInal[GameManager.Instance.countmeat].transform.GetChild(i).gameObject.GetComponent<ParticleSystem>().Play();
                
            }
        


    }
    public void SandFirst()
    {
        // Always activates the first entry, whatever Sand1count holds.
        SandFinal1[0].SetActive(true);

    }

    public void SandChanges1()
    {
       
        // Second sprite for the entry at Sand1count, with the click call and hit particle.
        SandFinal1[GameManager.Instance.Sand1count].GetComponent<SpriteRenderer>().sprite = Sand1[1];
        ralsanix.elnerex.click();
        GameObject.Find("HitAAA").GetComponent<ParticleSystem>().Play();
      
    }

    public void SandChangesBlack1()
    {
        GameObject.Find("Indi1").GetComponent<SpriteRenderer>().enabled = true;
        SandFinal1[GameManager.Instance.Sand1count].GetComponent<SpriteRenderer>().sprite = Sand1[2];


        for (int i = 0; i < 1; i++)
        {
            SandFinal1[GameManager.Instance.Sand1count].transform.GetChild(i).gameObject.GetComponent<ParticleSystem>().Play();
        }

    }

 
    /// <summary>
    /// Turns the doors to -76.05 and 76.05 degrees on y over 3 seconds and spawns a character under
    /// ChracterObj.
    /// </summary>
    IEnumerator Darvazy()
    {
        
        Door[0].transform.DORotate(new Vector3(0, -76.05f, 0), 3f);
        Door[1].transform.DORotate(new Vector3(0, 76.05f, 0), 3f);
        // StartCoroutine runs this method only up to this yield, and Update assigns RandomChracter
        // right after, so the new value is read below.
        yield return new WaitForSeconds(0.5f);
        GameObject myobj = Instantiate(Chracters[RandomChracter]);
        myobj.transform.parent = GameObject.Find("ChracterObj").transform;
    }
    /// <summary>
    /// Calls BarDel on the character script for the current level; level numbers other than 1, 4
    /// and 8 do nothing.
    /// </summary>
    public void DoneBar()
    {
        if (GameManager.Instance.CheckLevelNo == 1)
        {
            FindObjectOfType<ChractersCRIPT>().BarDel();
        }
        if (GameManager.Instance.CheckLevelNo == 4)
        {
            FindObjectOfType<ChractersCRIPT4>().BarDel();
        }
        if (GameManager.Instance.CheckLevelNo == 8)
        {
            FindObjectOfType<ChractersCRIPT8>().BarDel();
        }


    }

    /// <summary>
    /// Same dispatch as DoneBar, calling MainDel instead.
    /// </summary>
    public void MainBar()
    {
        if (GameManager.Instance.CheckLevelNo == 1)
        {
            FindObjectOfType<ChractersCRIPT>().MainDel();
        }
        if (GameManager.Instance.CheckLevelNo == 4)
        {
            FindObjectOfType<ChractersCRIPT4>().MainDel();
        }
        if (GameManager.Instance.CheckLevelNo == 8)
        {
            FindObjectOfType<ChractersCRIPT8>().MainDel();
        }
    }

    /// <summary>
    /// Removes MainItem and Indi2, shows Indi3, plays the HitA particle and sets the shopping bag's
    /// scale.
    /// </summary>
    void Itempack()
    {
        Destroy(GameObject.Find("MainItem"));
        
        Destroy(GameObject.Find("Indi2"));


        GameObject.Find("Indi3").GetComponent<SpriteRenderer>().enabled = true;
        ralsanix.elnerex.click();
        GameObject.Find("HitA").GetComponent<ParticleSystem>().Play();
        // A zero-duration tween, so the 0.37 scale is applied with no animation time.
        GameObject.Find("ShoppingBeg").transform.DOScale(new Vector2(0.37f, 0.37f), 0f);

    }
    #region Re&&Next

    /// <summary>
    /// Maps the level to the scene number LoadingScene will load: 1 to 12, 4 to 16, 8 to 20; any
    /// other level loads nothing.
    /// </summary>
    void Re()
    {

        switch (GameManager.Instance.CheckLevelNo)
        {
            case 1:
                LoadingScene.SceneNumber = 12;
                Application.LoadLevel("LoadingScene");
                break;

            case 4:
                LoadingScene.SceneNumber = 16;
                Application.LoadLevel("LoadingScene");
                break;

            case 8:
                LoadingScene.SceneNumber = 20;
                Application.LoadLevel("LoadingScene");
                break;
        }
    }

    void Next()
    {
        // Scene 23 is loaded for every level; only the unlock key below depends on the level.
        PlayerPrefs.SetInt("Lock", 1);
        LoadingScene.SceneNumber = 23;
        Application.LoadLevel("LoadingScene");

        // The load call returns, so this still runs: level 1 writes Lock1, level 4 writes 5, level
        // 8 writes 9.
        switch (GameManager.Instance.CheckLevelNo)
        {

            case 1:
                PlayerPrefs.SetInt("Lock1", 1);
                break;

            case 4:
                PlayerPrefs.SetInt("5", 1);
                break;

            case 8:
                PlayerPrefs.SetInt("9", 1);
                break;
        }


    }

    public void AddCount()
    {
        
       Debug.Log("Additon");
        // GetInt returns 0 when Coins was never saved.
        Counting.text = "" + PlayerPrefs.GetInt("Coins");
    }

    /// <summary>
    /// The setter writes PlayerPrefs but does not refresh Counting; call AddCount after it to show
    /// the new total.
    /// </summary>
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
    #endregion

    /// <summary>
    /// Each flag raised elsewhere is cleared before its object is spawned, so one raise yields
    /// exactly one spawn.
    /// </summary>
    void Update()
    {
        if (checkChrac == true)
        {
            checkChrac = false;


             GameObject myitems = Instantiate(Prefab);

            chracter.Add(myitems);
        }

        if (GameManager.Instance.CheckSandwich == true)
        {
            GameManager.Instance.CheckSandwich = false;
            GameObject myitems = Instantiate(Sandvich);
            myitems.transform.parent = GameObject.Find("BowlSandvich").transform;
            // The Vector2 converts to a Vector3 with z 0, so this zero-duration tween places the
            // sandwich at the bowl's x and y at depth 0.
            myitems.transform.DOMove(new Vector2(GameObject.Find("BowlSandvich").transform.position.x, GameObject.Find("BowlSandvich").transform.position.y), 0f);
            myitems.GetComponent<SpriteRenderer>().sprite = Sand[0];

            SandFinal.Add(myitems);
        }

        if (GameManager.Instance.CheckEgg == true)
        {
            GameManager.Instance.CheckEgg = false;
            GameObject myitems = Instantiate(EggS);
            myitems.transform.parent = GameObject.Find("BowlEgg").transform;
            // Uses the bowl's x but a fixed world y of -0.1.
            myitems.transform.DOMove(new Vector2(GameObject.Find("BowlEgg").transform.position.x, -0.1f), 0f);
            EggFInal.Add(myitems);
        }

        if (GameManager.Instance.CheckSecondEg == true)
        {
            GameManager.Instance.CheckSecondEg = false;
            GameObject myitems = Instantiate(EgPan);
            myitems.transform.parent = GameObject.Find("Pan").transform;
            // A local offset of (0.8, -0.2) from the Pan parent.
            myitems.transform.DOLocalMove(new Vector2(0.8f,-0.2f),0f);
            EgPanFinal.Add(myitems);
        }

       
        if (GameManager.Instance.instMeat == true)
        {
            GameManager.Instance.instMeat = false;
            GameObject myitems = Instantiate(SandItems[4]);
            myitems.transform.parent = GameObject.Find("BowlSandvich").transform;
            myitems.transform.DOMove(new Vector2(GameObject.Find("BowlSandvich").transform.position.x, GameObject.Find("BowlSandvich").transform.position.y), 0f);
            // Hidden until MeatFirst activates it.
            myitems.SetActive(false);
            MeatFInal.Add(myitems);
        }

        if (GameManager.Instance.Sand1inst == true)
        {
            GameManager.Instance.Sand1inst = false;
            GameObject myitems = Instantiate(witch);
            myitems.transform.parent = GameObject.Find("BowlSandvich").transform;
            myitems.transform.DOMove(new Vector2(GameObject.Find("BowlSandvich").transform.position.x, GameObject.Find("BowlSandvich").transform.position.y), 0f);
            myitems.GetComponent<SpriteRenderer>().sprite = Sand1[0];

            SandFinal1.Add(myitems);
        }

        // Runs once per ChracInst raise, and only while MainClose is false.
        if ( GameManager.Instance.MainClose == false && GameManager.Instance.ChracInst == true)
        {

            GameManager.Instance.ChracInst = false;
           
           
            StartCoroutine(Darvazy());
            RandomChracter = Random.Range(0, 2);
           
            Debug.Log( "" + RandomChracter);
            GameManager.Instance.RandomDigit = RandomNumber;
        }

        
    }


}
