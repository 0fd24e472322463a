/*
 * Drives one customer in the Level2 scene. Items dragged onto its trigger are matched against the
 * tags of the two order icons under its first child, hidden at GameManager.Instance.DFT for half a
 * second and then made draggable again. Two matching items serve the customer: it pays 5 coins
 * through Level2 and advances the shared Chractercount when its slide-out ends, and the level
 * closes once that count reaches 2. The main item plus item 1 sets off the final serve in Update,
 * which pays 20 coins and shows PopUpFinal. BarDel, MainDel and done handle customers who leave
 * unserved.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using ralsanix;
public class ChractersCRIPT2 : MonoBehaviour
{

    private bool firstMatch,secondMatch,mainMatch,MainClose; //For DRrag
    private int chracterCount;
    private bool checkOtherChracter;

    void Start()
    {
        firstMatch = false;
        secondMatch = false;
    }

    /// <summary>
    /// Sends this customer off unserved. done runs on the slide's first update through OnStart,
    /// although the object is destroyed after 2 s, before the 3-second slide finishes. The
    /// BoxCollider is removed at once so nothing more can be delivered.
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
    /// Closes the level through Level2's first character, which slides off and runs done. MainClose
    /// stops OnTriggerEnter from serving again, the named scene objects and Indi1 to Indi4 are
    /// destroyed, Sand1inst is cleared and PopUpFinal1 bounces in after 0.5 s.
    /// </summary>
    public void MainDel()
    {
        Level2.instance.chracter[0].transform.DOMoveX(8, 3).OnStart(done);
        Destroy(Level2.instance.chracter[0].GetComponent<BoxCollider>());
        GameManager.Instance.MainClose = true;
        Destroy(GameObject.Find("ChracterObj"));
        Destroy(GameObject.Find("Indi2"));
        Destroy(GameObject.Find("Indi3"));
        Destroy(GameObject.Find("MainItem"));
        Destroy(GameObject.Find("ShoppingBeg"));
        GameManager.Instance.Sand1inst = false;
        Destroy(GameObject.Find("BowlSandvich"));
        GameObject.Find("PopUpFinal1").transform.DOScale(new Vector3(1f, 1f, 1f), 2f).SetEase(Ease.OutBounce).SetDelay(0.5f);
        Destroy(Level2.instance.chracter[0], 2f);
        for (int i = 1; i < 5; i++)
        {
            Destroy(GameObject.Find("Indi" + i));
        }
    }
    /// <summary>
    /// An unserved customer still raises ChracInst and advances Chractercount, so one walk-off from
    /// a count of 1 reaches the closing value 2 checked in Update. UnsatisifyCustomer is also
    /// increased.
    /// </summary>
    void done()
    {
        GameManager.Instance.ChracInst = true;
        GameManager.Instance.Chractercount++;
        GameManager.Instance.UnsatisifyCustomer++;
        Debug.Log("Valueofunsatisified" + GameManager.Instance.UnsatisifyCustomer);
    }

    /// <summary>
    /// A coroutine, so each delivered item can wait hidden for 0.5 s before it returns. Child 0's
    /// child 1 carries item 1's tag and child 0's child 0 carries the tag of item 2 or the main
    /// item; the first test wins when the tags are equal.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        if(col.tag == transform.GetChild(0).transform.GetChild(1).gameObject.tag)
        {
            Debug.Log("Match1");
            firstMatch = true;
            
            elnerex.click();
            // Item 1 is parked at DFT and its icon hidden before the MainClose check, so it is
            // reset even after the level has closed.
            Destroy(col.GetComponent<Drag>());
            col.transform.position = GameManager.Instance.DFT;
            col.GetComponent<SpriteRenderer>().enabled = false;
            this.gameObject.transform.GetChild(0).transform.GetChild(1).gameObject.GetComponent<SpriteRenderer>().enabled = false;
            // A serve needs both flags: firstMatch from the child-1 item and secondMatch from the
            // child-0 item, in either order.
            if(GameManager.Instance.MainClose==false)
            {
                if (firstMatch == true && secondMatch == true)
                {

                    // The slide pays 5 coins as it starts and calls CompleteMove when it ends, 2 s
                    // in, before the 3-second destroy.
                    transform.gameObject.transform.DOMoveX(8, 2).OnStart(() => AddNumber()).OnComplete(CompleteMove);
                    for (int i = 0; i < 3; i++)
                    {

                        Destroy(gameObject.transform.GetChild(i).gameObject);
                    }
                    GameObject.Find("CoinFinal").GetComponent<SpriteRenderer>().enabled = true;
                    GameObject.Find("CoinFinal").GetComponent<Animator>().enabled = true;
                    Destroy(gameObject.GetComponent<BoxCollider>());
                    Destroy(gameObject, 3f);
                    Debug.Log("ConditionTrue");
                    firstMatch = false;
                    secondMatch = false;
                }
            }
            // After half a second the item shows again with a fresh Drag and can be dragged once
            // more.
            yield return new WaitForSeconds(0.5f);
            col.GetComponent<SpriteRenderer>().enabled = true;
            col.gameObject.AddComponent<Drag>();
        }
        else if (col.tag == transform.GetChild(0).transform.GetChild(0).gameObject.tag)
        {
            // The main item is consumed here, and Update finishes the level once firstMatch is also
            // set.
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
                // Item 2 is also reset before the serve check, whatever MainClose holds.
                secondMatch = true;
                
                elnerex.click();
                Debug.Log("Match2");
                Destroy(col.GetComponent<Drag>());
                col.transform.position = GameManager.Instance.DFT;
                col.GetComponent<SpriteRenderer>().enabled = false;
                transform.gameObject.transform.GetChild(0).transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
                if (GameManager.Instance.MainClose == false)
                {
                    if (firstMatch == true && secondMatch == true)
                    {
                        transform.gameObject.transform.DOMoveX(8, 2).OnStart(() => AddNumber()).OnComplete(CompleteMove);
                        for (int i = 0; i < 3; i++)
                        {

                            Destroy(gameObject.transform.GetChild(i).gameObject);
                        }
                        GameObject.Find("CoinFinal").GetComponent<SpriteRenderer>().enabled = true;
                        GameObject.Find("CoinFinal").GetComponent<Animator>().enabled = true;
                        Destroy(gameObject.transform.GetChild(1).gameObject);
                        Destroy(gameObject.transform.GetChild(2).gameObject);
                        Destroy(gameObject.GetComponent<BoxCollider>());
                        Destroy(gameObject, 3f);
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
    /// The reward goes to Level2.instance.
    /// </summary>
    void FinalAdd() {
        Level2.instance.TotalCoins += 20;
        Level2.instance.AddCount();
    }
    void AddNumber() {
        Level2.instance.TotalCoins += 5;
        Level2.instance.AddCount();

    }

    
    /// <summary>
    /// Called when a serve's slide ends. The second counted customer, served or sent away, sets
    /// MainClose; otherwise ChracInst is raised. For example, the first serve moves the count from
    /// 0 to 1 and raises ChracInst.
    /// </summary>
    void CompleteMove() {
        GameManager.Instance.Chractercount++;
        if (GameManager.Instance.Chractercount == 2)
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
        // Checked every frame because item 1 and the main item come in through separate triggers,
        // in either order. Clearing both flags first makes this run once.
        if (firstMatch & mainMatch)
        {
            firstMatch = false;
            mainMatch = false;
            GameManager.Instance.MainClose = true;
            GameObject.Find("PopUpFinal").transform.DOScale(new Vector3(1f, 1f, 1f), 2f).SetEase(Ease.OutBounce).SetDelay(0.5f);
            //PopUp
            if (GameManager.Instance.Chractercount == 0)
            {
                for (int i = 0; i < 2; i++)
                {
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
            // FinalAdd runs on OnStart, so the 20 coins are paid before the 2-second destroy
            // removes this object.
            transform.DOMoveX(8, 2).OnStart(FinalAdd);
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
            Destroy(GameObject.Find("BowlSandvich"),2f);
            elnerex.particles_3();
        }
        // checkOtherChracter makes this run once per instance. It closes the level when the count
        // reaches 2 through done, which does not check the count itself.
        if (!checkOtherChracter && GameManager.Instance.Chractercount == 2)
        {
            GameManager.Instance.MainClose = true;
            checkOtherChracter = true;
            Debug.Log("" + GameManager.Instance.Chractercount);
        }
    }

}
