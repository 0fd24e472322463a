/*
 * Handles ingredients dropped into a trigger zone in the Level3 cooking scene and plays the
 * matching sequence of tweens, sounds and particles for each one. OnTriggerEnter runs as a Unity
 * coroutine, so it can pause with WaitForSeconds and branch on the tag of the collider that
 * entered. Bread, meat and the "SandA" item follow the same timer: four seconds on the pan, then a
 * Level3 change, a fresh Drag and a new tag. After that comes a five-second window, and if the
 * GameManager flag is still false when it ends, the item is retagged and marked burnt. The oil,
 * egg and salt branches use tween delays and callbacks instead, with SaltieSound, EggDOne and
 * Complteoil invoked from them.
 */
using ralsanix;
using DG.Tweening;
using System.Collections;
using UnityEngine;

public class CollisionScriptLevel3 : MonoBehaviour
{
    /// <summary>
    /// bread is written by the SandTagA branch and read later by SandvichBake, so the two share the
    /// last bread that entered.
    /// </summary>
    private Collider bread, Eg;
    // Start is called before the first frame update
    void Start()
    {

    }

    IEnumerator OnTriggerEnter(Collider col)
    {
        Debug.Log("" + col.tag);
        // The checks are separate ifs rather than else-ifs. A tag that is changed after a wait
        // matches no later branch, because every new tag differs from all the tested ones.
        if (col.tag == "OilTag")
        {
            elnerex.click();
            // Removing Drag stops the player from moving the jug while it pours.
            Destroy(col.GetComponent<Drag>());
            // Complteoil starts the pour effects once the 0.5 second move ends. The jug leaves at
            // 3 seconds, and BowlSandvich slides in at 4.
            col.transform.DOMove(new Vector2(-1.89f, 0.92f), 0.5f).OnComplete(Complteoil);
            col.transform.DORotate(new Vector3(0, 180, 63.8f), 0.5f, RotateMode.Fast);
            col.transform.DOMoveX(-8, 1f).SetDelay(3f);
            GameObject.Find("BowlSandvich").transform.DOMoveX(-3.63f, 1f).SetDelay(4f);
        }
        if (col.tag == "SandTagA")
        {
            elnerex.click();
            bread = col;
            col.transform.DOMove(new Vector2(-0.6299996f, -0.52f), 0.5f);
            // Reparenting makes the bread's transform follow the object named "GameObject" from
            // now on.
            col.transform.parent = GameObject.Find("GameObject").transform;
            yield return new WaitForSeconds(0.5f);
            col.GetComponent<SpriteRenderer>().sortingOrder = 28;
            GameObject.Find("OilSound").GetComponent<AudioSource>().Play();
            Destroy(col.GetComponent<Drag>());
            StartCoroutine(SandvichBake());
        }
        if (col.tag == "EggTag")
        {
            elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("GameObject").transform;
            col.transform.DOMove(new Vector2(-0.6299996f, 0.86f), 0.8f);
            // The drop to y=0 is delayed 0.8 seconds, so it starts only after the 0.8 second move
            // above finishes.
            col.transform.DOMoveY(0, 0.5f).SetDelay(0.8f);
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("EggSound").GetComponent<AudioSource>().Play();
            col.GetComponent<Animator>().enabled = true;

        }
        if (col.tag == "SaltTag")
        {
            elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.DOMove(new Vector2(-0.53f, 1.57f), 0.8f);
            col.transform.DORotate(new Vector3(0, 0, 180), 0.8f, RotateMode.Fast);
            GameObject.Find("SaltP").GetComponent<ParticleSystem>().Play();
            // The ten Y tweens alternate between 1.26 and 1.57 with staggered delays to shake the
            // salt. Each tween plays the salt sound when it starts.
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
            // EggDOne runs immediately on the salt drop, without waiting for the shaking to
            // finish.
            EggDOne();
            col.transform.DOMoveX(8, 1f).SetDelay(3.2f);
            yield return new WaitForSeconds(1f);
            // The BoxCollider is removed one second in, so this object cannot enter the trigger
            // again.
            Destroy(col.GetComponent<BoxCollider>());
            // A zero-duration tween with a 3.2 second delay snaps Salt back to its start position
            // and rotation, timed with the slide-out above.
            GameObject.Find("Salt").transform.DOMove(new Vector2(-7.16f, -0.41f), 0f).SetDelay(3.2f);
            GameObject.Find("Salt").transform.DORotate(new Vector3(0, 0, 0), 0f, RotateMode.Fast).SetDelay(3.2f);
        }
        if (col.tag == "MeatTag")
        {
            elnerex.click();
            col.transform.DOMove(new Vector2(-0.6299996f, -0.52f), 0.5f);
            col.transform.parent = GameObject.Find("GameObject").transform;
            Destroy(col.GetComponent<Drag>());
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("OilSound").GetComponent<AudioSource>().Play();
            col.GetComponent<SpriteRenderer>().sortingOrder = 35;
            yield return new WaitForSeconds(4f);
            FindObjectOfType<Level3>().MeatChanges();
            // The re-added Drag and the MeatTag1 tag let the player take the cooked meat off the
            // pan. MeatTag1 matches no branch here.
            col.gameObject.AddComponent<Drag>();
            col.tag = "MeatTag1";
            yield return new WaitForSeconds(5f);
            // The meat burns if checkMeat is still false five seconds after cooking, that is, nine
            // seconds after the oil sound.
            if (!GameManager.Instance.checkMeat)
            {
                col.tag = "MeatBlack";
                FindObjectOfType<Level3>().MeatChangeBalck();
            }

        }
        if (col.tag == "SandA")
        {
            elnerex.click();
            col.transform.DOMove(new Vector2(-0.6299996f, -0.52f), 0.5f);
            col.transform.parent = GameObject.Find("GameObject").transform;
            Destroy(col.GetComponent<Drag>());
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("OilSound").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(4f);
            Debug.Log("BeforeSand");
            // Retagging to SandB before adding Drag keeps a re-entry from restarting this branch.
            col.tag = "SandB";
            col.gameObject.AddComponent<Drag>();
            FindObjectOfType<Level3>().SandChanges1();
            Debug.Log("AfterSand");
            yield return new WaitForSeconds(5f);
            if (!GameManager.Instance.Sand1Black)
            {
                col.tag = "SandBlack";
                FindObjectOfType<Level3>().SandChangesBlack1();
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
        // Making Salt's collider a trigger lets it raise OnTriggerEnter when it is dragged here.
        GameObject.Find("Salt").GetComponent<BoxCollider>().isTrigger = true;
        FindObjectOfType<Level3>().PanLast();
    }

    /// <summary>
    /// Bakes the bread field, so a second bread dropped before this finishes replaces it and the
    /// first one is never cooked or burnt here.
    /// </summary>
    IEnumerator SandvichBake()
    {
        yield return new WaitForSeconds(4f);
        FindObjectOfType<Level3>().SandChanges();
        bread.gameObject.AddComponent<Drag>();
        bread.tag = "SandTagB";
        yield return new WaitForSeconds(5f);
        // CheckBlack is read only once, nine seconds after the bread arrived. Setting it later has
        // no effect on this bread.
        if (!GameManager.Instance.CheckBlack)
        {
            bread.tag = "SandTagC";
            FindObjectOfType<Level3>().SandChangesBlack();
        }

    }

    void Complteoil()
    {
        GameObject.Find("JugPart").GetComponent<ParticleSystem>().Play();
        GameObject.Find("JugPart").GetComponent<AudioSource>().Play();
        GameObject.Find("Steam").GetComponent<ParticleSystem>().Play();
        // Oil grows to full scale over 2 seconds after a 0.5 second delay.
        GameObject.Find("Oil").transform.DOScale(new Vector2(1f, 1f), 2f).SetDelay(0.5f);
    }
    // Update is called once per frame
    void Update()
    {

    }
}
