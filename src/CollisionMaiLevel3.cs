/*
 * Snaps dragged ingredient pieces onto a dish by reacting to trigger contacts and drives a fixed
 * level sequence in which each accepted piece brings the next one on screen. When a collider
 * enters, its tag selects one branch, and each tag matches at most one branch. Most branches
 * remove the piece's Drag component, reparent it under "MainItem", tween it to a set local
 * position with a bounce scale, and then remove its BoxCollider. The branches then slide scene
 * objects in or out along X, snap named placeholders to scale one, or fade layers in, which sets
 * up the next step. They also write flags and itemsCount on GameManager.Instance and call into the
 * first Level3 found. PlayEffects and InBowlCheese run as DOTween callbacks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class CollisionMaiLevel3 : MonoBehaviour
{
    void Start()
    {

    }

    /// <summary>
    /// Unity runs an IEnumerator-returning OnTriggerEnter as a coroutine, so branches can wait with
    /// WaitForSeconds. Each new contact starts its own run, and that run can overlap one still
    /// waiting. GameObject.Find returns null for absent or inactive objects, so every named object
    /// used here must exist and be active, or the call after it throws.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        Debug.Log("" + col.tag);
        // Tags are compared with separate ifs rather than else-if. Because a collider has one tag,
        // only one branch body runs per contact.
        if (col.tag == "SandTagB")
        {
            // This call is made again from PlayEffects when the bounce tween starts, so a snap
            // usually triggers it twice.
            ralsanix.elnerex.click();
            // OilSound is also stopped by the Egg1, MeatTag1 and SandB branches, and each of those
            // sets its own GameManager flag.
            GameObject.Find("OilSound").GetComponent<AudioSource>().Stop();
            // Stacked pieces get rising sorting orders so that later layers draw above earlier
            // ones: 28 here, 32 for Egg1, 36 for MeatTag1 and 38 for SandB.
            col.GetComponent<SpriteRenderer>().sortingOrder = 28;
            GameObject.Find("Indi4").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.CheckBlack = true;
            // The local target is read against whatever parent the piece has while the tween runs.
            // Because the reparent below happens in the same frame, it lands relative to MainItem.
            col.transform.DOLocalMove(new Vector2(-0.07f, 0.15f), .5f, false);
            // OnStart fires once the 1 s delay ends, so PlayEffects runs about a second after
            // contact, just as the bounce to scale (1,1) begins.
            col.transform.DOScale(new Vector2(1, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);
            Destroy(col.GetComponent<Drag>());
            // Parenting under MainItem makes the piece follow MainItem from now on.
            col.transform.parent = GameObject.Find("MainItem").transform;
            // The collider is destroyed with a 1 s delay, so a repeat contact during that second
            // can re-enter this branch.
            Destroy(col.GetComponent<BoxCollider>(), 1);
            // Unlike KTag and InBowlCheese, this path calls Cheseee without incrementing
            // itemsCount.
            FindObjectOfType<Level3>().Cheseee();
        }
        if (col.tag == "CheseA")
        {
            ralsanix.elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(-0.07f, 0.19f), .5f, false);
            col.transform.DOScale(new Vector2(1.5f, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);
            // The sandwich bowl slides off to x = -8 while the ketchup slides in to x = -3.81, so
            // the next draggable takes its place.
            GameObject.Find("BowlSandvich").transform.DOMoveX(-8f, 1, false);
            GameObject.Find("Ketchup").transform.DOMoveX(-3.81f, 1, false).SetEase(Ease.InOutBack);
            // The collider survives for half a second after contact, then it is destroyed so the
            // piece stops raising triggers.
            yield return new WaitForSeconds(.5f);
            Destroy(col.GetComponent<BoxCollider>());
        }
        if (col.tag == "KTag")
        {
            ralsanix.elnerex.click();
            Destroy(col.GetComponent<Drag>());
            // itemsCount is incremented before Cheseee, which matches the order used in
            // InBowlCheese.
            GameManager.Instance.itemsCount++;
            FindObjectOfType<Level3>().Cheseee();
            Debug.Log("" + GameManager.Instance.itemsCount);
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(-0.93f, 1.84f), .5f, false);
            // The bottle tilts to -107 degrees around Z to pour. The particle system on its first
            // child plays the stream, so child 0 must have a ParticleSystem.
            col.transform.DORotate(new Vector3(0, 0, -107), .5f);
            // The ketchup layer widens to (1.5, 1) over 2 s, starting 0.5 s after contact.
            GameObject.Find("KetchupLayer").transform.DOScale(new Vector2(1.5f, 1), 2f).SetDelay(.5f).OnStart(PlayEffects);
            col.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(.5f);
            GameObject.Find("KetchupSound").GetComponent<AudioSource>().Play();
            // Both tweens wait 3 s: the bottle leaves to x = 8 and the bowl returns to x = -3.63
            // together.
            col.transform.DOMoveX(8, 1, false).SetDelay(3f);
            GameObject.Find("BowlSandvich").transform.DOMoveX(-3.63f, 1, false).SetDelay(3f);
        }

        if (col.tag == "SaladTag")
        {
            ralsanix.elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(0.05f, 0.34f), .5f, false);
            col.transform.DOScale(new Vector2(1.5f, 1.5f), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);
            // After 1 s the sandwich bowl exits and the egg bowl enters at x = -3.4.
            GameObject.Find("BowlSandvich").transform.DOMoveX(-8f, 1, false).SetDelay(1f);
            GameObject.Find("BowlEgg").transform.DOMoveX(-3.4f, 1, false).SetDelay(1f);
            yield return new WaitForSeconds(.5f);
            Destroy(col.GetComponent<BoxCollider>());
        }
        if (col.tag == "Egg1")
        {
            ralsanix.elnerex.click();
            GameObject.Find("OilSound").GetComponent<AudioSource>().Stop();
            col.GetComponent<SpriteRenderer>().sortingOrder = 27;
            GameManager.Instance.CheckBlackEgg = true;
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(-0.07f, 0.35f), .5f, false);
            col.transform.DOScale(new Vector2(1.5f, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);
            col.GetComponent<SpriteRenderer>().sortingOrder = 32;
            GameObject.Find("Peper").transform.DOMoveX(-3.4f, 1, false).SetDelay(1f);
            yield return new WaitForSeconds(.5f);
            Destroy(col.GetComponent<BoxCollider>());
        }
        if (col.tag == "PeperTag")
        {
            ralsanix.elnerex.click();
            Destroy(col.GetComponent<Drag>());
            // The shaker flips to 180 degrees and moves to its pouring spot above the dish. It is
            // not reparented, so these local coordinates use its existing parent.
            col.transform.DORotate(new Vector3(0, 0, 180), .8f);
            col.transform.DOLocalMove(new Vector2(3.2f, 1.45f), .5f, false);
            col.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
            // Five iterations of two 0.3 s waits give 3 s of shaking. The shaker alternates
            // between y 1.37 and 1.45, and SaltSound plays ten times.
            for (int i = 0; i < 5; i++)
            {
                yield return new WaitForSeconds(.3f);
                col.transform.DOLocalMove(new Vector2(3.2f, 1.37f), .5f, false);
                GameObject.Find("SaltSound").GetComponent<AudioSource>().Play();

                yield return new WaitForSeconds(.3f);
                col.transform.DOLocalMove(new Vector2(3.2f, 1.45f), .5f, false);
                GameObject.Find("SaltSound").GetComponent<AudioSource>().Play();
            }

            col.transform.DOMoveX(8, 1, false).SetDelay(.5f);
            // The bowl returns 1 s after this line and takes 1 s to move. InBowlCheese therefore
            // runs about 2 s later, which increments itemsCount.
            GameObject.Find("BowlSandvich").transform.DOMoveX(-3.42f, 1f, false).SetDelay(1).OnStart(PlayEffects).OnComplete(InBowlCheese);
            // Cu1 grows to full scale over 1 s, which shows the first cucumber slot.
            GameObject.Find("Cu1").transform.DOScale(new Vector3(1, 1, 1), 1);
            yield return new WaitForSeconds(.5f);
            Destroy(col.GetComponent<BoxCollider>());
        }
        if (col.tag == "CucumberTag")
        {
            ralsanix.elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(-0.84f, 0.37f), .5f, false);
            col.transform.DOScale(new Vector2(1, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);
            // The collider is removed 1 s after contact, and then the next placeholder appears.
            yield return new WaitForSeconds(1);
            Destroy(col.GetComponent<BoxCollider>());
            // A zero-duration scale tween snaps Cucumber1 to scale one instead of animating it.
            GameObject.Find("Cucumber1").transform.DOScale(new Vector3(1, 1, 1), 0);
        }
        if (col.tag == "CucumberTag1")
        {
            ralsanix.elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(0.1f, 0.35f), .5f, false);
            col.transform.DOScale(new Vector2(1, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);
            yield return new WaitForSeconds(1);
            GameObject.Find("Cucumber2").transform.DOScale(new Vector3(1, 1, 1), 0);
        }
        if (col.tag == "CucumberTag2")
        {
            ralsanix.elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(0.82f, 0.06f), .5f, false);
            // The third cucumber slice's bounce completes at about 2 s, and its OnComplete counts
            // the item through InBowlCheese.
            col.transform.DOScale(new Vector2(1, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects).OnComplete(InBowlCheese);
            // Cu1 is removed here and Re1 is shown in its place, so the next slot moves to the red
            // pieces.
            Destroy(GameObject.Find("Cu1"));
            GameObject.Find("Re1").transform.DOScale(new Vector3(1, 1, 1), 0);
            yield return new WaitForSeconds(1);
        }
        if (col.tag == "RedTag")
        {
            ralsanix.elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(0.468f, 0.257f), .5f, false);
            col.transform.DOScale(new Vector2(1, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);
            yield return new WaitForSeconds(1);
            Destroy(col.GetComponent<BoxCollider>());
            GameObject.Find("Red1").transform.DOScale(new Vector2(1, 1), 0);
        }
        if (col.tag == "RedTag1")
        {
            ralsanix.elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(-0.18f, 0.5f), .5f, false);
            col.transform.DOScale(new Vector2(1, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);
            yield return new WaitForSeconds(1);
            Destroy(col.GetComponent<BoxCollider>());
            // Re1 is removed once the second red piece is placed, and the On1 and Onion1
            // placeholders appear together.
            Destroy(GameObject.Find("Re1"));
            GameObject.Find("On1").transform.DOScale(new Vector2(1, 1), 0);
            GameObject.Find("Onion1").transform.DOScale(new Vector2(1, 1), 0);
        }
        if (col.tag == "OnionTag")
        {
            ralsanix.elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(-0.5f, 0.4f), .5f, false);
            col.transform.DOScale(new Vector2(2f, 2), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);
            yield return new WaitForSeconds(1);
            Destroy(col.GetComponent<BoxCollider>());
            Destroy(col.GetComponent<BoxCollider>());
            GameObject.Find("Onion2").transform.DOScale(new Vector2(1, 1), 0);
        }
        if (col.tag == "OnionTag1")
        {
            ralsanix.elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(0.57f, 0.33f), .5f, false);
            col.transform.DOScale(new Vector2(2f, 2), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);
            // On1 is removed immediately. After 1 s, Level3.MeatFirst starts the next stage.
            Destroy(GameObject.Find("On1"));
            yield return new WaitForSeconds(1);
            FindObjectOfType<Level3>().MeatFirst();
        }
        if (col.tag == "MeatTag1")
        {
            ralsanix.elnerex.click();
            GameObject.Find("OilSound").GetComponent<AudioSource>().Stop();
            col.GetComponent<SpriteRenderer>().sortingOrder = 36;
            // checkMeat is set at contact, but Sand1inst is only set a second later, just before
            // SandFirst.
            GameManager.Instance.checkMeat = true;

            col.transform.DOLocalMove(new Vector2(0.06f, 0.56f), .5f, false);
            col.transform.DOScale(new Vector2(1, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);
            col.transform.parent = GameObject.Find("MainItem").transform;
            Destroy(col.GetComponent<Drag>());
            // Here the collider is destroyed at once instead of after a wait.
            Destroy(col.GetComponent<BoxCollider>());
            yield return new WaitForSeconds(1);
            GameManager.Instance.Sand1inst = true;
            FindObjectOfType<Level3>().SandFirst();
        }
        if (col.tag == "SandB")
        {
            ralsanix.elnerex.click();
            GameObject.Find("OilSound").GetComponent<AudioSource>().Stop();
            col.GetComponent<SpriteRenderer>().sortingOrder = 38;
            GameManager.Instance.Sand1Black = true;
            col.transform.DOLocalMove(new Vector2(-0.06f, 0.69f), .5f, false);
            col.transform.DOScale(new Vector2(1, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);
            col.transform.parent = GameObject.Find("MainItem").transform;
            Destroy(col.GetComponent<Drag>());
            Destroy(col.GetComponent<BoxCollider>());
            // Bottle1 slides in while the bowl slides out, each after 0.5 s, which starts the
            // sauce steps.
            GameObject.Find("Bottle1").transform.DOMoveX(-3.43f, 1, false).SetDelay(.5f);
            GameObject.Find("BowlSandvich").transform.DOMoveX(-8f, 1, false).SetDelay(.5f);
        }
        if (col.tag == "Sauce1")
        {
            // The sauce branches skip elnerex.click. The pour animation, particles and the sound
            // on the first child play instead.
            col.GetComponent<Animator>().enabled = true;
            Destroy(col.GetComponent<Drag>());
            Destroy(col.GetComponent<BoxCollider>());
            // Child 0 of each bottle must carry both a ParticleSystem and an AudioSource.
            col.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
            col.transform.GetChild(0).gameObject.GetComponent<AudioSource>().Play();
            // Layer1's alpha fades to 1 over 3 s, starting 0.7 s after contact, so the sauce
            // appears gradually on the dish.
            GameObject.Find("Layer1").GetComponent<SpriteRenderer>().DOFade(1, 3).SetDelay(.7f);
            // Each sauce hands on to the next bottle after 1.5 s: Sauce1 brings Bottle2, Sauce2
            // brings Bottle3 and Sauce3 brings Bottle4.
            GameObject.Find("Bottle2").transform.DOMoveX(-3.43f, 1, false).SetDelay(1.5f);
        }
        if (col.tag == "Sauce2")
        {
            col.GetComponent<Animator>().enabled = true;
            Destroy(col.GetComponent<Drag>());
            Destroy(col.GetComponent<BoxCollider>());
            col.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
            col.transform.GetChild(0).gameObject.GetComponent<AudioSource>().Play();
            GameObject.Find("Layer2").GetComponent<SpriteRenderer>().DOFade(1, 3).SetDelay(.3f);
            GameObject.Find("Bottle3").transform.DOMoveX(-3.43f, 1, false).SetDelay(1.5f);
        }
        if (col.tag == "Sauce3")
        {
            col.GetComponent<Animator>().enabled = true;
            Destroy(col.GetComponent<Drag>());
            Destroy(col.GetComponent<BoxCollider>());
            col.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
            col.transform.GetChild(0).gameObject.GetComponent<AudioSource>().Play();
            GameObject.Find("Layer3").GetComponent<SpriteRenderer>().DOFade(1, 3).SetDelay(.3f);
            // Layer4 starts its fade 1 s after Layer3's, so the two layers overlap.
            yield return new WaitForSeconds(1);
            GameObject.Find("Layer4").GetComponent<SpriteRenderer>().DOFade(1, 3);
            GameObject.Find("Bottle4").transform.DOMoveX(-3.43f, 1, false).SetDelay(1.5f);
        }
        if (col.tag == "Sauce4")
        {
            col.GetComponent<Animator>().enabled = true;
            Destroy(col.GetComponent<Drag>());
            Destroy(col.GetComponent<BoxCollider>());
            col.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
            col.transform.GetChild(0).gameObject.GetComponent<AudioSource>().Play();
            GameObject.Find("Layer5").GetComponent<SpriteRenderer>().DOFade(1, 3).SetDelay(.3f);
            yield return new WaitForSeconds(1);
            GameObject.Find("Layer6").GetComponent<SpriteRenderer>().DOFade(1, 3);
            // The waits add up to 1 + 1 + 0.2 = 2.2 s after contact. Indi2 appears at 2 s, and
            // MainItem's own BoxCollider turns on 0.2 s later.
            yield return new WaitForSeconds(1);
            GameObject.Find("Indi2").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(.2f);
            GameObject.Find("MainItem").GetComponent<BoxCollider>().enabled = true;
        }
    }

    /// <summary>
    /// Used as the OnComplete callback for the bowl's return in PeperTag and for the CucumberTag2
    /// bounce. It adds one to itemsCount and then calls Cheseee on the first Level3 found.
    /// </summary>
    void InBowlCheese()
    {

        GameManager.Instance.itemsCount++;
        FindObjectOfType<Level3>().Cheseee();
    }
    /// <summary>
    /// Used as the OnStart callback for the bounce and layer tweens, so it runs when those tweens
    /// begin after their delays. It requires an active HitA object that has a ParticleSystem.
    /// </summary>
    void PlayEffects()
    {
        ralsanix.elnerex.click();
        GameObject.Find("HitA").GetComponent<ParticleSystem>().Play();
    }
    void Update()
    {

    }
}
