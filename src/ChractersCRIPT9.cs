/*
 * Runs one customer at a counter. The customer's first child holds two order slots, and
 * OnTriggerEnter compares each dropped item's tag with them. A regular customer is served once
 * both slots match: it slides off to x = 8, pays 5 coins, and adds to
 * GameManager.Instance.Chractercount. A customer whose second slot is tagged "TagMain" is finished
 * in Update instead, which pays 20 coins, shows the PopUpFinal stars and clears the scene. BarDel
 * and MainDel send a customer away unserved. Once GameManager.Instance.MainClose is set, regular
 * customers are no longer sent off, and 9 counted customers sets it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class ChractersCRIPT9 : MonoBehaviour
{


    /// <summary>
    /// Set when a dropped item matches the second child of the order holder (child 0, child 1). It
    /// is cleared only after the customer is sent off, or in Update when the main order completes.
    /// </summary>
    private bool firstMatch;
    private bool secondMatch;
    /// <summary>
    /// Set only when a "TagMain" item fills the other slot. Update reads it together with
    /// firstMatch to finish the main order.
    /// </summary>
    private bool mainMatch;
    private bool MainClose;
    /// <summary>
    /// Only BarDel increments this, and nothing in this class reads it.
    /// </summary>
    private int chracterCount;
    /// <summary>
    /// One-shot latch, so Update handles the 9-customer check only once per component.
    /// </summary>
    private bool checkOtherChracter;
    // Start is called before the first frame update
    void Start()
    {
        // mainMatch and checkOtherChracter keep the default false of bool fields.
        firstMatch = false;
        secondMatch = false;
    }
    public void BarDel()
    {
        Debug.Log("Bardel");
        chracterCount++;
        // done runs when the tween starts, not when it ends. The leaving customer therefore adds
        // to both GameManager.Instance.Chractercount and UnsatisifyCustomer at once.
        this.gameObject.transform.DOMoveX(8f, 3f).OnStart(done);
        // Removes children 0 to 2, so the customer needs at least three children or GetChild
        // throws.
        for (int a = 0; a < 3; a++)
        {
            Destroy(this.gameObject.transform.GetChild(a).gameObject);
        }
        // Without the BoxCollider, items can no longer reach OnTriggerEnter on this customer.
        Destroy(this.gameObject.GetComponent<BoxCollider>());
        Destroy(this.gameObject, 2f);
    }
    /// <summary>
    /// Acts on Level2.instance.chracter[0] rather than on this object, apart from removing this
    /// object's BoxCollider. It closes the level through the PopUpFinal1 popup.
    /// </summary>
    public void MainDel()
    {
        Debug.Log("Main Del");
        Level2.instance.chracter[0].transform.DOMoveX(8f, 3f).OnStart(done);
        for (int a = 0; a < 1; a++)
        {
            Destroy(Level2.instance.chracter[0].transform.GetChild(a).gameObject);
        }
        // MainClose stops OnTriggerEnter from sending any further customers off.
        GameManager.Instance.MainClose = true;
        // Looks up Indi1 to Indi4 by name. GameObject.Find returns only the first active object
        // with that name.
        for (int j = 1; j < 5; j++)
        {
            Destroy(GameObject.Find("Indi" + j));
        }
        Destroy(GameObject.Find("Indi2"));
        Destroy(GameObject.Find("Indi3"));
        Destroy(GameObject.Find("MainItem"));
        Destroy(GameObject.Find("ShoppingBeg"));
        Destroy(GameObject.Find("ChracterObj"));
        // Clears the flag that the bin scripts set when a SandBlack item is thrown away.
        GameManager.Instance.Sand1inst = false;
        Destroy(GameObject.Find("BowlSandvich"));
        Destroy(this.gameObject.GetComponent<BoxCollider>());
        // Grows the popup to full size with a bouncing ease over 2 seconds, starting 0.5 seconds
        // late.
        GameObject.Find("PopUpFinal1").transform.DOScale(new Vector3(1f, 1f, 1f), 2f).SetEase(Ease.OutBounce).SetDelay(.5f);
        Destroy(Level2.instance.chracter[0], 2f);
    }
    /// <summary>
    /// Tween callback for BarDel and MainDel, counting the customer as handled but unsatisfied.
    /// </summary>
    void done()
    {
        GameManager.Instance.Chractercount += 1;
        GameManager.Instance.UnsatisifyCustomer += 1;
        Debug.Log("Valueofunsatisified" + GameManager.Instance.UnsatisifyCustomer);
    }
    /// <summary>
    /// Returning IEnumerator lets Unity run this trigger message as a coroutine, which allows the
    /// 0.5-second wait below. If both slots carry the same tag, only this first branch is taken.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        if (col.tag == this.transform.GetChild(0).transform.GetChild(1).gameObject.tag)
        {
            Debug.Log("Match1");
            firstMatch = true;
            ralsanix.elnerex.click();
            // When MainClose is true, the match flag is still recorded, but the customer stays in
            // place.
            if (GameManager.Instance.MainClose == false)
            {
                // secondMatch may have been set by an earlier drop, so the order can be filled in
                // either sequence.
                if (firstMatch == true && secondMatch == true)
                {
                    // AddNumber pays when the slide starts, and CompleteMove counts the customer
                    // when the 2-second slide ends.
                    this.gameObject.transform.DOMoveX(8f, 2f).OnStart(AddNumber).OnComplete(CompleteMove);
                    for (int a = 0; a < 3; a++)
                    {
                        Destroy(this.gameObject.transform.GetChild(a).gameObject);
                    }
                    Destroy(this.gameObject.GetComponent<BoxCollider>());
                    Destroy(this.gameObject, 3f);
                    GameObject.Find("CoinFinal").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("CoinFinal").GetComponent<Animator>().enabled = true;
                    Debug.Log("ConditionTrue");

                    // Resetting here keeps a later trigger, before the deferred destroy, from
                    // serving this customer again.
                    firstMatch = false;
                    secondMatch = false;
                }

            }
            // The item returns to GameManager.Instance.DFT and is hidden. The order slot's sprite
            // is hidden to show it is filled. After 0.5 seconds the item reappears with a new
            // Drag, so it can be reused.
            Destroy(col.GetComponent<Drag>());
            col.transform.position = GameManager.Instance.DFT;
            col.GetComponent<SpriteRenderer>().enabled = false;
            this.gameObject.transform.GetChild(0).transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForSeconds(0.5f);
            col.GetComponent<SpriteRenderer>().enabled = true;
            col.gameObject.AddComponent<Drag>();
        }
        else if (col.tag == this.transform.GetChild(0).transform.GetChild(0).gameObject.tag)
        {
            Debug.Log("Match2");
            // The main item is consumed rather than returned. Update finishes the order once
            // firstMatch is also true.
            if (col.tag == "TagMain")
            {
                mainMatch = true;
                Destroy(col.gameObject);
                ralsanix.elnerex.click();
                this.gameObject.transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("Indi3").GetComponent<SpriteRenderer>().enabled = false;
            }
            else
            {
                // Same handling as the first slot, mirrored for child 0.
                secondMatch = true;
                ralsanix.elnerex.click();
                if (GameManager.Instance.MainClose == false)
                {
                    if (firstMatch == true && secondMatch == true)
                    {
                        this.gameObject.transform.DOMoveX(8f, 2f).OnStart(AddNumber).OnComplete(CompleteMove);
                        for (int a = 0; a < 3; a++)
                        {
                            Destroy(this.gameObject.transform.GetChild(a).gameObject);
                        }
                        Destroy(this.gameObject.GetComponent<BoxCollider>());
                        Destroy(this.gameObject, 3f);
                        GameObject.Find("CoinFinal").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("CoinFinal").GetComponent<Animator>().enabled = true;
                        Debug.Log("ConditionTrue");
                        firstMatch = false;
                        secondMatch = false;
                    }
                }
                Destroy(col.GetComponent<Drag>());
                col.transform.position = GameManager.Instance.DFT;
                col.GetComponent<SpriteRenderer>().enabled = false;
                this.gameObject.transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
                yield return new WaitForSeconds(0.5f);
                col.GetComponent<SpriteRenderer>().enabled = true;
                col.gameObject.AddComponent<Drag>();
            }
        }
    }
    /// <summary>
    /// Pays 20 coins into Level2 for the main delivery.
    /// </summary>
    void FinalAdd()
    {
        Level2.instance.TotalCoins += 20;
        Level2.instance.AddCount();
    }
    /// <summary>
    /// Regular customers pay 5 coins, while FinalAdd pays 20.
    /// </summary>
    void AddNumber()
    {
        Level2.instance.TotalCoins += 5;
        Level2.instance.AddCount();
    }
    /// <summary>
    /// Example: Chractercount 8 becomes 9 and closes the level. At 7 it becomes 8, and ChracInst is
    /// set instead.
    /// </summary>
    void CompleteMove()
    {
        GameManager.Instance.Chractercount = GameManager.Instance.Chractercount + 1;
        Debug.Log("StisifiedCustomer" + GameManager.Instance.Chractercount);
        if (GameManager.Instance.Chractercount == 9)
        {
            GameManager.Instance.MainClose = true;
        }
        else
        {
            GameManager.Instance.ChracInst = true;
        }
    }
    /// <summary>
    /// Polls for the end of the main order and for the 9-customer limit.
    /// </summary>
    void Update()
    {
        // Both operands are bool, so the single & gives the same result as &&, only without
        // short-circuiting.
        if (firstMatch == true & mainMatch == true)
        {
            firstMatch = false;
            mainMatch = false;
            GameManager.Instance.MainClose = true;
            GameObject.Find("PopUpFinal").transform.DOScale(new Vector3(1f, 1f, 1f), 2f).SetEase(Ease.OutBounce).SetDelay(.5f);

            Destroy(this.gameObject.transform.GetChild(1).gameObject);
            Destroy(this.gameObject.transform.GetChild(2).gameObject);

            // A customer sent away unserved costs the third star.
            if (GameManager.Instance.UnsatisifyCustomer > 0)
            {
                // Instantly scales the star under each of children 0 and 1 of PopUpFinal. Example:
                // UnsatisifyCustomer 1 gives two stars, and 0 gives three.
                for (int a = 0; a < 2; a++)
                {
                    GameObject.Find("PopUpFinal").transform.GetChild(a).gameObject.transform.GetChild(0).gameObject.transform.DOScale(new Vector2(1f, 1f), 0f);
                }
            }
            else
            {
                for (int a = 0; a < 3; a++)
                {
                    GameObject.Find("PopUpFinal").transform.GetChild(a).gameObject.transform.GetChild(0).gameObject.transform.DOScale(new Vector2(1f, 1f), 0f);
                }
            }
            // FinalAdd pays the 20 coins as the slide begins.
            this.gameObject.transform.DOMoveX(8f, 2f).OnStart(FinalAdd);
            for (int a = 0; a < 3; a++)
            {
                Destroy(this.gameObject.transform.GetChild(a).gameObject);
            }
            Destroy(this.gameObject.GetComponent<BoxCollider>());
            GameObject.Find("CoinFinal").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("CoinFinal").GetComponent<Animator>().enabled = true;
            Destroy(this.gameObject, 2f);

            // Removes the remaining order objects and clears the sandwich flag, so nothing else is
            // spawned or served.
            Destroy(GameObject.Find("RandomItems"));
            Destroy(GameObject.Find("ChracterObj"));

            GameManager.Instance.Sand1inst = false;
            Destroy(GameObject.Find("BowlSandvich"), 2f);

            ralsanix.elnerex.particles_3();


        }

        // Example: a BarDel that lifts the count to 9 is caught here, because CompleteMove's own
        // check is skipped on that path.
        if (checkOtherChracter == false && GameManager.Instance.Chractercount == 9)
        {
            GameManager.Instance.MainClose = true;
            checkOtherChracter = true;
            Debug.Log("" + GameManager.Instance.Chractercount);
        }
    }
}
