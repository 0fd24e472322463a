/*
 * Handles items dropped into the bin for Level1, using four tags: SandTagC, EggBlack, MeatBlack
 * and SandBlack. Each binned item plays the click, starts the HitAA particles, stops OilSound and
 * hides Indi1. It is then drawn on top, moved into the bin, shrunk to nothing and destroyed two
 * seconds later. Each tag raises its own GameManager flag and counter. Meat also calls
 * Level1.MeatFirst one second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class ColDustbin : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {

    }
    /// <summary>
    /// Runs as a coroutine so the meat branch can wait. Each tag is tested separately, but an
    /// item's single tag matches at most one branch.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        Debug.Log("" + col.tag);

        if (col.tag == "SandTagC")
        {
            ralsanix.elnerex.click();
            GameObject.Find("HitAA").GetComponent<ParticleSystem>().Play();
            GameObject.Find("OilSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("Indi1").GetComponent<SpriteRenderer>().enabled = false;
            // A sorting order of 23 draws the item over the scene while it falls in.
            col.GetComponent<SpriteRenderer>().sortingOrder = 23;
            // For this tag, the cleanup waits in DoneMOve until the 0.5-second move has finished.
            col.transform.DOLocalMove(new Vector2(2.3f, -1.7f), .5f).OnComplete(() => DoneMOve(col));

        }
        if (col.tag == "EggBlack")
        {

            ralsanix.elnerex.click();
            GameObject.Find("HitAA").GetComponent<ParticleSystem>().Play();
            GameObject.Find("OilSound").GetComponent<AudioSource>().Stop();
            GameManager.Instance.CheckEgg = true;
            GameObject.Find("Indi1").GetComponent<SpriteRenderer>().enabled = false;
            col.GetComponent<SpriteRenderer>().sortingOrder = 23;
            // Eggs go to the left at x = -2.3, while the other items go to the right at x = 2.3.
            col.transform.DOLocalMove(new Vector2(-2.3f, -1.46f), .5f);
            StartCoroutine(EggMove(col));

        }
        if (col.tag == "MeatBlack")
        {

            ralsanix.elnerex.click();
            GameObject.Find("HitAA").GetComponent<ParticleSystem>().Play();
            GameObject.Find("OilSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("Indi1").GetComponent<SpriteRenderer>().enabled = false;
            col.GetComponent<SpriteRenderer>().sortingOrder = 23;

            col.transform.DOLocalMove(new Vector2(2.3f, -1.7f), .5f);
            // Turning off isKinematic lets physics act on the item. Removing Drag and the
            // BoxCollider stops it from being dragged or firing this trigger again.
            col.GetComponent<Rigidbody>().isKinematic = false;
            Destroy(col.GetComponent<Drag>());
            Destroy(col.GetComponent<BoxCollider>());
            // A Vector2 becomes a Vector3 with z = 0, so all three scale axes shrink to 0 over the
            // 2 seconds.
            col.transform.DOScale(new Vector2(0f, 0f), 2f);
            Destroy(col.gameObject, 2f);
            GameManager.Instance.instMeat = true;
            GameManager.Instance.countmeat = GameManager.Instance.countmeat + 1;
            Debug.Log("Val" + GameManager.Instance.countmeat);
            // MeatFirst is called one second after the drop, while the item is still shrinking.
            yield return new WaitForSeconds(1f);
            FindObjectOfType<Level1>().MeatFirst();
        }
        if (col.tag == "SandBlack")
        {
            ralsanix.elnerex.click();
            GameObject.Find("HitAA").GetComponent<ParticleSystem>().Play();
            GameObject.Find("OilSound").GetComponent<AudioSource>().Stop();
            GameObject.Find("Indi1").GetComponent<SpriteRenderer>().enabled = false;
            col.GetComponent<SpriteRenderer>().sortingOrder = 23;
            col.transform.DOLocalMove(new Vector2(2.3f, -1.7f), .5f);
            col.GetComponent<Rigidbody>().isKinematic = false;
            Destroy(col.GetComponent<Drag>());
            Destroy(col.GetComponent<BoxCollider>());
            col.transform.DOScale(new Vector2(0f, 0f), 2f);
            // Sand1inst and Sand1count are raised immediately, with no wait.
            GameManager.Instance.Sand1inst = true;
            GameManager.Instance.Sand1count = GameManager.Instance.Sand1count + 1;
            Debug.Log("Val" + GameManager.Instance.Sand1count);
            Destroy(col.gameObject, 2f);
           
        }
    }

    /// <summary>
    /// Removes the egg that entered the bin, after the wait.
    /// </summary>
    IEnumerator EggMove(Collider Col)
    {
        // The 0.5-second wait matches the egg's move tween, so the cleanup starts once the egg is
        // in place.
        ralsanix.elnerex.click();
        yield return new WaitForSeconds(.5f);
        Col.GetComponent<Rigidbody>().isKinematic = false;
        Col.transform.DOScale(new Vector2(0f, 0f), 2f);
        Destroy(Col.GetComponent<Drag>());
        Destroy(Col.GetComponent<BoxCollider>());
        Destroy(Col.gameObject, 2f);
        GameManager.Instance.CheckSecondEg = true;
        // BowlEgg slides to x = -3.4 over 1 second, after a 1-second delay.
        GameObject.Find("BowlEgg").transform.DOMoveX(-3.4f, 1f).SetDelay(1f);
        GameManager.Instance.paneggf = GameManager.Instance.paneggf + 1;

    }
    /// <summary>
    /// Called by the move tween's OnComplete for SandTagC. It strips dragging and collision, then
    /// counts the sandwich.
    /// </summary>
    void DoneMOve(Collider Col)
    {
        Col.GetComponent<Rigidbody>().isKinematic = false;
        Col.transform.DOScale(new Vector2(0f, 0f), 2f);
        Destroy(Col.GetComponent<Drag>());
        Destroy(Col.GetComponent<BoxCollider>());
        GameManager.Instance.CheckSandwich = true;
        GameManager.Instance.Sandvichnumber = GameManager.Instance.Sandvichnumber + 1;
        Debug.Log("Val" + GameManager.Instance.Sandvichnumber);
        Destroy(Col.gameObject, 2f);
    }
    void Update()
    {

    }
}
