/*
 * Runs a customer who takes dragged items through trigger collisions and leaves by tweening right
 * to x = 8. If both item slots are served, it pays 5 coins, plays the CoinFinal animation and
 * destroys itself. If the first slot and the "TagMain" item are served, Update ends the round with
 * PopUpFinal and 20 coins. BarDel and MainDel send customers away unserved, and done counts them
 * as unsatisfied. Customers share state through the GameManager.Instance flags MainClose,
 * ChracInst and Chractercount, and through Level1.instance coins.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ralsanix;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// A customer wanting two items. firstMatch and secondMatch mark the two item slots as served, and
/// mainMatch marks the special "TagMain" item.
/// </summary>
public class ChractersCRIPT : MonoBehaviour
{
    // Global variables 
    bool firstMatch, secondMatch, mainMatch, MainClose;
    /// <summary>
    /// Counts BarDel calls on this instance only, separate from GameManager.Instance.Chractercount.
    /// </summary>
    int chracterCount;
    /// <summary>
    /// Latch that lets the Chractercount check at the end of Update run once.
    /// </summary>
    bool checkOtherChracter;
    int AA;

    // Start is called before the first frame update
    void Start()
    {
        // Both slots start unserved, and mainMatch starts false by default.
        firstMatch = false;
        secondMatch = false;

    }
    /// <summary>
    /// The tween runs 3 seconds, but the object is destroyed after 2. The collider is removed at
    /// once so no more items can trigger this customer.
    /// </summary>
    public void BarDel()
    {
        Debug.Log("Bardel");
        chracterCount = chracterCount + 1;
        gameObject.transform.DOMoveX(8, 3).OnStart(done);
        // Expects at least three children and removes the first three, slot markers included.
        for (int i = 0; i < 3; i++)
        {
            Destroy(gameObject.transform.GetChild(i).gameObject);
        }
        Destroy(gameObject.GetComponent<BoxCollider>());
        Destroy(gameObject, 2f);

    }
    /// <summary>
    /// Acts on Level1.instance.chracter[0], not necessarily this object. Setting MainClose stops
    /// any later pair match from completing a customer.
    /// </summary>
    public void MainDel()
    {
        Level1.instance.chracter[0].transform.DOMoveX(8, 3).OnStart(done);
        Destroy(Level1.instance.chracter[0].GetComponent<BoxCollider>());
        GameManager.Instance.MainClose = true;
        Destroy(GameObject.Find("ChracterObj"));
        Destroy(GameObject.Find("Indi2"));
        Destroy(GameObject.Find("Indi3"));
        Destroy(GameObject.Find("MainItem"));
        Destroy(GameObject.Find("ShoppingBeg"));
        GameManager.Instance.Sand1inst = false;
        Destroy(GameObject.Find("BowlSandvich"));
        // The scale-up starts after a 0.5 s delay and eases past full size before settling.
        GameObject.Find("PopUpFinal1").transform.DOScale(new Vector3(1, 1, 1), 2f).SetEase(Ease.OutBack).SetDelay(0.5f);
        Destroy(Level1.instance.chracter[0], 2);
        // j runs 1 to 4, so this targets Indi1 through Indi4.
        for (int j = 1; j < 5; j++)
        {
            Destroy(GameObject.Find("Indi" + j));
        }
    }
    /// <summary>
    /// OnStart callback for unserved exits: each call adds one to both Chractercount and
    /// UnsatisifyCustomer.
    /// </summary>
    void done()
    {
        GameManager.Instance.ChracInst = true;
        GameManager.Instance.Chractercount = GameManager.Instance.Chractercount + 1;
        GameManager.Instance.UnsatisifyCustomer = GameManager.Instance.UnsatisifyCustomer + 1;
        Debug.Log("Valueofunsatisified" + GameManager.Instance.UnsatisifyCustomer);


    }
    /// <summary>
    /// Runs as a coroutine so a served item can be returned after a delay. Child 0's child 1 is the
    /// first slot marker and child 0's child 0 is the second, and the item's tag is compared with
    /// each marker's tag.
    /// </summary>
    private IEnumerator OnTriggerEnter(Collider col)
    {
        // The first slot is tested first, so if both markers share a tag, only the first slot is
        // ever served.
        if (col.tag == transform.GetChild(0).transform.GetChild(1).gameObject.tag)
        {
            Debug.Log("Match1");
            firstMatch = true;
            elnerex.click();
            // Removing Drag, parking the item at DFT and hiding it takes it out of play until it
            // reappears 0.5 s later.
            Destroy(col.GetComponent<Drag>());
            col.transform.position = GameManager.Instance.DFT;
            col.GetComponent<SpriteRenderer>().enabled = false;
            gameObject.transform.GetChild(0).transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().enabled = false;
            if (GameManager.Instance.MainClose == false)
            {

                // Only whichever match arrives second finds both flags true. For example, if the
                // second slot was served earlier, this first-slot match completes the customer.
                if (firstMatch == true && secondMatch == true)
                {
                    // AddNumber pays 5 coins when the 2 s tween starts, and CompleteMove runs when
                    // it ends, before the 3 s Destroy.
                    gameObject.transform.DOMoveX(8, 2).OnStart(AddNumber).OnComplete(CompleteMove);
                    for (int i = 0; i < 3; i++)
                    {
                        Destroy(gameObject.transform.GetChild(i).gameObject);
                    }
                    Destroy(gameObject.GetComponent<BoxCollider>());
                    GameObject.Find("CoinFinal").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("CoinFinal").GetComponent<Animator>().enabled = true;
                    Destroy(gameObject, 3f);
                    Debug.Log("ConditionTrue");
                    // Reset here so a repeated item can't complete the same customer twice.
                    firstMatch = false;
                    secondMatch = false;
                }
            }

            // The wait applies to every first-slot match, so the item comes back at DFT even when
            // the customer has left.
            yield return new WaitForSeconds(0.5f);
            col.GetComponent<SpriteRenderer>().enabled = true;
            col.gameObject.AddComponent<Drag>();
        }


        else if (col.tag == transform.GetChild(0).transform.GetChild(0).gameObject.tag)
        {
            // The special item is consumed, not returned. It sets mainMatch instead of secondMatch.
            if (col.tag == "TagMain")
            {
                // mainMatch is read only by Update, together with firstMatch.
                mainMatch = true;
                Destroy(col.gameObject);
                elnerex.click();
                gameObject.transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("Indi3").GetComponent<SpriteRenderer>().enabled = false;
            }
            else
            {

                elnerex.click();
                secondMatch = true;
                Debug.Log("Match2");
                Destroy(col.GetComponent<Drag>());
                col.transform.position = GameManager.Instance.DFT;
                col.GetComponent<SpriteRenderer>().enabled = false;
                gameObject.transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
                if (GameManager.Instance.MainClose == false)
                {

                    if (firstMatch == true && secondMatch == true)
                    {
                        gameObject.transform.DOMoveX(8, 2).OnStart(AddNumber).OnComplete(CompleteMove);
                        for (int i = 0; i < 3; i++)
                        {
                            Destroy(gameObject.transform.GetChild(i).gameObject);
                        }
                        Destroy(gameObject.GetComponent<BoxCollider>());
                        GameObject.Find("CoinFinal").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("CoinFinal").GetComponent<Animator>().enabled = true;
                        Destroy(gameObject, 3f);
                        Debug.Log("ConditionTrue");
                        firstMatch = false;
                        secondMatch = false;
                    }
                }

                // Only ordinary second-slot items reach this wait, because a TagMain item is
                // destroyed above and never returned.
                yield return new WaitForSeconds(0.5f);
                col.GetComponent<SpriteRenderer>().enabled = true;
                col.gameObject.AddComponent<Drag>();
            }
        }

    }
    /// <summary>
    /// Final payout of 20 coins, against 5 in AddNumber for an ordinary pair.
    /// </summary>
    void FinalAdd()
    {

        Level1.instance.TotalCoins = Level1.instance.TotalCoins + 20;
        Level1.instance.AddCount();
    }
    void AddNumber()
    {
        Level1.instance.TotalCoins = Level1.instance.TotalCoins + 5;
        Level1.instance.AddCount();
    }
    /// <summary>
    /// The first customer completed this way raises the count to 1 and closes; any later completion
    /// sets ChracInst instead.
    /// </summary>
    void CompleteMove()
    {
        GameManager.Instance.Chractercount++;
        if (GameManager.Instance.Chractercount == 1)
        {
            GameManager.Instance.MainClose = true;
        }
        else
            GameManager.Instance.ChracInst = true;

    }
    // Update is called once per frame
    void Update()
    {
        // Polled every frame. Clearing firstMatch and mainMatch straight away makes the block run
        // once per pair.
        if (firstMatch == true && mainMatch == true)
        {
            GameManager.Instance.MainClose = true;
            firstMatch = false;
            mainMatch = false;
            GameObject.Find("PopUpFinal").transform.DOScale(new Vector3(1, 1, 1), 2f).SetEase(Ease.OutBack).SetDelay(0.5f);
            // With Chractercount 0, two popup entries are shown; otherwise three. The 0-second
            // DOScale applies at once.
            if (GameManager.Instance.Chractercount == 0)
            {

                for (int i = 0; i < 2; i++)
                {
                    GameObject.Find("PopUpFinal").transform.GetChild(i).gameObject.transform.GetChild(0).gameObject.transform.DOScale(new Vector2(1, 1), .0f);

                }
            }
            else
            {
                for (int i = 0; i < 3; i++)
                {
                    GameObject.Find("PopUpFinal").transform.GetChild(i).gameObject.transform.GetChild(0).gameObject.transform.DOScale(new Vector2(1, 1), .0f);
                }
            }

            // FinalAdd pays out when the 2 s exit tween starts.
            gameObject.transform.DOMoveX(8, 2).OnStart(FinalAdd);





            for (int i = 0; i < 3; i++)
            {
                Destroy(gameObject.transform.GetChild(i).gameObject);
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

        // Fires once, the first frame Chractercount is exactly 1, forcing MainClose true.
        if (checkOtherChracter == false && GameManager.Instance.Chractercount == 1)
        {
            GameManager.Instance.MainClose = true;
            checkOtherChracter = true;
            Debug.Log("" + GameManager.Instance.Chractercount);
        }

    }
}
