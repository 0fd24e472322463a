/*
 * Drives one Level1 customer the same way ChractersCRIPT7 does for Level3. Dropped items are
 * matched by tag against the request icons under child 0. Two side orders pay 5 coins and send the
 * customer off, while a side order plus the TagMain item ends the level in Update with 20 coins
 * and the star popup. Coins go to Level1.instance, while the customer count, close flag and
 * unsatisfied count live in GameManager.Instance. Update here also clears ChracInst when the level
 * ends.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ralsanix;

/// <summary>
/// Same customer flow as ChractersCRIPT7 but bound to Level1.
/// </summary>
public class ChractersCRIPT8 : MonoBehaviour
{
    private bool firstMatch;
    private bool secondMatch;
    private bool mainMatch;
    private bool MainClose;
    private int chracterCount;
    /// <summary>
    /// Becomes true once Update has handled Chractercount reaching 7, so that handling does not
    /// repeat each frame.
    /// </summary>
    private bool checkOtherChracter;
    // Use this for initialization
    void Start()
    {
        firstMatch = false;
        secondMatch = false;
    }
    /// <summary>
    /// Sends this customer away unserved. done runs as the 3-second tween starts, the children and
    /// collider are removed at once so nothing else can match, and the object is gone after 2
    /// seconds.
    /// </summary>
    public void BarDel()
    {
        Debug.Log("Bardel");
        chracterCount++;
        transform.DOMoveX(8, 3).OnStart(done);
        for (int i = 0; i < 3; i++)
        {
            // Destroy is deferred to the end of the frame, so GetChild(i) still finds children 0
            // to 2 in order.
            Destroy(gameObject.transform.GetChild(i).gameObject);
        }
        Destroy(gameObject.GetComponent<BoxCollider>());
        Destroy(gameObject, 2f);
    }
    /// <summary>
    /// Sends Level1's first customer away unserved and sets MainClose before clearing the order
    /// props, so no side-order payout can follow. PopUpFinal1 then scales in after a 0.5-second
    /// delay.
    /// </summary>
    public void MainDel()
    {

        Level1.instance.chracter[0].transform.DOMoveX(8, 3).OnStart(done);
        GameManager.Instance.MainClose = true;
        Destroy(Level1.instance.chracter[0].GetComponent<BoxCollider>());
        Destroy(GameObject.Find("Indi2"));
        Destroy(GameObject.Find("Indi3"));
        Destroy(GameObject.Find("MainItem"));
        Destroy(GameObject.Find("ShoppingBeg"));
        Destroy(GameObject.Find("ChracterObj"));
        GameManager.Instance.Sand1inst = false;
        Destroy(GameObject.Find("BowlSandvich"));

        GameObject.Find("PopUpFinal1").transform.DOScale(new Vector3(1, 1, 1), 2f).SetEase(Ease.OutElastic).SetDelay(0.5f);

        Destroy(Level1.instance.chracter[0], 2f);
        // Runs for Indi1 to Indi4.
        for (int i = 1; i < 5; i++)
        {
            Destroy(GameObject.Find("Indi" + i));
        }
    }
    /// <summary>
    /// Handles an unserved departure. Chractercount and UnsatisifyCustomer both rise, so the
    /// customer counts toward the close at 7 but limits the final popup to two stars.
    /// </summary>
    void done()
    {
        GameManager.Instance.ChracInst = true;
        GameManager.Instance.Chractercount++;
        GameManager.Instance.UnsatisifyCustomer++;
        Debug.Log("Valueofunsatisified" + GameManager.Instance.UnsatisifyCustomer);
      

    }

    /// <summary>
    /// Runs as a coroutine so the item can stay hidden for half a second. The first side order, on
    /// icon 1, is checked before icon 0.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {

        if (col.tag == transform.GetChild(0).transform.GetChild(1).gameObject.tag)

        {
            Debug.Log("Match1");
            firstMatch = true;
            elnerex.click();
            // Removing Drag keeps the item still during the pause, and a fresh Drag is added
            // afterwards.
            Destroy(col.GetComponent<Drag>());
            // Pays out only while the level is open and both side flags are set. Example: with
            // secondMatch already true, this drop completes the order; without it, the customer
            // keeps waiting.
            if (!GameManager.Instance.MainClose && firstMatch && secondMatch == true)
            {
                // AddNumber credits 5 coins as the 2-second tween starts, and CompleteMove counts
                // the customer when it ends, before the 3-second destroy.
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
            // The item goes back to GameManager.Instance.DFT and reappears after 0.5 seconds,
            // while the request icon stays hidden.
            col.transform.position = GameManager.Instance.DFT;

            col.GetComponent<SpriteRenderer>().enabled = false;
            transform.gameObject.transform.GetChild(0).transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().enabled = false;

            yield return new WaitForSeconds(0.5f);

            col.GetComponent<SpriteRenderer>().enabled = true;

            col.gameObject.AddComponent<Drag>();



        }
        else if (col.tag == transform.GetChild(0).transform.GetChild(0).gameObject.tag)
        {
            // The TagMain item is used up instead of returned, and the level ends in Update once
            // firstMatch is also set.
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
                secondMatch = true;
               
                elnerex.click();
                Debug.Log("Match2");
                // Checked before this branch removes Drag. In the first branch, Drag is removed
                // before the check.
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
    /// Credits Level1, as AddNumber below does.
    /// </summary>
    void FinalAdd()
    {
        // Credits the closing payout when the final tween starts.
        Level1.instance.TotalCoins += 20;
        Level1.instance.AddCount();

    }
    void AddNumber()
    {
        Level1.instance.TotalCoins += 5;
        Level1.instance.AddCount();

    }
    /// <summary>
    /// Counts a served customer. Because done shares the counter, reaching 7 by any mix sets
    /// MainClose; any lower count sets ChracInst.
    /// </summary>
    void CompleteMove()
    {
        GameManager.Instance.Chractercount++;
        Debug.Log("StisifiedCustomer" + GameManager.Instance.Chractercount);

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
        // Needs the first side order and the main order. firstMatch is cleared by any two-side
        // payout, so the main order cannot reuse it.
        if (firstMatch == true & mainMatch == true)
        {

            firstMatch = false;
            mainMatch = false;
            GameManager.Instance.MainClose = true;
            // ChracInst is cleared together with MainClose when the level ends here.
            GameManager.Instance.ChracInst = false;

            GameObject.Find("PopUpFinal").transform.DOScale(new Vector3(1, 1, 1), 2f).SetEase(Ease.OutElastic).SetDelay(0.5f);


            // A customer sent away unserved costs the third star.
            if (GameManager.Instance.UnsatisifyCustomer > 0)
            {
                for (int i = 0; i < 2; i++)
                {
                    // Zero-duration scaling shows the star icons at once: two if any customer was
                    // sent away, otherwise three.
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
            // FinalAdd runs at the start of the tween, and the customer is destroyed after 2
            // seconds.
            transform.gameObject.transform.DOMoveX(8, 2).OnStart(FinalAdd);
            for (int i = 0; i < 3; i++)
            {
                Destroy(transform.gameObject.transform.GetChild(i).gameObject);

            }
            Destroy(gameObject.GetComponent<BoxCollider>());
            GameObject.Find("CoinFinal").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("CoinFinal").GetComponent<Animator>().enabled = true;
            Destroy(gameObject, 2f);
            Destroy(GameObject.Find("ChracterObj"));
            Destroy(GameObject.Find("RandomItems"));
            GameManager.Instance.Sand1inst = false;
            Destroy(gameObject.transform.GetChild(1).gameObject);
            Destroy(gameObject.transform.GetChild(2).gameObject);
            Destroy(GameObject.Find("BowlSandvich"), 2f);
            elnerex.particles_3();
        }

        // Sets MainClose the first time this instance sees 7 counted customers, including ones
        // counted through done.
        if (checkOtherChracter == false && GameManager.Instance.Chractercount == 7)
        {

            GameManager.Instance.MainClose = true;
            checkOtherChracter = true;
            Debug.Log("" + GameManager.Instance.Chractercount);
        }
    }
}
