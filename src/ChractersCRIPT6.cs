/*
 * Handles one customer in a Level2 scene. Items dropped on its trigger are compared by tag with
 * two indicator children under child 0. A completed side pair tweens the customer off for 5 coins
 * while GameManager.MainClose is false, and the main item plus the first side item make Update end
 * the level with stars, a 20-coin bonus and the CoinFinal animation. BarDel and MainDel send
 * customers off unserved through done(). GameManager.Chractercount, raised for paid and unserved
 * customers alike, closes the level when it reaches 6.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using ralsanix;

/// <summary>
/// One customer component. Its three booleans record deliveries, and a payout or the level ending
/// clears them once they are used.
/// </summary>
public class ChractersCRIPT6 : MonoBehaviour
{
    bool firstMatch, secondMatch,mainMatch;
    bool MainClose;
    int chracterCount;
    /// <summary>
    /// Set once Update has seen Chractercount reach 6, so that check fires a single time.
    /// </summary>
    bool checkOtherChracter;
    void Start()
    {
        firstMatch = false;
        secondMatch = false;
    }
   
    /// <summary>
    /// Unserved exit: the 3-second slide to x = 8 starts done(), and the collider and first three
    /// children go at once so nothing more can be delivered. The object is destroyed after 2
    /// seconds.
    /// </summary>
    public void BarDel()
    {
        Debug.Log("Bardel");
        chracterCount++;
        this.gameObject.transform.DOMoveX(8, 3).OnStart(() => done());
        for (int i = 0; i < 3; i++)
        {
            Destroy(this.gameObject.transform.GetChild(i).gameObject);
        }
        Destroy(this.gameObject.GetComponent<BoxCollider>());
        Destroy(this.gameObject, 2f);
    }

    /// <summary>
    /// Closes the level through Level2.instance.chracter[0], not this object. That customer leaves
    /// counted as unsatisfied, MainClose blocks further pair payouts, and PopUpFinal1 scales in
    /// elastically after 0.5 seconds.
    /// </summary>
    public void MainDel()
    {
        
        Level2.instance.chracter[0].transform.DOMoveX(8, 3).OnStart(() => done());       
        Destroy(Level2.instance.chracter[0].GetComponent<BoxCollider>());
        GameManager.Instance.MainClose = true;
        Destroy(GameObject.Find("Indi2"));
        Destroy(GameObject.Find("Indi3"));
        Destroy(GameObject.Find("MainItem"));
        Destroy(GameObject.Find("ShoppingBeg"));
        Destroy(GameObject.Find("ChracterObj"));       
        GameManager.Instance.Sand1inst = false;
        Destroy(GameObject.Find("BowlSandvich"));
        GameObject.Find("PopUpFinal1").transform.DOScale(new Vector3(1, 1, 1), 2).SetEase(Ease.OutElastic).SetDelay(0.5f);
        Destroy(Level2.instance.chracter[0] ,2);
        // Loops i from 1 to 4, clearing Indi1 to Indi4 by name. Find still returns Indi2 and Indi3
        // because Destroy takes effect only at the end of the frame.
        for (int i=1;i<5;i++)
        {
          Destroy(GameObject.Find("Indi"+i));

        }
    }
    /// <summary>
    /// Runs when an unserved exit tween starts. UnsatisifyCustomer goes up here, and a value above
    /// 0 caps the final popup at two stars.
    /// </summary>
    void done()
    {
        GameManager.Instance.ChracInst = true;
        GameManager.Instance.Chractercount++;
        GameManager.Instance.UnsatisifyCustomer++;
        Debug.Log("Valueofunsatisified" + GameManager.Instance.UnsatisifyCustomer);
    }
    /// <summary>
    /// Runs as a coroutine so the 0.5-second wait stays local to this delivery. Child 0's child 1
    /// holds the first side item's tag, and child 0's child 0 holds the second side item's or
    /// TagMain. Items that match neither are left alone.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {

        if (col.tag == this.transform.GetChild(0).transform.GetChild(1).gameObject.tag)
        {
            Debug.Log("Match1");
            firstMatch = true;
            elnerex.click();
            // Drag is taken off during the reset and added back after the wait, so the item
            // returns to play.
            Destroy(col.GetComponent<Drag>());
            if (!GameManager.Instance.MainClose)
            {
                if (firstMatch && secondMatch)
                {
                    // Payout order: AddNumber adds 5 coins when the tween starts, CompleteMove
                    // counts the customer when it finishes after 2 seconds, and the object is
                    // destroyed at 3 seconds.
                    this.gameObject.transform.DOMoveX(8, 2).OnComplete(() => CompleteMove()).OnStart(() => AddNumber());
                    for (int i = 0; i < 3; i++)
                    {
                        Destroy(this.gameObject.transform.GetChild(i).gameObject);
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
            // Still valid after a payout in the same frame, because destroyed children remain
            // until the frame ends. The item jumps back to GameManager.Instance.DFT while hidden.
            col.transform.position = GameManager.Instance.DFT;
            col.GetComponent<SpriteRenderer>().enabled = false;
            this.gameObject.transform.GetChild(0).transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().enabled = false;
            yield return new WaitForSeconds(.5f);
            col.GetComponent<SpriteRenderer>().enabled = true;
            col.gameObject.AddComponent<Drag>();
            }
        else if(col.tag== this.transform.GetChild(0).transform.GetChild(0).gameObject.tag)
        {
            // Main item: the customer does not leave here; Update ends the level when firstMatch
            // and mainMatch are both set.
            if(col.tag== "TagMain")
            {mainMatch = true;
               
                Destroy(col.gameObject);
                elnerex.click();
                this.gameObject.transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("Indi3").GetComponent<SpriteRenderer>().enabled = false;
            
           
                
            }
            else
            {
                // Same steps as the first branch with child index 0, so whichever side item
                // arrives second completes the pair.
                secondMatch = true;
                elnerex.click();
                Debug.Log("Match2");
                Destroy(col.GetComponent<Drag>());

                // Reaching a full firstMatch and secondMatch pair from this branch pays the same 5
                // coins as the first branch.
                if (!GameManager.Instance.MainClose)
                {
                    if (firstMatch && secondMatch)
                    {
                        this.gameObject.transform.DOMoveX(8, 2).OnComplete(() => CompleteMove()).OnStart(() => AddNumber());
                        for (int i = 0; i < 3; i++)
                        {
                            Destroy(this.gameObject.transform.GetChild(i).gameObject);
                        }
                        Destroy(this.gameObject.GetComponent<BoxCollider>());
                        GameObject.Find("CoinFinal").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("CoinFinal").GetComponent<Animator>().enabled = true;
                        Destroy(this.gameObject, 3f);
                        Debug.Log("ConditionTrue");
                        firstMatch = false;
                        secondMatch = false;
                    }
                }
                col.transform.position = GameManager.Instance.DFT;
                col.GetComponent<SpriteRenderer>().enabled = false;
                this.gameObject.transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
                yield return new WaitForSeconds(.5f);
                col.GetComponent<SpriteRenderer>().enabled = true;
                col.gameObject.AddComponent<Drag>();
                
            }
        }    

    }
    /// <summary>
    /// The final bonus of 20 goes to Level2's coin total, as the 5 coin payment in AddNumber does.
    /// </summary>
    void FinalAdd()
    {
        Level2.instance.TotalCoins += 20;
        Level2.instance.AddCount();
       
    }
    /// <summary>
    /// Pays 5 coins into Level2 for a completed side pair, then refreshes through AddCount.
    /// </summary>
    void AddNumber()
    {
        Level2.instance.TotalCoins += 5;
        Level2.instance.AddCount();
       
    }
    /// <summary>
    /// Called when a paid customer's tween ends. For example, 5 counted becomes 6 and sets
    /// MainClose; a smaller count logs it and sets ChracInst.
    /// </summary>
    void CompleteMove()
    {
        GameManager.Instance.Chractercount++;
        if(GameManager.Instance.Chractercount== 6)
        {
            GameManager.Instance.MainClose = true;
        }
        else
        {
            Debug.Log("StisifiedCustomer" + GameManager.Instance.Chractercount);
            GameManager.Instance.ChracInst = true;
        }
    }
    /// <summary>
    /// The ending block below ignores MainClose, so delivering the main item still finishes the
    /// level after the count has closed it.
    /// </summary>
    void Update()
    {
        
        // Ends the level once the first side item and the main item have both been delivered;
        // clearing firstMatch and mainMatch stops a repeat.
        if (firstMatch & mainMatch)
        {
           
            firstMatch = false;
            mainMatch = false;
           GameManager.Instance.MainClose = true;
            GameObject.Find("PopUpFinal").transform.DOScale(new Vector3(1, 1, 1), 2).SetEase(Ease.OutElastic).SetDelay(0.5f);
            // A customer sent away unserved costs the third star.
            if (GameManager.Instance.UnsatisifyCustomer > 0)
            {
                // Instant DOScale with duration 0. For example, with 2 unsatisfied customers only
                // the stars under children 0 and 1 of PopUpFinal are scaled to 1; with none,
                // children 0 to 2.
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
            
            // With no OnComplete, this final exit adds the 20-coin bonus but leaves Chractercount
            // untouched.
            this.gameObject.transform.DOMoveX(8, 2).OnStart(() => FinalAdd());

            for (int i = 0; i < 3; i++)
            {
                Destroy(this.gameObject.transform.GetChild(i).gameObject);
            }
            Destroy(this.gameObject.GetComponent<BoxCollider>());
            // Unlike a pair payout, the coin animation is enabled here before the 2-second
            // destroy.
            GameObject.Find("CoinFinal").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("CoinFinal").GetComponent<Animator>().enabled = true;
            Destroy(this.gameObject, 2f);
            Destroy(GameObject.Find("RandomItems"));
            Destroy(GameObject.Find("ChracterObj"));
            GameManager.Instance.Sand1inst = false;
            Destroy(GameObject.Find("BowlSandvich"),2);
            Destroy(this.gameObject.transform.GetChild(1).gameObject);
            Destroy(this.gameObject.transform.GetChild(2).gameObject);
            elnerex.particles_3();        
            
        }
        // Both exits feed Chractercount. For example, 4 paid plus 2 sent away reach 6 and close
        // the level.
        if(!checkOtherChracter)
        {
            if(GameManager.Instance.Chractercount== 6)
            {
                GameManager.Instance.MainClose = true;
                checkOtherChracter = true;
                Debug.Log("" + GameManager.Instance.Chractercount);
            }
        }        
    }
}
