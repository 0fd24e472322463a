/*
 * Runs one customer in a serving scene. Items dropped on its trigger are matched by tag against
 * two indicator children under child 0, and each delivery sets a flag. When both side flags are
 * set while GameManager.MainClose is false, the customer tweens to x = 8, pays 5 coins through
 * Level3 and is destroyed. When the main item and the first side item are both in, Update shows
 * the final popup with stars and pays 20. BarDel and MainDel are public exits that count a
 * customer as unsatisfied through done(), and GameManager.Chractercount is the shared count that
 * closes the level at 5.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using ralsanix;
/// <summary>
/// Customer that needs two side items (child 0's children 1 and 0) before it leaves paid, or takes
/// the main item to end the level; firstMatch, secondMatch and mainMatch record which of them have
/// been delivered.
/// </summary>
public class ChractersCRIPT5 : MonoBehaviour
{
    bool firstMatch, secondMatch,mainMatch;
    bool MainClose;
    int chracterCount;
    /// <summary>
    /// Latches true once Update has seen Chractercount reach 5, so that check and its log run a
    /// single time.
    /// </summary>
    bool checkOtherChracter;
    /// <summary>
    /// The side flags start cleared; mainMatch relies on the bool default of false.
    /// </summary>
    void Start()
    {
        firstMatch = false;
        secondMatch = false;
    }
   
    /// <summary>
    /// Sends this customer away unserved. It slides to x = 8 over 3 seconds, and done() runs as the
    /// tween starts, so it counts as handled and unsatisfied. Removing its children and collider
    /// stops further deliveries, and the object goes 2 seconds later.
    /// </summary>
    public void BarDel()
    {
        Debug.Log("Bardel");
        chracterCount++;
        this.gameObject.transform.DOMoveX(8, 3).OnStart(() => done());
        // Needs at least three children; GetChild throws for an index past the last child.
        for (int i = 0; i < 3; i++)
        {
            Destroy(this.gameObject.transform.GetChild(i).gameObject);
        }
        Destroy(this.gameObject.GetComponent<BoxCollider>());
        Destroy(this.gameObject, 2f);
    }

    /// <summary>
    /// Ends the level without the main delivery. It acts on Level3.instance.chracter[0], not on
    /// this object, and sends it off through done() so it counts as unsatisfied. It sets MainClose
    /// so no later pair pays, clears the named scene objects and scales PopUpFinal1 in with an
    /// elastic ease after 0.5 seconds.
    /// </summary>
    public void MainDel()
    {
        
        Level3.instance.chracter[0].transform.DOMoveX(8, 3).OnStart(() => done());       
        Destroy(Level3.instance.chracter[0].GetComponent<BoxCollider>());
        GameManager.Instance.MainClose = true;
        Destroy(GameObject.Find("Indi2"));
        Destroy(GameObject.Find("Indi3"));
        Destroy(GameObject.Find("MainItem"));
        Destroy(GameObject.Find("ShoppingBeg"));
        Destroy(GameObject.Find("ChracterObj"));       
        GameManager.Instance.Sand1inst = false;
        Destroy(GameObject.Find("BowlSandvich"));
        GameObject.Find("PopUpFinal1").transform.DOScale(new Vector3(1, 1, 1), 2).SetEase(Ease.OutElastic).SetDelay(0.5f);
        Destroy(Level3.instance.chracter[0] ,2);
        // Removes Indi1 through Indi4, with i running from 1 to 4. Indi2 and Indi3 were passed to
        // Destroy above, but Find still returns them because Destroy waits until the end of the
        // frame.
        for (int i=1;i<5;i++)
        {
          Destroy(GameObject.Find("Indi"+i));

        }
    }
    /// <summary>
    /// Tween start callback for an unserved exit. It sets ChracInst and adds one to both
    /// Chractercount and UnsatisifyCustomer; Update later reads UnsatisifyCustomer to withhold the
    /// third star.
    /// </summary>
    void done()
    {
        GameManager.Instance.ChracInst = true;
        GameManager.Instance.Chractercount++;
        GameManager.Instance.UnsatisifyCustomer++;
        Debug.Log("Valueofunsatisified" + GameManager.Instance.UnsatisifyCustomer);
    }
    /// <summary>
    /// Unity runs this as a coroutine, so the half-second pause below does not hold up the frame.
    /// Child 0's child 1 carries the first side item's tag; child 0's child 0 carries either the
    /// second side item's tag or TagMain. A tag that matches neither child is ignored.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {

        if (col.tag == this.transform.GetChild(0).transform.GetChild(1).gameObject.tag)
        {
            Debug.Log("Match1");
            firstMatch = true;
            elnerex.click();
            // Dragging is off while the item is reset; Drag is added back after the pause, so the
            // same item can be delivered again.
            Destroy(col.GetComponent<Drag>());
            if (!GameManager.Instance.MainClose)
            {
                // Only the delivery that completes the pair pays; firstMatch and secondMatch are
                // reset so a later pair starts from none.
                if (firstMatch && secondMatch)
                {
                    // AddNumber pays 5 coins as the tween starts, and CompleteMove counts the
                    // customer when it ends 2 seconds later, before the 3-second Destroy removes
                    // the object.
                    this.gameObject.transform.DOMoveX(8, 2).OnComplete(() => CompleteMove()).OnStart(() => AddNumber());
                    for (int i = 0; i < 3; i++)
                    {
                        Destroy(this.gameObject.transform.GetChild(i).gameObject);
                    }
                    Destroy(this.gameObject.GetComponent<BoxCollider>());
                    Destroy(this.gameObject, 3f);                   
                    GameObject.Find("CoinFinal").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("CoinFinal").GetComponent< Animator >().enabled = true;
                    Debug.Log("ConditionTrue");
                    firstMatch = false;
                    secondMatch = false;
                }
            }
            // These steps run even right after a payout, because the children destroyed above stay
            // reachable until the frame ends. The item snaps back to GameManager.Instance.DFT
            // hidden, and its indicator stays hidden.
            col.transform.position = GameManager.Instance.DFT;
            col.GetComponent<SpriteRenderer>().enabled = false;
            this.gameObject.transform.GetChild(0).transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().enabled = false;
            // After 0.5 seconds the item shows again at DFT and can be dragged.
            yield return new WaitForSeconds(.5f);
            col.GetComponent<SpriteRenderer>().enabled = true;
            col.gameObject.AddComponent<Drag>();
            }
        else if(col.tag== this.transform.GetChild(0).transform.GetChild(0).gameObject.tag)
        {
            // TagMain is the main item: it is destroyed, not returned, and sets mainMatch so
            // Update can end the level once firstMatch is also set.
            if(col.tag== "TagMain")
            {mainMatch = true;
               
                Destroy(col.gameObject);
                elnerex.click();
                this.gameObject.transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("Indi3").GetComponent<SpriteRenderer>().enabled = false;
            
           
                
            }
            else
            {
                // Mirrors the first branch with the roles swapped, so the pair pays on whichever
                // side item arrives last.
                secondMatch = true;
                elnerex.click();
                Debug.Log("Match2");
                Destroy(col.GetComponent<Drag>());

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
                        Destroy(this.gameObject, 3f);
                        GameObject.Find("CoinFinal").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("CoinFinal").GetComponent<Animator>().enabled = true;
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
    /// Pays the 20-coin bonus as Update sends the customer off; AddCount follows each coin change.
    /// </summary>
    void FinalAdd()
    {
        Level3.instance.TotalCoins += 20;
        Level3.instance.AddCount();
       
    }
    /// <summary>
    /// Pays 5 coins for a completed side pair.
    /// </summary>
    void AddNumber()
    {
        Level3.instance.TotalCoins += 5;
        Level3.instance.AddCount();
       
    }
    /// <summary>
    /// Counts a paid customer once its exit tween ends. For example, with 4 already counted this
    /// makes 5 and sets MainClose, so later pairs stop paying; below 5 it sets ChracInst instead.
    /// </summary>
    void CompleteMove()
    {
        GameManager.Instance.Chractercount++;
        if(GameManager.Instance.Chractercount== 5)
        {
            GameManager.Instance.MainClose = true;
        }
        else
        {
           
            GameManager.Instance.ChracInst = true;
        }
    }
    /// <summary>
    /// Polled every frame. The ending block does not test MainClose, so it still runs after the
    /// count has closed the level.
    /// </summary>
    void Update()
    {
        
        // The main item ends the level only after the first side item (firstMatch) has also
        // arrived; both flags are cleared so this block runs once.
        if (firstMatch & mainMatch)
        {
           
            firstMatch = false;
            mainMatch = false;
           GameManager.Instance.MainClose = true;
            GameObject.Find("PopUpFinal").transform.DOScale(new Vector3(1, 1, 1), 2).SetEase(Ease.OutElastic).SetDelay(0.5f);
            // A customer sent away unserved costs the third star.
            if (GameManager.Instance.UnsatisifyCustomer > 0)
            {
                // DOScale with duration 0 sets each star's scale at once. For example, with
                // UnsatisifyCustomer at 1, the stars under PopUpFinal's children 0 and 1 show;
                // with 0, those under children 0 to 2 show.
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
                // The exit tween has no OnComplete, so this ending pays 20 but leaves
                // Chractercount unchanged.
                this.gameObject.transform.DOMoveX(8, 2).OnStart(() => FinalAdd());

            for (int i = 0; i < 3; i++)
            {
                Destroy(this.gameObject.transform.GetChild(i).gameObject);
            }
            Destroy(this.gameObject.GetComponent<BoxCollider>());
            Destroy(this.gameObject, 2f);
            // Scene objects are cleared by name, and BowlSandvich lingers for 2 seconds.
            Destroy(GameObject.Find("RandomItems"));
            Destroy(GameObject.Find("ChracterObj"));
            GameManager.Instance.Sand1inst = false;
            Destroy(this.gameObject.transform.GetChild(1).gameObject);
            Destroy(this.gameObject.transform.GetChild(2).gameObject);
            Destroy(GameObject.Find("BowlSandvich"),2);
            elnerex.particles_3();        
            
        }
        // Chractercount rises in both done() and CompleteMove, so paid and unserved customers both
        // count. For example, 3 paid plus 2 sent away reach 5 and close the level.
        if(!checkOtherChracter)
        {
            if(GameManager.Instance.Chractercount== 5)
            {
                GameManager.Instance.MainClose = true;
                checkOtherChracter = true;
                Debug.Log("" + GameManager.Instance.Chractercount);
            }
        }        
    }
}
