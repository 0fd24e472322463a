/*
 * Runs one cooking scene. Start resets the shared GameManager counters and flags. Update watches
 * those flags and clears each one as it spawns the matching sandwich, bowl egg, pan egg, hidden
 * meat or second sandwich object, then appends that object to its list. The public methods act on
 * the list entry chosen by the matching GameManager counter (Sandvichnumber, paneggf, countmeat,
 * Sand1count, itemsCount), swapping sprites and playing effects. Door coroutines rotate the
 * entrance around each customer spawn, and Re and Next choose the following scene from
 * CheckLevelNo.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using ralsanix;
public class Level3 : MonoBehaviour
{
    /// <summary>
    /// chr animates entry 0, so this list must hold at least one object before chr runs.
    /// </summary>
    public List<GameObject> chracter;
    /// <summary>
    /// Only entries 0 and 1 are used. Darvazy turns them in opposite directions, and Dorrs returns
    /// both to zero rotation.
    /// </summary>
    public GameObject[] Door;
    public GameObject Prefab;
    bool checkChrac;
    public GameObject Sandvich;
    bool CheckSandvich;
    /// <summary>
    /// Entry 0 is applied at spawn, entry 1 by SandChanges and entry 2 by SandChangesBlack, so at
    /// least three sprites are needed.
    /// </summary>
    public List<Sprite> Sand;
   /// <summary>
   /// Grows by one each time CheckSandwich is raised. SandChanges and SandChangesBlack index it
   /// with Sandvichnumber, which must stay below Count.
   /// </summary>
   public List<GameObject> SandFinal;
    /// <summary>
    /// Cheseee activates the entry at itemsCount. Update clones entry 4 as the meat object, so at
    /// least five entries are needed.
    /// </summary>
    public GameObject[] SandItems;
    public GameObject EggS;
    public List<GameObject> EggFInal;
    public GameObject EgPan;
    public List<GameObject> EgPanFinal;
    /// <summary>
    /// Holds clones of SandItems[4]. They are spawned inactive and stay hidden until MeatFirst
    /// activates the entry at countmeat.
    /// </summary>
    public List<GameObject> MeatFInal;
    /// <summary>
    /// Same layout as Sand: entry 1 is used by MeatChanges and entry 2 by MeatChangeBalck.
    /// </summary>
    public Sprite[] Meatss;
    public GameObject witch;
    public Sprite[] Sand1;
    public List<GameObject> SandFinal1;
    public List<Sprite> ExtraItems;
    public GameObject[] ExtraItemsObject;
    /// <summary>
    /// Darvazy clones the entry at RandomChracter, which Update draws as 0 or 1, so two entries are
    /// needed.
    /// </summary>
    public GameObject[] Chracters;

    public List<GameObject> AddCracters;

    /// <summary>
    /// Drawn once in Awake, then copied into GameManager.RandomDigit on every customer spawn.
    /// </summary>
    int RandomNumber;
    int RandomChracter;
    /// <summary>
    /// Assigned in Awake, so it points at whichever Level3 woke most recently.
    /// </summary>
    public static Level3 instance;
    public List<int> RandomVal;
    public Text Counting;


    void Awake()
    {
        instance = this;
        // The integer overload of Random.Range excludes its upper bound, so this gives 0 to 5.
        RandomNumber = Random.Range(0,6);
        
    }
    // Use this for initialization
    void Start()
    {
        // ChracInst stays false until Dorrs raises it, which holds back the first customer. The
        // flags set true below make the first Update spawn one sandwich, one bowl egg, one pan egg
        // and one hidden meat. The counters return to 0, so the methods below start on each list's
        // entry 0.
        GameManager.Instance.ChracInst = false;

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

        GameManager.Instance.AniValue = 3;
        // Needs Counting assigned in the Inspector; otherwise setting its text throws.
        AddCount();

        ralsanix.elnerex.ShowAddBanner(ralsanix.elnerex.BannerPosition.BottomLeft);

    }

    /// <summary>
    /// Plays the tweens with ids "1" and "2" on chracter[0] and enables its Animator. Dorrs then
    /// raises ChracInst after three seconds in total.
    /// </summary>
    public void chr()
    {

        chracter[0].gameObject.GetComponent<DOTweenAnimation>().DOPlayById("1");
        chracter[0].gameObject.GetComponent<DOTweenAnimation>().DOPlayById("2");
        chracter[0].gameObject.GetComponent<Animator>().enabled = true;
        StartCoroutine(Dorrs());
    }
    /// <summary>
    /// Waits 1 s, raises both doors to sorting order 1, and tweens them back to zero rotation over
    /// 2 s. ChracInst is set only after that tween's length, so Update cannot start Darvazy while
    /// the doors are still turning.
    /// </summary>
    IEnumerator Dorrs()
    {
        yield return new WaitForSeconds(1.0f);
        Door[0].gameObject.GetComponent<SpriteRenderer>().sortingOrder = 1;
        Door[1].gameObject.GetComponent<SpriteRenderer>().sortingOrder = 1;
        Door[0].transform.DORotate(new Vector2(0.0f, 0.0f), 2.0f, RotateMode.Fast);
        Door[1].transform.DORotate(new Vector2(0.0f, 0.0f), 2.0f, RotateMode.Fast);
        yield return new WaitForSeconds(2.0f);

        GameManager.Instance.ChracInst = true;
    }
    /// <summary>
    /// GameObject.Find returns only active objects. Indi4 and HitAAA must be active in the scene,
    /// or the GetComponent calls here throw.
    /// </summary>
    public void SandChanges()
    {

        SandFinal[GameManager.Instance.Sandvichnumber].gameObject.GetComponent<SpriteRenderer>().sprite = Sand[1];
        GameObject.Find("Indi4").GetComponent<SpriteRenderer>().enabled = true;
        elnerex.click();
        GameObject.Find("HitAAA").GetComponent<ParticleSystem>().Play();

    }

    /// <summary>
    /// Shows Indi1 and hides the Indi4 shown by SandChanges, so the two indicators never show
    /// together after this call. The loop runs once and plays only child 0's particles.
    /// </summary>
    public void SandChangesBlack()
    {
        GameObject.Find("Indi1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Indi4").GetComponent<SpriteRenderer>().enabled = false;

        SandFinal[GameManager.Instance.Sandvichnumber].gameObject.GetComponent<SpriteRenderer>().sprite = Sand[2];
        for (int j = 0; j < 1; j++)
        {
            SandFinal[GameManager.Instance.Sandvichnumber].transform.GetChild(j).gameObject.GetComponent<ParticleSystem>().Play();
        }

    }
    public void Cheseee()
    {
        SandItems[GameManager.Instance.itemsCount].SetActive(true);

    }
    public void EggPann()
    {
        // Scales the current pan egg to 1 over one second, starting after a 0.2 s delay.
        EgPanFinal[GameManager.Instance.paneggf].transform.DOScale(new Vector3(1.0f, 1.0f, 1.0f), 1.0f).SetDelay(0.2f);
        GameObject.Find("OilSound").GetComponent<AudioSource>().Play();
    }
    public void PanLast()
    {
        StartCoroutine(Pan());
    }
    /// <summary>
    /// Timeline: at 3 s the egg gets a collider and the tag Egg1. At 10 s, if CheckBlackEgg is
    /// still false, it is retagged EggBlack, tinted to 0.1 grey and its child 0 particles play.
    /// paneggf is read again after each wait, so if it changes in between, the later steps hit the
    /// new entry.
    /// </summary>
    IEnumerator Pan()
    {
        yield return new WaitForSeconds(3.0f);
        EgPanFinal[GameManager.Instance.paneggf].GetComponent<BoxCollider>().enabled = true;
        EgPanFinal[GameManager.Instance.paneggf].tag = "Egg1";
        elnerex.click();
        GameObject.Find("HitAAA").GetComponent<ParticleSystem>().Play();

        yield return new WaitForSeconds(7.0f);
        if (!GameManager.Instance.CheckBlackEgg)
        {
            GameObject.Find("Indi1").GetComponent<SpriteRenderer>().enabled = true;
            EgPanFinal[GameManager.Instance.paneggf].tag = "EggBlack";
            EgPanFinal[GameManager.Instance.paneggf].transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
            EgPanFinal[GameManager.Instance.paneggf].gameObject.GetComponent<SpriteRenderer>().color = new Color(0.1f, 0.1f, 0.1f,1.0f);

        }
    }
    public void MeatFirst()
    {
        // Reveals the meat that Update spawned inactive at index countmeat.
        MeatFInal[GameManager.Instance.countmeat].SetActive(true);
    }
    public void MeatChanges()
    {
        MeatFInal[GameManager.Instance.countmeat].gameObject.GetComponent<SpriteRenderer>().sprite = Meatss[1];
        elnerex.click();
        GameObject.Find("HitAAA").GetComponent<ParticleSystem>().Play();

    }
    /// <summary>
    /// Mirrors SandChangesBlack for meat, using Meatss[2] and child 0's particles, but leaves Indi4
    /// as it is.
    /// </summary>
    public void MeatChangeBalck()
    {
        GameObject.Find("Indi1").GetComponent<SpriteRenderer>().enabled = true;
        MeatFInal[GameManager.Instance.countmeat].gameObject.GetComponent<SpriteRenderer>().sprite = Meatss[2];
        for (int j = 0; j < 1; j++)
        {
            MeatFInal[GameManager.Instance.countmeat].transform.GetChild(j).gameObject.GetComponent<ParticleSystem>().Play();
        }
    }
    public void SandFirst()
    {
        // Always activates entry 0, whatever Sand1count holds.
        SandFinal1[0].SetActive(true);
    }
    public void SandChanges1()
    {
       
        SandFinal1[GameManager.Instance.Sand1count].gameObject.GetComponent<SpriteRenderer>().sprite = Sand1[1];
        elnerex.click();
        GameObject.Find("HitAAA").GetComponent<ParticleSystem>().Play();

    }
    public void SandChangesBlack1()
    {
        GameObject.Find("Indi1").GetComponent<SpriteRenderer>().enabled = true;

        SandFinal1[GameManager.Instance.Sand1count].gameObject.GetComponent<SpriteRenderer>().sprite = Sand1[2];
        for (int j = 0; j < 1; j++)
        {
            SandFinal1[GameManager.Instance.Sand1count].transform.GetChild(j).gameObject.GetComponent<ParticleSystem>().Play();
        }

    }

    /// <summary>
    /// Turns the doors to -76.05 and +76.05 degrees on Y over 3 s. After 0.5 s it clones a customer
    /// under ChracterObj. Update assigns RandomChracter just after StartCoroutine returns and
    /// before that wait ends, so the clone uses the value drawn in the same frame.
    /// </summary>
    IEnumerator Darvazy()
    {
        Door[0].transform.DORotate(new Vector3(0.0f, -76.05f, 0.0f), 3.0f, RotateMode.Fast);
        Door[1].transform.DORotate(new Vector3(0.0f, 76.05f, 0.0f), 3.0f, RotateMode.Fast);
        yield return new WaitForSeconds(0.5f);
        GameObject myobj = Instantiate(Chracters[RandomChracter]);
        myobj.transform.parent = GameObject.Find("ChracterObj").transform;

    }
    /// <summary>
    /// Forwards to BarDel on the script that matches the level (3, 5, 7 or 10). Any other level
    /// does nothing, and a missing script gives a null from FindObjectOfType.
    /// </summary>
    public void DoneBar()
    {
        if (GameManager.Instance.CheckLevelNo == 3)
        {
            FindObjectOfType<ChractersCRIPT3>().BarDel();
        }

        if (GameManager.Instance.CheckLevelNo == 5)
        {

            FindObjectOfType<ChractersCRIPT5>().BarDel();
        }
        if (GameManager.Instance.CheckLevelNo == 7)
        {

            FindObjectOfType<ChractersCRIPT7>().BarDel();
        }


        if (GameManager.Instance.CheckLevelNo == 10)
        {

            FindObjectOfType<ChractersCRIPT10>().BarDel();
        }

    }
    /// <summary>
    /// Same dispatch as DoneBar, but it calls MainDel.
    /// </summary>
    public void MainBar()
    {
        if (GameManager.Instance.CheckLevelNo == 3)
        {
            FindObjectOfType<ChractersCRIPT3>().MainDel();
        }

        if (GameManager.Instance.CheckLevelNo == 5)
        {

            FindObjectOfType<ChractersCRIPT5>().MainDel();
        }
        if (GameManager.Instance.CheckLevelNo == 7)
        {

            FindObjectOfType<ChractersCRIPT7>().MainDel();
        }

        if (GameManager.Instance.CheckLevelNo == 10)
        {

            FindObjectOfType<ChractersCRIPT10>().MainDel();
        }

    }
    void Itempack()
    {
        // Destroys MainItem and Indi2 and shows Indi3. ShoppingBeg is then set to 0.37 scale with
        // a zero-length tween.
        Destroy(GameObject.Find("MainItem"));
        Destroy(GameObject.Find("Indi2"));
        GameObject.Find("Indi3").GetComponent<SpriteRenderer>().enabled = true;
        elnerex.click();
        GameObject.Find("HitA").GetComponent<ParticleSystem>().Play();
        GameObject.Find("ShoppingBeg").transform.DOScale(new Vector2(0.37f, 0.37f), 0.0f);


    }
    void Re()
    {
        // Each target is the level plus 12 (for example 3 → 15 and 10 → 22). The target goes into
        // LoadingScene.SceneNumber before the LoadingScene scene loads. Unlisted levels load
        // nothing.
        switch(GameManager.Instance.CheckLevelNo)
        {
            case 3:
                LoadingScene.SceneNumber = 15;
                Application.LoadLevel("LoadingScene");
                break;
            case 5:
                LoadingScene.SceneNumber = 17;
                Application.LoadLevel("LoadingScene");
                break;
            case 7:
                LoadingScene.SceneNumber = 19;
                Application.LoadLevel("LoadingScene");
                break;
            case 10:
                LoadingScene.SceneNumber = 22;
                Application.LoadLevel("LoadingScene");
                break;

        }
        
    }
    void Next()
    {
        // Every level targets 23. Levels 3, 5 and 7 also store 1 under the key one above the level
        // ("4", "6", "8"). Level 10 stores nothing.
        LoadingScene.SceneNumber = 23;
        Application.LoadLevel("LoadingScene");
        switch(GameManager.Instance.CheckLevelNo)
        {
            case 3:
                PlayerPrefs.SetInt("4", 1);
                break;
            case 5:
                PlayerPrefs.SetInt("6", 1);
                break;
            case 7:
                PlayerPrefs.SetInt("8", 1);
                break;
        }
    }
    public void AddCount()
    {
        Debug.Log("Additon");
        // GetInt returns 0 when Coins was never saved, so a fresh install shows "0".
        Counting.text = "" + PlayerPrefs.GetInt("Coins");
    }
    /// <summary>
    /// Uses the same Coins key as AddCount. Setting it does not refresh Counting; AddCount must be
    /// called again.
    /// </summary>
    public int TotalCoins
    {
        get { return PlayerPrefs.GetInt("Coins", 0); }
        set { PlayerPrefs.SetInt("Coins", value); }
    }

    // Update is called once per frame
    void Update()
    {
        if (checkChrac)
        {
            checkChrac = false;
            GameObject myobj = Instantiate(Prefab);
            chracter.Add(myobj);
        }
        // Each block clears its flag before spawning, so one raise gives one object. The true
        // values from Start produce the first set of objects on the first frame. Zero-duration
        // moves place each object at its parent's position.
        if (GameManager.Instance.CheckSandwich)
        {
            GameManager.Instance.CheckSandwich = false;
            GameObject myobj = Instantiate(Sandvich);
            myobj.transform.parent = GameObject.Find("BowlSandvich").transform;
            myobj.transform.DOMove(new Vector2(GameObject.Find("BowlSandvich").transform.position.x, GameObject.Find("BowlSandvich").transform.position.y), 0.0f, false);
            myobj.gameObject.GetComponent<SpriteRenderer>().sprite = Sand[0];
            SandFinal.Add(myobj);

        }
        if (GameManager.Instance.CheckEgg)
        {
            GameManager.Instance.CheckEgg = false;
            GameObject myobj = Instantiate(EggS);
            myobj.transform.parent = GameObject.Find("BowlEgg").transform;
            // Unlike the sandwich, the egg keeps the bowl's x but uses a fixed world y of -0.1.
            myobj.transform.DOMove(new Vector2(GameObject.Find("BowlEgg").transform.position.x, -0.1f), 0.0f, false);
            EggFInal.Add(myobj);

        }
        if (GameManager.Instance.CheckSecondEg)
        {
            GameManager.Instance.CheckSecondEg = false;
            GameObject myobj = Instantiate(EgPan);
            myobj.transform.parent = GameObject.Find("Pan").transform;
            // A local move, so the offset 0.8, -0.2 is relative to Pan.
            myobj.transform.DOLocalMove(new Vector2(0.8f, -0.2f), 0.0f, false);
            EgPanFinal.Add(myobj);

        }
        if (GameManager.Instance.instMeat)
        {
            GameManager.Instance.instMeat = false;
            GameObject myobj = Instantiate(SandItems[4]);
            myobj.transform.parent = GameObject.Find("BowlSandvich").transform;
            myobj.transform.DOMove(new Vector2(GameObject.Find("BowlSandvich").transform.position.x, GameObject.Find("BowlSandvich").transform.position.y), 0.0f, false);
            // Kept inactive until MeatFirst shows it.
            myobj.SetActive(false);
            MeatFInal.Add(myobj);

        }
        if (GameManager.Instance.Sand1inst)
        {
            GameManager.Instance.Sand1inst = false;
            Debug.Log("SandFinalInstansiate");
            GameObject myobj = Instantiate(witch);
            myobj.transform.parent = GameObject.Find("BowlSandvich").transform;
            myobj.transform.DOMove(new Vector2(GameObject.Find("BowlSandvich").transform.position.x, GameObject.Find("BowlSandvich").transform.position.y), 0.0f, false);
            myobj.gameObject.GetComponent<SpriteRenderer>().sprite = Sand1[0];
            SandFinal1.Add(myobj);

        }

        // A customer spawns only while MainClose is false. Clearing ChracInst limits each Dorrs
        // completion to one Darvazy.
        if (!GameManager.Instance.MainClose && GameManager.Instance.ChracInst)
        {
            GameManager.Instance.ChracInst = false;
            StartCoroutine(Darvazy());
            RandomChracter = Random.Range(0, 2);
            Debug.Log(""+RandomChracter);
            GameManager.Instance.RandomDigit = RandomNumber;

        }
    }
}
