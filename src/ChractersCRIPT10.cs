/*
 * Runs one customer in the Level3 scene. Dragged items that hit its trigger are checked against
 * the tags of the two order icons under its first child, and matched items are parked at
 * GameManager.Instance.DFT and made draggable again after half a second. Delivering both ordered
 * items serves the customer: it slides to x = 8, adds 5 coins to Level3 and, when the slide ends,
 * advances the shared Chractercount. Delivering the main item with item 1 is picked up in Update,
 * which closes the level, shows PopUpFinal and pays 20 coins. BarDel and MainDel send customers
 * away unserved through done, and all shared progress lives in GameManager.Instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using ralsanix;

public class ChractersCRIPT10 : MonoBehaviour
{

    /// <summary>
    /// firstMatch and secondMatch record the two ordered items as delivered; mainMatch records the
    /// main item. firstMatch and secondMatch are cleared after each serve.
    /// </summary>
    private bool firstMatch,secondMatch,mainMatch,MainClose; //For DRrag
    private int chracterCount;
    private bool checkOtherChracter;

    void Start()
    {
        firstMatch = false;
        secondMatch = false;
    }

    /// <summary>
    /// Sends this customer away unserved. done is attached to OnStart, so it runs on the slide's
    /// first update even though the object is destroyed after 2 s, before the 3-second slide would
    /// end. The first three children and the BoxCollider are removed at once, so no more items can
    /// be delivered.
    /// </summary>
    public void BarDel()
    {
        Debug.Log("Bardel");
        chracterCount++;
        transform.DOMoveX(8, 3).OnStart(done);
        for (int i = 0; i < 3; i++)
        {

            Destroy(gameObject.transform.GetChild(i).gameObject);
        }
        Destroy(gameObject.GetComponent<BoxCollider>());
        Destroy(gameObject, 2f);
    }
    /// <summary>
    /// Ends the level with Level3's first character unserved: that character slides off and runs
    /// done, and MainClose is raised so OnTriggerEnter skips any later serve. The named level
    /// objects, including Indi1 to Indi4, are removed, Sand1inst is cleared and PopUpFinal1 bounces
    /// in after 0.5 s.
    /// </summary>
    public void MainDel()
    {
        Level3.instance.chracter[0].transform.DOMoveX(8, 3).OnStart(done);
        Destroy(Level3.instance.chracter[0].GetComponent<BoxCollider>());
        GameManager.Instance.MainClose = true;
        Destroy(GameObject.Find("MainItem"));
        for (int i = 1; i < 5; i++)
        {
            Destroy(GameObject.Find("Indi" + i));
        }
        Destroy(GameObject.Find("ShoppingBeg"));
        Destroy(GameObject.Find("ChracterObj"));
        GameManager.Instance.Sand1inst = false;
        Destroy(GameObject.Find("BowlSandvich"));
        GameObject.Find("PopUpFinal1").transform.DOScale(new Vector3(1f, 1f, 1f), 2f).SetEase(Ease.OutBounce).SetDelay(0.5f);
        Destroy(Level3.instance.chracter[0], 2f);
    }
    /// <summary>
    /// Counts a customer who leaves unserved. It raises ChracInst as a serve does and adds to
    /// Chractercount, so walk-offs count toward the total of 9. UnsatisifyCustomer is what Update
    /// reads to choose two revealed children instead of three.
    /// </summary>
    void done()
    {
        GameManager.Instance.ChracInst = true;
        GameManager.Instance.Chractercount++;
        GameManager.Instance.UnsatisifyCustomer++;
        Debug.Log("Valueofunsatisified" + GameManager.Instance.UnsatisifyCustomer);
    }


    /// <summary>
    /// Runs as a coroutine so a delivered item can stay hidden for 0.5 s before it comes back. The
    /// tag of child 0's child 1 names item 1, and the tag of child 0's child 0 names item 2 or the
    /// main item; if both carry the same tag, the first test wins.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        if (col.tag == transform.GetChild(0).transform.GetChild(1).gameObject.tag)
        {
            Debug.Log("Match1");
            firstMatch = true;
            

            elnerex.click();
            // When the level is closed, item 1 still sets firstMatch (which Update uses for the final
            // serve), but the item keeps its Drag component and stays in place.
            if (!GameManager.Instance.MainClose)
            {
                if (firstMatch == true && secondMatch == true)
                {
                    // The 2-second slide adds 5 coins as it starts and calls CompleteMove when it
                    // ends, which is before the 3-second destroy below.
                    transform.gameObject.transform.DOMoveX(8, 2).OnStart(() => AddNumber()).OnComplete(CompleteMove);
                    for (int i = 0; i < 3; i++)
                    {

                        Destroy(gameObject.transform.GetChild(i).gameObject);
                    }
                    Destroy(gameObject.GetComponent<BoxCollider>());
                    Destroy(gameObject, 3f);
                    GameObject.Find("CoinFinal").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("CoinFinal").GetComponent<Animator>().enabled = true;
                    Debug.Log("ConditionTrue");
                    firstMatch = false;
                    secondMatch = false;
                }
                // The delivered item is not used up: it loses its Drag, is parked at DFT with its
                // sprite hidden, and the matching order icon is hidden too.
                Destroy(col.GetComponent<Drag>());
                col.transform.position = GameManager.Instance.DFT;
                col.GetComponent<SpriteRenderer>().enabled = false;
                transform.gameObject.transform.GetChild(0).transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().enabled = false;
                // After half a second the item is shown again and gets a new Drag so it can be
                // dragged once more.
                yield return new WaitForSeconds(0.5f);
                col.GetComponent<SpriteRenderer>().enabled = true;
                col.gameObject.AddComponent<Drag>();
            }
            
        }
        else if (col.tag == transform.GetChild(0).transform.GetChild(0).gameObject.tag)
        {
            // The main item is consumed (destroyed), not reset. Completion is handled in Update
            // when firstMatch is also set.
            if (col.tag == "TagMain")
            {

                mainMatch = true;
                Destroy(col.gameObject);
                elnerex.click();

                transform.gameObject.transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("Indi3").GetComponent<SpriteRenderer>().enabled = false;


            }
            else
            {
                // Unlike item 1, item 2 is always reset to DFT below, even after the level is
                // closed; only the serve check depends on MainClose.
                secondMatch = true;
                
                elnerex.click();
                if (!GameManager.Instance.MainClose)
                {
                    if (firstMatch == true && secondMatch == true)
                    {
                        transform.gameObject.transform.DOMoveX(8, 2).OnStart(() => AddNumber()).OnComplete(CompleteMove);
                        for (int i = 0; i < 3; i++)
                        {

                            Destroy(gameObject.transform.GetChild(i).gameObject);
                        }
                        Destroy(gameObject.GetComponent<BoxCollider>());
                        Destroy(gameObject, 3f);
                        GameObject.Find("CoinFinal").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("CoinFinal").GetComponent<Animator>().enabled = true;
                        Debug.Log("ConditionTrue");
                        firstMatch = false;
                        secondMatch = false;
                    }
                }
                Debug.Log("Match2");
                Destroy(col.GetComponent<Drag>());
                col.transform.position = GameManager.Instance.DFT;
                col.GetComponent<SpriteRenderer>().enabled = false;
                transform.gameObject.transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
                yield return new WaitForSeconds(0.5f);
                col.GetComponent<SpriteRenderer>().enabled = true;
                col.gameObject.AddComponent<Drag>();
            }
        }
        
    }
    /// <summary>
    /// The final serve pays 20 coins, against 5 in AddNumber for a normal serve; both then call
    /// Level3.AddCount.
    /// </summary>
    void FinalAdd() {
        Level3.instance.TotalCoins += 20;
        Level3.instance.AddCount();
    }
    void AddNumber() {
        Level3.instance.TotalCoins += 5;
        Level3.instance.AddCount();
    }

    
     /// <summary>
     /// Runs when a serve's slide ends. Reaching 9 closes the level; any other count raises
     /// ChracInst instead. For example, the ninth counted customer moves Chractercount from 8 to 9
     /// and sets MainClose, so later deliveries no longer serve.
     /// </summary>
     void CompleteMove() {
        GameManager.Instance.Chractercount++;
        Debug.Log("StisifiedCustomer"+GameManager.Instance.Chractercount);
        if (GameManager.Instance.Chractercount == 9)
        {
            GameManager.Instance.MainClose = true;
        }
        else
        {
            GameManager.Instance.ChracInst = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame because item 1 and the main item arrive in separate trigger events,
        // in either order. Both flags are cleared first so this block runs only once.
        if (firstMatch & mainMatch)
        {
            firstMatch = false;
            mainMatch = false;
            GameManager.Instance.MainClose = true;
            GameObject.Find("PopUpFinal").transform.DOScale(new Vector3(1f, 1f, 1f), 2f).SetEase(Ease.OutBounce).SetDelay(0.5f);
            // A customer sent away unserved costs the third star.
            if (GameManager.Instance.UnsatisifyCustomer > 0)
            {
                for (int i = 0; i < 2; i++)
                {
                    // A zero-length DOScale sets the first child of each PopUpFinal child to full
                    // size at once: two are revealed here and three in the else branch.
                    GameObject.Find("PopUpFinal").transform.GetChild(i).gameObject.transform.GetChild(0).gameObject.transform.DOScale(new Vector2(1, 1), 0);
                }
            }
            else
            {
                for (int i = 0; i < 3; i++)
                {
                    GameObject.Find("PopUpFinal").transform.GetChild(i).gameObject.transform.GetChild(0).gameObject.transform.DOScale(new Vector2(1, 1), 0);
                }
            }
            // FinalAdd is hooked to OnStart, so the 20 coins are paid even though the object is
            // destroyed after 2 s, the same time the slide takes.
            transform.DOMoveX(8, 2).OnStart(FinalAdd);
            for (int i = 0; i < 3; i++)
            {
                Destroy(gameObject.transform.GetChild(i).gameObject);
            }
            Destroy(gameObject.GetComponent<BoxCollider>());
            Destroy(gameObject.transform.GetChild(1).gameObject);
            Destroy(gameObject.transform.GetChild(2).gameObject);
            GameObject.Find("CoinFinal").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("CoinFinal").GetComponent<Animator>().enabled = true;
            Destroy(gameObject, 2f);
            Destroy(GameObject.Find("RandomItems"));
            Destroy(GameObject.Find("ChracterObj"));
            GameManager.Instance.Sand1inst = false;
            Destroy(GameObject.Find("BowlSandvich"),2f);
            elnerex.particles_3();
        }
        // checkOtherChracter limits this to once per customer instance. It catches a count of 9
        // reached through done, which never tests the count itself; for example, 7 served plus 2
        // sent away.
        if (!checkOtherChracter && GameManager.Instance.Chractercount == 9)
        {
            GameManager.Instance.MainClose = true;
            checkOtherChracter = true;
            Debug.Log("" + GameManager.Instance.Chractercount);
        }
    }
}
