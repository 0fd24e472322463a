/*
 * Runs one customer at a serving counter. Items dropped on its trigger are compared by tag with
 * the request icons under child 0, and each match sets firstMatch, secondMatch or mainMatch. Once
 * both side orders match, the customer tweens off to x = 8: Level3 gets 5 coins at the start of
 * the tween, and CompleteMove counts the customer at its end. A side order plus the main order
 * ends the level in Update, with a 20-coin payout and the star popup. BarDel and MainDel send
 * customers away unserved through done. Shared progress lives in GameManager.Instance, and 7
 * counted customers close the level.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ralsanix;
/// <summary>
/// Customer script for a serving level: firstMatch and secondMatch track the two side orders,
/// mainMatch the main order; each flag is set when a dragged item's tag matches the corresponding
/// request child.
/// </summary>
public class ChractersCRIPT7 : MonoBehaviour
{
    private bool firstMatch;
    private bool secondMatch;
    private bool mainMatch;
    private bool MainClose;
    private int chracterCount;
    /// <summary>
    /// Set to true the first time Update sees Chractercount at 7 on this instance, so the closing
    /// block at the end of Update runs once per customer object.
    /// </summary>
    private bool checkOtherChracter;
    // Use this for initialization
    void Start()
    {
        // mainMatch is not reset here and keeps its default of false.
        firstMatch = false;
        secondMatch = false;
    }
    /// <summary>
    /// Sends this customer away unserved. The tween's OnStart runs done, so the unsatisfied count
    /// rises as soon as the customer moves. The three children and the collider go at once, so no
    /// further items can match. The object itself is destroyed after 2 seconds, while the 3-second
    /// tween is still running.
    /// </summary>
    public void BarDel()
    {
        Debug.Log("Bardel");
        chracterCount++;
        transform.DOMoveX(8, 3).OnStart(done);
        for (int i = 0; i < 3; i++)
        {
            // Destroy takes effect at the end of the frame, so children 0 to 2 keep their indices
            // for the whole loop.
            Destroy(gameObject.transform.GetChild(i).gameObject);
        }
        Destroy(gameObject.GetComponent<BoxCollider>());
        Destroy(gameObject, 2f);
    }
    /// <summary>
    /// Sends Level3's first customer away unserved and closes the level. MainClose blocks any later
    /// side-order payout, the order props and indicators are removed, and PopUpFinal1 grows in with
    /// an elastic ease after 0.5 seconds.
    /// </summary>
    public void MainDel()
    {

        Level3.instance.chracter[0].transform.DOMoveX(8, 3).OnStart(done);
        Destroy(Level3.instance.chracter[0].GetComponent<BoxCollider>());
        GameManager.Instance.MainClose = true;
        Destroy(GameObject.Find("Indi2"));
        Destroy(GameObject.Find("Indi3"));
        Destroy(GameObject.Find("MainItem"));
        Destroy(GameObject.Find("ShoppingBeg"));
        Destroy(GameObject.Find("ChracterObj"));
        GameManager.Instance.Sand1inst = false;
        Destroy(GameObject.Find("BowlSandvich"));

        GameObject.Find("PopUpFinal1").transform.DOScale(new Vector3(1, 1, 1), 2f).SetEase(Ease.OutElastic).SetDelay(0.5f);

        Destroy(Level3.instance.chracter[0], 2f);
        // Covers Indi1 through Indi4, since i stops before 5.
        for (int i = 1; i < 5; i++)
        {
            Destroy(GameObject.Find("Indi" + i));
        }
      
    }
    /// <summary>
    /// Counts a customer who left unserved. Chractercount rises just as it does for a served
    /// customer, so both kinds bring the level nearer its close at 7. UnsatisifyCustomer also
    /// rises, and any value above 0 costs the third star in Update.
    /// </summary>
    void done()
    {
        GameManager.Instance.ChracInst = true;
        GameManager.Instance.Chractercount++;
        GameManager.Instance.UnsatisifyCustomer++;
        Debug.Log("Valueofunsatisified" + GameManager.Instance.UnsatisifyCustomer);
     

    }

    /// <summary>
    /// Unity runs this as a coroutine, so the half-second pauses do not stall the frame. The icon 1
    /// tag is tested first, so an item whose tag matches both icons takes the first branch.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {

        // Child 0 holds the request icons; the tag of icon 1 marks the side order that sets
        // firstMatch.
        if (col.tag == transform.GetChild(0).transform.GetChild(1).gameObject.tag)

        {
            Debug.Log("Match1");
            firstMatch = true;
            elnerex.click();
            // The item loses its Drag here and gets a new one after the pause, so it cannot be
            // moved while it is hidden.
            Destroy(col.GetComponent<Drag>());

            // == binds tighter than &&, so this reads as not closed, firstMatch and secondMatch.
            // Example: the second side order arrived earlier and set secondMatch, and now the
            // first arrives, so the customer pays out. The first side order alone leaves the
            // customer waiting.
            if (!GameManager.Instance.MainClose && firstMatch && secondMatch == true)
            {
                // AddNumber adds 5 coins when the 2-second tween starts. CompleteMove runs when it
                // ends, one second before the object is destroyed at 3 seconds.
                transform.gameObject.transform.DOMoveX(8, 2).OnComplete(CompleteMove).OnStart(AddNumber);
                for (int i = 0; i < 3; i++)
                {
                    Destroy(transform.gameObject.transform.GetChild(i).gameObject);
                }
                Destroy(gameObject.GetComponent<BoxCollider>());
                Destroy(gameObject, 3f);
                GameObject.Find("CoinFinal").GetComponent<SpriteRenderer>().enabled = true;
                GameObject.Find("CoinFinal").GetComponent<Animator>().enabled = true;
                Debug.Log("ConditionTrue");
                // Clearing firstMatch keeps Update from pairing this payout with a main order.
                firstMatch = false;
                secondMatch = false;
            }
            // Whether or not the customer paid out, the item returns to GameManager.Instance.DFT
            // and is hidden for 0.5 seconds, while the matched request icon stays hidden.
            col.transform.position = GameManager.Instance.DFT;

            col.GetComponent<SpriteRenderer>().enabled = false;
            transform.gameObject.transform.GetChild(0).transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().enabled = false;

            yield return new WaitForSeconds(0.5f);

            col.GetComponent<SpriteRenderer>().enabled = true;

            col.gameObject.AddComponent<Drag>();





        }
        else if (col.tag == transform.GetChild(0).transform.GetChild(0).gameObject.tag)
        {
            // Only an item tagged TagMain counts as the main order. It is destroyed instead of
            // returned, and mainMatch waits for Update to pair it with firstMatch.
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
                // Any other item that matches icon 0 is the second side order, and it is handled
                // like the first.
                secondMatch = true;
               
                elnerex.click();
                Debug.Log("Match2");
                Destroy(col.GetComponent<Drag>());
                if (!GameManager.Instance.MainClose && firstMatch && secondMatch == true)
                {
                    transform.gameObject.transform.DOMoveX(8, 2).OnComplete(CompleteMove).OnStart(AddNumber);
                    for (int i = 0; i < 3; i++)
                    {
                        Destroy(transform.gameObject.transform.GetChild(i).gameObject);
                    }
                    Destroy(gameObject.GetComponent<BoxCollider>());
                    Destroy(gameObject, 3f);
                    GameObject.Find("CoinFinal").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("CoinFinal").GetComponent<Animator>().enabled = true;
                    Debug.Log("ConditionTrue");
                    firstMatch = false;
                    secondMatch = false;
                }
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
    /// Runs when the closing tween in Update starts. Example: one earlier served customer paid 5,
    /// so this brings Level3 to 25.
    /// </summary>
    void FinalAdd()
    {
        Level3.instance.TotalCoins += 20;
        Level3.instance.AddCount();

    }
    void AddNumber()
    {
        Level3.instance.TotalCoins += 5;
        Level3.instance.AddCount();

    }
    /// <summary>
    /// Counts a served customer. done raises the same counter, so the seventh customer of either
    /// kind sets MainClose; below 7, ChracInst is set instead.
    /// </summary>
    void CompleteMove()
    {
        GameManager.Instance.Chractercount++;
        Debug.Log("StisifiedCustomer" + GameManager.Instance.Chractercount);

        // Example: 4 served and 2 sent away leave Chractercount at 6, and the next served customer
        // makes it 7.
        if (GameManager.Instance.Chractercount == 7)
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
        // Serving the main order takes both firstMatch and mainMatch, and since firstMatch is
        // cleared on every full payout, the side order has to come first. Checked every frame
        // because the two can arrive in either order.
        if (firstMatch == true & mainMatch == true)
        {

            firstMatch = false;
            mainMatch = false;

            GameManager.Instance.MainClose = true;

            GameObject.Find("PopUpFinal").transform.DOScale(new Vector3(1, 1, 1), 2f).SetEase(Ease.OutElastic).SetDelay(0.5f);


            // A customer sent away unserved costs the third star.
            if (GameManager.Instance.UnsatisifyCustomer > 0)
            {
                for (int i = 0; i < 2; i++)
                {
                    // A zero-duration DOScale sets the scale at once. This shows child 0 under
                    // each of the first two children; the else branch also shows the third.
                    GameObject.Find("PopUpFinal").transform.GetChild(i).gameObject.transform.GetChild(0).gameObject.transform.DOScale(new Vector2(1, 1), 0f);
                }
            }
            else
            {
                for (int i = 0; i < 3; i++)
                {
                    GameObject.Find("PopUpFinal").transform.GetChild(i).gameObject.transform.GetChild(0).gameObject.transform.DOScale(new Vector2(1, 1), 0f);
                }

            }
            // The 20-coin payout runs when this tween starts. The object is destroyed after 2
            // seconds, as the tween ends.
            transform.gameObject.transform.DOMoveX(8, 2).OnStart(FinalAdd);
            for (int i = 0; i < 3; i++)
            {
                Destroy(transform.gameObject.transform.GetChild(i).gameObject);

            }
            Destroy(gameObject.GetComponent<BoxCollider>());
            GameObject.Find("CoinFinal").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("CoinFinal").GetComponent<Animator>().enabled = true;
            Destroy(gameObject, 2f);
            Destroy(GameObject.Find("RandomItems"));
            Destroy(GameObject.Find("ChracterObj"));
            GameManager.Instance.Sand1inst = false;
            Destroy(gameObject.transform.GetChild(1).gameObject);
            Destroy(gameObject.transform.GetChild(2).gameObject);
            Destroy(GameObject.Find("BowlSandvich"), 2f);
            elnerex.particles_3();
        }

        // Catches a seventh customer counted anywhere, for example through done, and sets
        // MainClose once for this object.
        if (checkOtherChracter == false && GameManager.Instance.Chractercount == 7)
        {

            GameManager.Instance.MainClose = true;
            checkOtherChracter = true;
            Debug.Log("" + GameManager.Instance.Chractercount);
        }
    }
}
