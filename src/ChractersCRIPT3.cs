/*
 * Runs one customer on the Level3 stage who takes dragged items through trigger collisions and
 * pays coins when served. OnTriggerEnter compares each incoming tag with the tags of two children
 * under child 0. A side item sets firstMatch or secondMatch, is hidden, parked at
 * GameManager.Instance.DFT and made draggable again after half a second; a TagMain item is
 * consumed and sets mainMatch. When both side flags are set, the customer slides to x = 8:
 * AddNumber pays at tween start and CompleteMove counts the customer. Update handles firstMatch
 * plus mainMatch with the final popup and FinalAdd. BarDel and MainDel send a customer off through
 * done, which counts it as unsatisfied.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using ralsanix;
/// <summary>
/// Customer on a level that wants two side items and a main dish. Flag firstMatch marks the item
/// matching child 0/1 and secondMatch the item matching child 0/0; mainMatch marks the main dish.
/// firstMatch and secondMatch together serve the customer; firstMatch and mainMatch together end
/// the round from Update.
/// </summary>
public class ChractersCRIPT3 : MonoBehaviour
{
    bool firstMatch;
    bool secondMatch;
    bool mainMatch;
    bool MainClose;
    int chracterCount;
    /// <summary>
    /// Latch so the Chractercount == 3 check in Update sets MainClose on a single frame, not on
    /// every frame after.
    /// </summary>
    bool checkOtherChracter;
    // Start is called before the first frame update
    void Start()
    {
        firstMatch = false;
        secondMatch = false;
    }
    public void BarDel()
    {
        Debug.Log("Bardel");
        chracterCount++;
        // OnStart runs done as soon as the move begins, so the customer is counted as unsatisfied
        // at once, not when it reaches x = 8.
        transform.gameObject.transform.DOMoveX(8, 3).OnStart(done);
        // Removes children 0 to 2, so the object must have at least three children for GetChild to
        // succeed.
        for (int i = 0; i < 3; i++)
        {
            Destroy(transform.gameObject.transform.GetChild(i).gameObject);
        }
        // Removing the collider stops further trigger events during the 2 second wait before the
        // object itself is destroyed.
        Destroy(transform.gameObject.GetComponent<BoxCollider>());
        Destroy(gameObject, 2f);

    }
    public void MainDel()
    {
        // Acts on Level3.instance.chracter[0], not on this object, so the result is the same
        // whichever customer calls it.
        Level3.instance.chracter[0].transform.DOMoveX(8, 3).OnStart(done);
        Destroy(Level3.instance.chracter[0].GetComponent<BoxCollider>());
        // MainClose stops later firstMatch and secondMatch matches from paying coins or moving
        // another customer.
        GameManager.Instance.MainClose = true;
        // Scene objects are removed by name through GameObject.Find, which only returns active
        // objects.
        Destroy(GameObject.Find("Indi2"));
        Destroy(GameObject.Find("Indi3"));
        Destroy(GameObject.Find("MainItem"));
        Destroy(GameObject.Find("ShoppingBeg"));
        Destroy(GameObject.Find("ChracterObj"));
        GameManager.Instance.Sand1inst = false;
        Destroy(GameObject.Find("BowlSandvich"));
        // PopUpFinal1 grows to full size over 2 seconds after a 0.5 second delay; when the main
        // dish ends the round, Update shows PopUpFinal instead.
        GameObject.Find("PopUpFinal1").transform.DOScale(new Vector3(1, 1, 1), 2.0f).SetEase(Ease.OutBounce).SetDelay(0.5f);
        Destroy(Level3.instance.chracter[0], 2f);
    }

    void done()
    {
        // Runs as the OnStart callback of a leaving tween: it raises ChracInst and adds one to
        // both Chractercount and UnsatisifyCustomer.
        GameManager.Instance.ChracInst = true;
        GameManager.Instance.Chractercount++;
        GameManager.Instance.UnsatisifyCustomer++;
        Debug.Log("Valueofunsatisified" + GameManager.Instance.UnsatisifyCustomer);
    }
    /// <summary>
    /// Unity runs an IEnumerator OnTriggerEnter as a coroutine, which lets each branch wait 0.5
    /// seconds before returning the item. If an item's tag matches child 0/1, it takes this first
    /// branch even when it also matches child 0/0.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        if (col.tag == (this.transform.GetChild(0).transform.GetChild(1)).gameObject.tag)
        {
            Debug.Log("Match1");
            // Set before the MainClose check, so it stays true after the round is closed and can
            // still meet mainMatch in Update.
            firstMatch = true;
            if (!GameManager.Instance.MainClose)
            {
                if (firstMatch && secondMatch)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        Destroy(gameObject.transform.GetChild(i).gameObject);
                    }
                    // The move lasts 2 seconds and the object is destroyed after 3, so OnComplete
                    // reaches CompleteMove before the object goes away.
                    gameObject.transform.DOMoveX(8, 2).OnStart(AddNumber).OnComplete(CompleteMove);
                    Destroy(gameObject.GetComponent<BoxCollider>());
                    Destroy(gameObject, 3f);
                    GameObject.Find("CoinFinal").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("CoinFinal").GetComponent<Animator>().enabled = true;
                    Debug.Log("ConditionTrue");
                    // Reset so the same pair cannot pay twice. firstMatch stays false afterwards,
                    // so a later main dish will not reach the firstMatch and mainMatch check in
                    // Update.
                    firstMatch = false;
                    secondMatch = false;

                }

            }
            elnerex.click();

            // Drag is removed while the item waits at DFT and is added back after 0.5 seconds, so
            // the same item cannot be dragged in between.
            Destroy(col.GetComponent<Drag>());
            col.transform.position = GameManager.Instance.DFT;
            col.GetComponent<SpriteRenderer>().enabled = false;
            (this.transform.GetChild(0).transform.GetChild(1)).gameObject.GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForSeconds(0.5f);
            col.GetComponent<SpriteRenderer>().enabled = true;
            col.gameObject.AddComponent<Drag>();
        }
        else if (col.tag == (this.transform.GetChild(0).transform.GetChild(0)).gameObject.tag)
        {
            // A main dish is consumed, not returned, and sets mainMatch even when MainClose is
            // already set.
            if (col.tag == "TagMain")
            {
                mainMatch = true;
                Destroy(col.gameObject);
                elnerex.click();
                (this.transform.GetChild(0).transform.GetChild(0)).gameObject.GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("Indi3").GetComponent<SpriteRenderer>().enabled = false;

            }
            else
            {
                elnerex.click();
                Debug.Log("Match2");
                if (!GameManager.Instance.MainClose)
                {
                    // Unlike firstMatch, secondMatch is only set while the round is still open.
                    secondMatch = true;
                    if (firstMatch && secondMatch)
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            Destroy(gameObject.transform.GetChild(i).gameObject);
                        }
                        gameObject.transform.DOMoveX(8, 2).OnStart(AddNumber).OnComplete(CompleteMove);
                        Destroy(gameObject.GetComponent<BoxCollider>());
                        Destroy(gameObject, 3f);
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
                (this.transform.GetChild(0).transform.GetChild(0)).gameObject.GetComponent<SpriteRenderer>().enabled = false;
                yield return new WaitForSeconds(0.5f);
                col.GetComponent<SpriteRenderer>().enabled = true;
                col.gameObject.AddComponent<Drag>();
            }
        }

    }
    void FinalAdd()
    {
        Level3.instance.TotalCoins += 20;
        Level3.instance.AddCount();
    }
    void AddNumber()
    {
        // Pays 5 coins per served pair as the exit tween starts; FinalAdd pays 20 when the main
        // dish ends the round.
        Level3.instance.TotalCoins += 5;
        Level3.instance.AddCount();
    }
    void CompleteMove()
    {
        // Example: a Chractercount of 2 becomes 3 and closes the round, while 0 or 1 becomes 1 or
        // 2 and raises ChracInst. done also increments this count, so customers sent off unserved
        // move it toward 3 too.
        GameManager.Instance.Chractercount++;
        if (GameManager.Instance.Chractercount == 3)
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
        // Polled each frame because firstMatch and mainMatch are set in different trigger events.
        // Both are cleared first so the block runs once.
        if (firstMatch == true && mainMatch == true)
        {
            firstMatch = false;
            mainMatch = false;
            GameManager.Instance.MainClose = true;
            GameObject.Find("PopUpFinal").transform.DOScale(new Vector3(1, 1, 1), 2.0f).SetEase(Ease.OutBounce).SetDelay(0.5f);
            // With Chractercount 0, the first child under each of PopUpFinal's children 0 and 1 is
            // shown; otherwise the same is done for children 0 to 2. A zero-duration DOScale sets
            // the scale at once.
            if (GameManager.Instance.Chractercount == 0)
            {
                for (int i = 0; i < 2; i++)
                {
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

            // FinalAdd pays 20 coins as this 2 second exit starts, and the object is destroyed
            // when the 2 seconds are up.
            transform.gameObject.transform.DOMoveX(8, 2).OnStart(FinalAdd);
            for (int i = 0; i < 3; i++)
            {
                Destroy(gameObject.transform.GetChild(i).gameObject);
            }
            Destroy(gameObject.GetComponent<BoxCollider>());
            Destroy(gameObject, 2f);
            Destroy(GameObject.Find("RandomItems"));
            Destroy(GameObject.Find("ChracterObj"));
            GameManager.Instance.Sand1inst = false;
            Destroy(GameObject.Find("BowlSandvich"), 2f);
            Destroy((gameObject.transform.GetChild(1)).gameObject);
            Destroy((gameObject.transform.GetChild(2)).gameObject);
            GameObject.Find("CoinFinal").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("CoinFinal").GetComponent<Animator>().enabled = true;
            elnerex.particles_3();


        }
        // Checked every frame because Chractercount can reach 3 through either CompleteMove or
        // done; the latch limits this to one frame.
        if (checkOtherChracter == false && GameManager.Instance.Chractercount == 3)
        {
            GameManager.Instance.MainClose = true;
            checkOtherChracter = true;
            Debug.Log("" + GameManager.Instance.Chractercount);
        }
    }
}
