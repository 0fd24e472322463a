/*
 * Handles items dropped into this collider: the tag of the object that enters picks one of four
 * branches, and each branch disposes of that item and records it on the GameManager singleton.
 * Every branch plays the HitAA particles, stops OilSound, hides Indi1 and tweens the item to a
 * fixed local spot. It then disables the item's physics handling, shrinks it to zero over 2 s and
 * destroys it. For egg and sandwich items, disposal is deferred to EggMove or DoneMOve. The meat
 * branch waits before calling Level3.MeatFirst.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using ralsanix;

public class ColDustbinLevel3 : MonoBehaviour
{
    void Start()
    {

    }


    /// <summary>
    /// Unity runs an OnTriggerEnter that returns IEnumerator as a coroutine, so branches can yield.
    /// The tag checks are separate ifs, and any tag that matches none is only logged.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        Debug.Log("" + col.tag);

        if (col.tag == "SandTagC")
        {
            elnerex.click();
            GameObject.Find("HitAA").GetComponent<ParticleSystem>().Play();

            GameObject.Find("OilSound").GetComponent<AudioSource>().Stop();

            GameObject.Find("Indi1").GetComponent<SpriteRenderer>().enabled = false;
            col.GetComponent<SpriteRenderer>().sortingOrder = 23;
            // Disposal waits for this move's OnComplete, so the item first reaches (2.3, -1.7)
            // before DoneMOve shrinks it.
            col.transform.DOLocalMove(new Vector2(2.3f, -1.7f), 0.5f, false).OnComplete(() => DoneMOve(col));

        }
        if(col.tag== "EggBlack")
        {
            elnerex.click();
            GameObject.Find("HitAA").GetComponent<ParticleSystem>().Play();
            GameObject.Find("OilSound").GetComponent<AudioSource>().Stop();

            GameManager.Instance.CheckEgg = true;

            GameObject.Find("Indi1").GetComponent<SpriteRenderer>().enabled = false;
            col.GetComponent<SpriteRenderer>().sortingOrder = 23;
            col.transform.DOLocalMove(new Vector2(-2.3f, -1.46f), 0.5f, false);

            // EggMove starts alongside the 0.5 s move and waits the same 0.5 s, so disposal begins
            // when the egg reaches (-2.3, -1.46).
            StartCoroutine(EggMove(col));
        }
        if(col.tag== "MeatBlack")
        {
            elnerex.click();
            GameObject.Find("HitAA").GetComponent<ParticleSystem>().Play();

            GameObject.Find("OilSound").GetComponent<AudioSource>().Stop();

            GameObject.Find("Indi1").GetComponent<SpriteRenderer>().enabled = false;
            col.GetComponent<SpriteRenderer>().sortingOrder = 23;
            col.transform.DOLocalMove(new Vector2(2.3f, -1.7f), 0.5f, false);
            // Clearing isKinematic hands the body back to physics, and removing the box collider
            // stops further trigger events while the item shrinks over 2 s. The 2 s destroy delay
            // matches that scale tween.
            col.GetComponent<Rigidbody>().isKinematic = false;
            Destroy(col.GetComponent<Drag>());
            Destroy(col.GetComponent<BoxCollider>());
            col.transform.DOScale(new Vector2(0, 0), 2.0f);
            Destroy(col.gameObject, 2);

            GameManager.Instance.instMeat = true;
            GameManager.Instance.countmeat++;
            Debug.Log("Val"+GameManager.Instance.countmeat);
             // The item is still alive here because it is destroyed at 2 s. FindObjectOfType
             // returns null when no Level3 is in the scene, so one must exist.
             yield return new WaitForSeconds(1);
           
            FindObjectOfType<Level3>().MeatFirst();
        }
        if(col.tag== "SandBlack")
        {
            elnerex.click();
            GameObject.Find("HitAA").GetComponent<ParticleSystem>().Play();

            GameObject.Find("OilSound").GetComponent<AudioSource>().Stop();

            GameObject.Find("Indi1").GetComponent<SpriteRenderer>().enabled = false;
            col.GetComponent<SpriteRenderer>().sortingOrder = 23;
            col.transform.DOLocalMove(new Vector2(2.3f, -1.7f), 0.5f, false);
            col.GetComponent<Rigidbody>().isKinematic = false;
            Destroy(col.GetComponent<Drag>());
            Destroy(col.GetComponent<BoxCollider>());
            col.transform.DOScale(new Vector2(0, 0), 2.0f);
            GameManager.Instance.Sand1inst = true;
            GameManager.Instance.Sand1count++;
            Debug.Log("Val" + GameManager.Instance.Sand1count);
            Destroy(col.gameObject, 2);
           
        }
    }

    /// <summary>
    /// Runs half a second after the egg starts moving, then disposes of that egg and brings the
    /// egg bowl on screen one second later.
    /// </summary>
    IEnumerator EggMove(Collider A)
    {
        elnerex.click();
        yield return new WaitForSeconds(0.5f);
        A.GetComponent<Rigidbody>().isKinematic = false;
        A.transform.DOScale(new Vector2(0, 0), 2.0f);
        Destroy(A.GetComponent<Drag>());
        Destroy(A.GetComponent<BoxCollider>());
        Destroy(A.gameObject, 2);
        GameManager.Instance.CheckSecondEg = true;
        // BowlEgg slides to world x = -3.4 over 1 s after a 1 s delay, so it arrives 2.5 s after
        // the egg entered (0.5 s wait + 1 s delay + 1 s move).
        GameObject.Find("BowlEgg").transform.DOMoveX(-3.4f, 1, false).SetDelay(1.0f);

        GameManager.Instance.paneggf++;
    }
    /// <summary>
    /// OnComplete callback for the SandTagC move: disposes of the item that moved.
    /// </summary>
    void DoneMOve(Collider A)
    {

        A.GetComponent<Rigidbody>().isKinematic = false;
        Destroy(A.GetComponent<Drag>());
        Destroy(A.GetComponent<BoxCollider>());
        A.transform.DOScale(new Vector2(0, 0), 2.0f);
        // Sandvichnumber grows by one per SandTagC item, and only once that item's move has
        // completed.
        GameManager.Instance.CheckSandwich = true;
        GameManager.Instance.Sandvichnumber++;
        Debug.Log("Val" + GameManager.Instance.Sandvichnumber);

        Destroy(A.gameObject, 2);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
