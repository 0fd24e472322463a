/*
 * Handles items dropped into the bin for Level2. It checks the same four tags as the Level1 bin
 * and cleans them up the same way. SandTagC, EggBlack, MeatBlack and SandBlack each make the item
 * play the click and the HitAA particles, stop OilSound and hide Indi1. The item is then shrunk
 * away, and one GameManager flag and counter rises. The meat branch differs by calling
 * Level2.MeatFirst after a one-second wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class ColDustbinLevel2 : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {

    }
    /// <summary>
    /// The coroutine form allows the wait in the meat branch. Each branch compares the same single
    /// tag, so at most one of them runs per trigger.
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
            // Order 23 keeps the item visible above the counter while it moves into the bin.
            col.GetComponent<SpriteRenderer>().sortingOrder = 23;
            // DoneMOve runs only after this 0.5-second local move has finished.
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
            // The egg is moved to the left side, x = -2.3. EggMove then takes over.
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
            // Turning off isKinematic hands the item to physics. Removing Drag and the BoxCollider
            // stops it from being picked up or entering the trigger again.
            col.GetComponent<Rigidbody>().isKinematic = false;
            Destroy(col.GetComponent<Drag>());
            Destroy(col.GetComponent<BoxCollider>());
            // Scaled to zero on all axes, because the Vector2 becomes a Vector3 with z = 0.
            col.transform.DOScale(new Vector2(0f, 0f), 2f);
            Destroy(col.gameObject, 2f);
            GameManager.Instance.instMeat = true;
            GameManager.Instance.countmeat = GameManager.Instance.countmeat + 1;
            Debug.Log("Val" + GameManager.Instance.countmeat);
            // Level2.MeatFirst runs one second later, while the 2-second shrink is still going.
            yield return new WaitForSeconds(1f);
            FindObjectOfType<Level2>().MeatFirst();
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
            // This branch sets the flag and counter straight away, without a callback.
            GameManager.Instance.Sand1inst = true;
            GameManager.Instance.Sand1count = GameManager.Instance.Sand1count + 1;
            Debug.Log("Val" + GameManager.Instance.Sand1count);
            Destroy(col.gameObject, 2f);
            
        }
    }

    /// <summary>
    /// Removes and counts the egg that entered the bin, after half a second.
    /// </summary>
    IEnumerator EggMove(Collider Col)
    {
        // The wait equals the egg's 0.5-second move, so the removal starts once the egg arrives.
        ralsanix.elnerex.click();
        yield return new WaitForSeconds(.5f);
        Col.GetComponent<Rigidbody>().isKinematic = false;
        Col.transform.DOScale(new Vector2(0f, 0f), 2f);
        Destroy(Col.GetComponent<Drag>());
        Destroy(Col.GetComponent<BoxCollider>());
        Destroy(Col.gameObject, 2f);
        GameManager.Instance.CheckSecondEg = true;
        // BowlEgg moves to x = -3.4 over 1 second, starting 1 second late.
        GameObject.Find("BowlEgg").transform.DOMoveX(-3.4f, 1f).SetDelay(1f);
        GameManager.Instance.paneggf = GameManager.Instance.paneggf + 1;

    }
    /// <summary>
    /// SandTagC callback after its move ends. It makes the item non-draggable and non-colliding,
    /// then counts it in Sandvichnumber.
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
