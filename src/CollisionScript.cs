/*
 * Runs a pan as a trigger zone. Each ingredient that enters is handled by its tag: its Drag
 * component is destroyed, then it is animated with DOTween and timed coroutine waits.
 * OnTriggerEnter returns IEnumerator, so Unity runs each entry as its own coroutine and several
 * items can cook at once. SandTagA, MeatTag and SandA items follow one timeline: 0.5 s to settle,
 * 4 s to cook, then 5 s in which a GameManager flag must be set or the item is retagged as burnt.
 * Progress goes to the scene's Level1 object, and named scene objects are found afresh on every
 * use.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class CollisionScript : MonoBehaviour
{
    /// <summary>
    /// bread holds the collider from the latest SandTagA entry so SandvichBake can finish it later;
    /// a second SandTagA entry before that bake ends replaces it, and the pending bake then acts on
    /// the newer item.
    /// </summary>
    Collider bread, Eg;

    void Start()
    {
    }

    IEnumerator OnTriggerEnter(Collider col)
    {
        Debug.Log("" + col.tag);
        // These are separate if statements, not else-if, but no later test can match, since each
        // tests a different tag and the tags set inside a branch (MeatTag1, SandB and the rest)
        // match none of them.
        if (col.tag == "OilTag")
        {
            ralsanix.elnerex.click();
            Destroy(col.GetComponent<Drag>());
            // The pour pose is reached at 0.5 s, which starts Complteoil; the jug slides to x = -8
            // from 3 s to 4 s, and the bowl starts sliding in at 4 s.
            col.transform.DOMove(new Vector2(-1.89f, 0.92f), 0.5f).OnComplete(Complteoil);
            col.transform.DORotate(new Vector3(0f, 180f, 63.8f), 0.5f);
            col.transform.DOMoveX(-8f, 1f).SetDelay(3f);
            GameObject.Find("BowlSandvich").transform.DOMoveX(-3.63f, 1f).SetDelay(4f);
        }
        if (col.tag == "SandTagA")
        {
            ralsanix.elnerex.click();
            bread = col;
            Destroy(col.GetComponent<Drag>());
            col.transform.DOMove(new Vector2(-.6299996f, -.52f), 0.5f);
            // GameObject.Find returns null when no active object has this name, so this line would
            // throw without it.
            col.transform.parent = GameObject.Find("GameObject").transform;
            yield return new WaitForSeconds(0.5f);
            col.GetComponent<SpriteRenderer>().sortingOrder = 28;
            GameObject.Find("OilSound").GetComponent<AudioSource>().Play();
            // Baking continues in its own coroutine through the bread field.
            StartCoroutine(SandvichBake());
        }
        if (col.tag == "EggTag")
        {
            ralsanix.elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("GameObject").transform;
            // The egg rises 0.8 s to y = 0.86, then drops to y = 0 by 1.3 s; the sound and
            // Animator start at 0.5 s, before it lands.
            col.transform.DOMove(new Vector2(-.6299996f, 0.86f), 0.8f);
            col.transform.DOMoveY(0, 0.5f).SetDelay(0.8f);
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("EggSound").GetComponent<AudioSource>().Play();
            col.GetComponent<Animator>().enabled = true;
        }
        if (col.tag == "SaltTag")
        {
            ralsanix.elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.DOMove(new Vector2(-.53f, 1.57f), 0.8f);
            col.transform.DORotate(new Vector3(0f, 0f, 180f), 0.8f);
            GameObject.Find("SaltP").GetComponent<ParticleSystem>().Play();
            // Ten overlapping tweens bob the shaker between y = 1.26 and 1.57, started 0.2 to 0.3
            // s apart from 0.5 s to 3.1 s; each OnStart plays SaltieSound, so it plays ten times.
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
            // Called at once, not after the shaking, so Salt becomes draggable while the shaker
            // still moves.
            EggDOne();
            col.transform.DOMoveX(8f, 1f).SetDelay(3.2f);
            yield return new WaitForSeconds(1f);

            Destroy(col.GetComponent<BoxCollider>());

            // The 3.2 s delays count from this point, 1 s after entry, so Salt snaps to (-7.16,
            // -0.41) with zero rotation 4.2 s after entry.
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
            FindObjectOfType<Level1>().MeatChanges();
            col.gameObject.AddComponent<Drag>();
            // The new tag keeps the cooked meat from matching this branch again if it re-enters.
            col.tag = "MeatTag1";
            yield return new WaitForSeconds(5);
            // Burn check 9.5 s after entry.
            if (!GameManager.Instance.checkMeat)
            {
                col.tag = "MeatBlack";
                FindObjectOfType<Level1>().MeatChangeBalck();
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
            col.tag = "SandB";
            col.gameObject.AddComponent<Drag>();
            FindObjectOfType<Level1>().SandChanges1();
            Debug.Log("AfterSand");
            yield return new WaitForSeconds(5);
            if (!GameManager.Instance.Sand1Black)
            {
                col.tag = "SandBlack";
                FindObjectOfType<Level1>().SandChangesBlack1();
            }
        }
    }
    void SaltieSound()
    {
        GameObject.Find("SaltSound").GetComponent<AudioSource>().Play();
    }
    void EggDOne()
    {
        Debug.Log("Egg");
        GameObject.Find("Salt").AddComponent<Drag>();
        GameObject.Find("Salt").GetComponent<BoxCollider>().isTrigger = true;
        FindObjectOfType<Level1>().PanLast();
    }
    /// <summary>
    /// Starts 0.5 s after entry, so the bread is reported cooked at 4.5 s and checked for burning
    /// at 9.5 s.
    /// </summary>
    IEnumerator SandvichBake()
    {
        yield return new WaitForSeconds(4);
        FindObjectOfType<Level1>().SandChanges();
        bread.gameObject.AddComponent<Drag>();
        bread.tag = "SandTagB";
        yield return new WaitForSeconds(5);
        if (!GameManager.Instance.CheckBlack)
        {
            bread.tag = "SandTagC";
            FindObjectOfType<Level1>().SandChangesBlack();
        }
    }
    /// <summary>
    /// Plays when the jug reaches its pour pose; Oil grows to unit scale from 0.5 s to 2.5 s later.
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
