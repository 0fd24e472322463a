/*
 * Runs the pan trigger for the second level. Each ingredient that enters is handled by tag,
 * animated with DOTween and coroutine waits, and reported to the scene's Level2 object, while burn
 * checks read GameManager.Instance flags. Because OnTriggerEnter returns IEnumerator, every entry
 * runs as its own coroutine, and frying items settle for 0.5 s, cook for 4 s and burn 5 s later
 * unless the matching flag is set. Two steps differ from CollisionScript: the SandTagA item keeps
 * its Drag component until its slide ends, and the salt shaker loses its BoxCollider on entry.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class CollisionScriptLevel2 : MonoBehaviour
{
    /// <summary>
    /// bread is shared between the SandTagA branch and SandvichBake; each SandTagA entry overwrites
    /// it, so a bake still pending uses whichever item entered last.
    /// </summary>
    Collider bread, Eg;

    void Start()
    {

    }

    IEnumerator OnTriggerEnter(Collider col)
    {

        // Every entering tag is logged, even one that matches no branch.
        Debug.Log("" + col.tag);
        if (col.tag == "OilTag")
        {
            ralsanix.elnerex.click();
            Destroy(col.GetComponent<Drag>());
            // Complteoil fires when this 0.5 s move ends; the jug leaves at 3 s and the bowl
            // arrives from 4 s.
            col.transform.DOMove(new Vector2(-1.89f, 0.92f), 0.5f).OnComplete(Complteoil);
            col.transform.DORotate(new Vector3(0f, 180f, 63.8f), 0.5f);
            col.transform.DOMoveX(-8f, 1f).SetDelay(3f);
            GameObject.Find("BowlSandvich").transform.DOMoveX(-3.63f, 1f).SetDelay(4f);
        }
        if (col.tag == "SandTagA")
        {

            ralsanix.elnerex.click();
            bread = col;
            col.transform.DOMove(new Vector2(-.6299996f, -.52f), 0.5f);
            // Find returns null if no active object is named GameObject, which would throw on this
            // line.
            col.transform.parent = GameObject.Find("GameObject").transform;
            yield return new WaitForSeconds(0.5f);
            col.GetComponent<SpriteRenderer>().sortingOrder = 28;
            GameObject.Find("OilSound").GetComponent<AudioSource>().Play();
            // Drag is destroyed only after the 0.5 s wait, so the item stays draggable while it
            // slides into the pan.
            Destroy(col.GetComponent<Drag>());
            StartCoroutine(SandvichBake());
        }
        if (col.tag == "EggTag")
        {
            ralsanix.elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("GameObject").transform;
            col.transform.DOMove(new Vector2(-.6299996f, 0.86f), 0.8f);
            // The drop to y = 0 starts when the 0.8 s rise ends; the sound and Animator start at
            // 0.5 s.
            col.transform.DOMoveY(0, 0.5f).SetDelay(0.8f);

            yield return new WaitForSeconds(0.5f);
            GameObject.Find("EggSound").GetComponent<AudioSource>().Play();
            col.GetComponent<Animator>().enabled = true;
        }
        if (col.tag == "SaltTag")
        {
            ralsanix.elnerex.click();
            Destroy(col.GetComponent<Drag>());
            // With the collider removed right away, the shaker cannot raise trigger events during
            // its 3.2 s of shaking.
            Destroy(col.GetComponent<BoxCollider>());
            col.transform.DOMove(new Vector2(-.53f, 1.57f), 0.8f);
            col.transform.DORotate(new Vector3(0f, 0f, 180f), 0.8f);
            GameObject.Find("SaltP").GetComponent<ParticleSystem>().Play();
            // Ten tweens between y = 1.26 and 1.57 start from 0.5 s to 3.1 s; each OnStart calls
            // SaltieSound, giving ten plays.
            col.transform.DOMoveY(1.26f, 0.5f).SetDelay(0.5f).OnStart(SaltieSound);
            col.transform.DOMoveY(1.57f, 0.5f).SetDelay(0.8f).OnStart(SaltieSound);
            col.transform.DOMoveY(1.26f, 0.5f).SetDelay(1.1f).OnStart(SaltieSound);
            col.transform.DOMoveY(1.57f, 0.5f).SetDelay(1.3f).OnStart(SaltieSound);
            col.transform.DOMoveY(1.26f, 0.5f).SetDelay(1.6f).OnStart(SaltieSound);
            col.transform.DOMoveY(1.57f, 0.5f).SetDelay(1.9f).OnStart(SaltieSound);
            col.transform.DOMoveY(1.26f, 0.5f).SetDelay(2.2f).OnStart(SaltieSound);
            col.transform.DOMoveY(1.57f, 0.5f).SetDelay(2.5f).OnStart(SaltieSound);
            col.transform.DOMoveY(1.26f, 0.5f).SetDelay(2.8f).OnStart(SaltieSound);
            col.transform.DOMoveY(1.57f, 0.5f).SetDelay(3.1f).OnStart(SaltieSound);
            // Runs immediately, so Salt is unlocked before the shaking ends.
            EggDOne();
            col.transform.DOMoveX(8f, 1f).SetDelay(3.2f);
            yield return new WaitForSeconds(1f);

            // These zero-duration tweens wait 3.2 s from the 1 s yield, so Salt resets 4.2 s after
            // entry.
            GameObject.Find("Salt").transform.DOMove(new Vector2(-7.16f, -.41f), 0f).SetDelay(3.2f);
            GameObject.Find("Salt").transform.DORotate(new Vector3(0f, 0f, 0f), 0f).SetDelay(3.2f);


        }
        if (col.tag == "MeatTag")
        {
            ralsanix.elnerex.click();
            col.transform.DOMove(new Vector2(-.6299996f, -.52f), 0.5f);
            col.transform.parent = GameObject.Find("GameObject").transform;
            Destroy(col.GetComponent<Drag>());
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("OilSound").GetComponent<AudioSource>().Play();
            col.GetComponent<SpriteRenderer>().sortingOrder = 35;
            yield return new WaitForSeconds(4);
            FindObjectOfType<Level2>().MeatChanges();
            col.gameObject.AddComponent<Drag>();
            // The MeatTag1 tag stops a re-entry from restarting this branch, and the restored Drag
            // lets the player take the meat out.
            col.tag = "MeatTag1";
            yield return new WaitForSeconds(5);
            // If checkMeat is still false 9.5 s after entry, the meat is tagged MeatBlack.
            if (!GameManager.Instance.checkMeat)
            {
                col.tag = "MeatBlack";
                FindObjectOfType<Level2>().MeatChangeBalck();
            }
        }
        if (col.tag == "SandA")
        {
            ralsanix.elnerex.click();
            col.transform.DOMove(new Vector2(-.6299996f, -.52f), 0.5f);
            col.transform.parent = GameObject.Find("GameObject").transform;
            Destroy(col.GetComponent<Drag>());
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("OilSound").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(4);
            Debug.Log("BeforeSand");
            // Retagging to SandB before the Level2 call stops a re-entry from matching this
            // branch.
            col.tag = "SandB";
            col.gameObject.AddComponent<Drag>();
            FindObjectOfType<Level2>().SandChanges1();
            Debug.Log("AfterSand");
            yield return new WaitForSeconds(5);
            // Sand1Black must be set within 5 s of the cooked step, or the item becomes SandBlack.
            if (!GameManager.Instance.Sand1Black)
            {
                col.tag = "SandBlack";
                FindObjectOfType<Level2>().SandChangesBlack1();
            }
        }
    }
    /// <summary>
    /// Each bob tween calls this from OnStart, so one shake plays one sound.
    /// </summary>
    void SaltieSound()
    {
        GameObject.Find("SaltSound").GetComponent<AudioSource>().Play();
    }
    /// <summary>
    /// Makes Salt a draggable trigger and calls Level2.PanLast.
    /// </summary>
    void EggDOne()
    {
        Debug.Log("Egg");
        GameObject.Find("Salt").AddComponent<Drag>();
        GameObject.Find("Salt").GetComponent<BoxCollider>().isTrigger = true;
        FindObjectOfType<Level2>().PanLast();
    }
    /// <summary>
    /// Depends on bread having been set by the "SandTagA" branch. Cooks after 4 s and burns 5 s
    /// later unless CheckBlack is set.
    /// </summary>
    IEnumerator SandvichBake()
    {
        yield return new WaitForSeconds(4);
        FindObjectOfType<Level2>().SandChanges();
        // Restoring Drag lets the player take the cooked item off the pan, and the SandTagB tag
        // keeps it from restarting the SandTagA branch.
        bread.gameObject.AddComponent<Drag>();
        bread.tag = "SandTagB";
        yield return new WaitForSeconds(5);
        if (!GameManager.Instance.CheckBlack)
        {
            bread.tag = "SandTagC";
            FindObjectOfType<Level2>().SandChangesBlack();
        }
    }
    /// <summary>
    /// Plays when the jug reaches its pour pose; Oil then grows to unit scale over 2 s after a 0.5
    /// s delay.
    /// </summary>
    void Complteoil()
    {

        GameObject.Find("JugPart").GetComponent<ParticleSystem>().Play();
        GameObject.Find("JugPart").GetComponent<AudioSource>().Play();
        GameObject.Find("Steam").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Oil").transform.DOScale(new Vector2(1f, 1f), 2f).SetDelay(0.5f);
    }



    // Update is called once per frame
    void Update()
    {

    }

}
