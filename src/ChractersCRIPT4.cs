/*
 * Runs a customer on the Level1 stage. It follows the same trigger-and-flag scheme as
 * ChractersCRIPT3, but coins go to Level1.instance and the round closes when Chractercount reaches
 * 4 instead of 3. In each side-item branch, the item is hidden and parked at DFT before the pair
 * test runs, and the pair test is followed by the 0.5 second wait that returns the item. MainDel
 * and the final-dish path in Update also remove the objects named Indi1 to Indi4.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using ralsanix;
public class ChractersCRIPT4 : MonoBehaviour
{
    bool firstMatch;
    bool secondMatch;
    bool mainMatch;
    bool MainClose;
    int chracterCount;
    /// <summary>
    /// Latch so the Chractercount == 4 check in Update sets MainClose on a single frame only.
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
        // OnStart runs done as the move begins, counting the customer as unsatisfied right away.
        transform.gameObject.transform.DOMoveX(8, 3).OnStart(done);
        for (int i = 0; i < 3; i++)
        {
            Destroy(transform.gameObject.transform.GetChild(i).gameObject);
        }
        // Removing the collider first stops new trigger events during the 2 seconds before
        // destruction.
        Destroy(transform.gameObject.GetComponent<BoxCollider>());
        Destroy(gameObject, 2f);

    }
    public void MainDel()
    {
        // Dismisses Level1.instance.chracter[0], not this object, and closes the round through
        // GameManager.Instance.MainClose.
        Level1.instance.chracter[0].transform.DOMoveX(8, 3).OnStart(done);
        Destroy(Level1.instance.chracter[0].GetComponent<BoxCollider>());
        GameManager.Instance.MainClose = true;
        Destroy(GameObject.Find("Indi2"));
        Destroy(GameObject.Find("Indi3"));
        Destroy(GameObject.Find("MainItem"));
        Destroy(GameObject.Find("ShoppingBeg"));
        Destroy(GameObject.Find("BowlSandvich"));
        Destroy(GameObject.Find("ChracterObj"));
        GameManager.Instance.Sand1inst = false;
        Destroy(GameObject.Find("BowlSandvich"));
        GameObject.Find("PopUpFinal1").transform.DOScale(new Vector3(1, 1, 1), 2.0f).SetEase(Ease.OutBounce).SetDelay(0.5f);
        Destroy(Level1.instance.chracter[0], 2f);
        // i runs 1 to 4, giving the names Indi1, Indi2, Indi3 and Indi4.
        for (int i = 1; i < 5; i++)
            Destroy(GameObject.Find("Indi" + i));
    }

    void done()
    {
        // OnStart callback of a leaving tween: it raises ChracInst and adds one to Chractercount
        // and to UnsatisifyCustomer.
        GameManager.Instance.ChracInst = true;
        GameManager.Instance.Chractercount++;
        GameManager.Instance.UnsatisifyCustomer++;
        Debug.Log("Valueofunsatisified" + GameManager.Instance.UnsatisifyCustomer);
    }
    /// <summary>
    /// Unity runs an IEnumerator OnTriggerEnter as a coroutine, which allows the 0.5 second waits
    /// below. An item whose tag matches child 0/1 takes this branch even if it also matches child
    /// 0/0.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        if (col.tag == (this.transform.GetChild(0).transform.GetChild(1)).gameObject.tag)
        {
            Debug.Log("Match1");
            // Set before the MainClose check, so it can still pair with mainMatch in Update after
            // the round closes.
            firstMatch = true;
            elnerex.click();

            Destroy(col.GetComponent<Drag>());
            col.transform.position = GameManager.Instance.DFT;
            col.GetComponent<SpriteRenderer>().enabled = false;
            (this.transform.GetChild(0).transform.GetChild(1)).gameObject.GetComponent<SpriteRenderer>().enabled = false;
            if (!GameManager.Instance.MainClose)
            {
                if (firstMatch && secondMatch)
                {
                    // The move takes 2 seconds and destruction comes at 3, so CompleteMove runs
                    // before the object is removed.
                    gameObject.transform.DOMoveX(8, 2).OnStart(AddNumber).OnComplete(CompleteMove);
                    for (int i = 0; i < 3; i++)
                    {
                        // Destroy is deferred to the end of the frame, so the coroutine's later
                        // steps still run on this frame's objects.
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
            // Whether or not the pair was served, the item reappears at DFT after 0.5 seconds with
            // a new Drag component.
            yield return new WaitForSeconds(0.5f);
            col.GetComponent<SpriteRenderer>().enabled = true;
            col.gameObject.AddComponent<Drag>();
        }
        else if (col.tag == (this.transform.GetChild(0).transform.GetChild(0)).gameObject.tag)
        {
            // A main dish is destroyed instead of returned, and sets mainMatch even when MainClose
            // is set.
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
                // secondMatch is set before the MainClose check here, so it stays true after the
                // round closes, unlike in ChractersCRIPT3.
                secondMatch = true;
                elnerex.click();
                Debug.Log("Match2");
                Destroy(col.GetComponent<Drag>());
                col.transform.position = GameManager.Instance.DFT;
                col.GetComponent<SpriteRenderer>().enabled = false;
                (this.transform.GetChild(0).transform.GetChild(0)).gameObject.GetComponent<SpriteRenderer>().enabled = false;
                if (!GameManager.Instance.MainClose)
                {
                    if (firstMatch && secondMatch)
                    {
                        gameObject.transform.DOMoveX(8, 2).OnStart(AddNumber).OnComplete(CompleteMove);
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
                yield return new WaitForSeconds(0.5f);
                col.GetComponent<SpriteRenderer>().enabled = true;
                col.gameObject.AddComponent<Drag>();
            }
        }

    }
    /// <summary>
    /// Final coins go to Level1, as normal serves do.
    /// </summary>
    void FinalAdd()
    {
        Level1.instance.TotalCoins += 20;
        Level1.instance.AddCount();
    }
    void AddNumber()
    {
        // Pays 5 coins when a pair is served; FinalAdd pays 20 for the main dish.
        Level1.instance.TotalCoins += 5;
        Level1.instance.AddCount();
    }
    void CompleteMove()
    {
        // Example: a Chractercount of 3 becomes 4 and closes the round, while 0 to 2 become 1 to 3
        // and raise ChracInst. done increments the same count.
        GameManager.Instance.Chractercount++;
        if (GameManager.Instance.Chractercount == 4)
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
        if (firstMatch == true && mainMatch == true)
        {
            firstMatch = false;
            mainMatch = false;
            GameManager.Instance.MainClose = true;
            GameObject.Find("PopUpFinal").transform.DOScale(new Vector3(1, 1, 1), 2.0f).SetEase(Ease.OutBounce).SetDelay(0.5f);
            // With Chractercount 0, the first child under each of PopUpFinal's children 0 and 1 is
            // shown; otherwise the same is done for children 0 to 2. A zero-duration DOScale
            // applies at once.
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

            // FinalAdd pays 20 coins as the exit starts; the object is destroyed after 2 seconds.
            transform.gameObject.transform.DOMoveX(8, 2).OnStart(FinalAdd);

            for (int i = 0; i < 3; i++)
            {
                Destroy(gameObject.transform.GetChild(i).gameObject);
            }
            Destroy(gameObject.GetComponent<BoxCollider>());
            for (int i = 1; i < 5; i++)
                Destroy(GameObject.Find("Indi" + i));

            GameObject.Find("CoinFinal").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("CoinFinal").GetComponent<Animator>().enabled = true;
            Destroy(gameObject, 2f);
            Destroy(GameObject.Find("RandomItems"));
            Destroy(GameObject.Find("ChracterObj"));
            GameManager.Instance.Sand1inst = false;
            Destroy((gameObject.transform.GetChild(1)).gameObject);
            Destroy((gameObject.transform.GetChild(2)).gameObject);
            Destroy(GameObject.Find("BowlSandvich"), 2f);
            elnerex.particles_3();

        }
        // Checked every frame because either CompleteMove or done can bring Chractercount to 4;
        // the latch keeps this to a single frame.
        if (checkOtherChracter == false && GameManager.Instance.Chractercount == 4)
        {
            GameManager.Instance.MainClose = true;
            checkOtherChracter = true;
            Debug.Log("" + GameManager.Instance.Chractercount);
        }
    }
}
