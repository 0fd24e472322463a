/*
 * Runs the drop-and-place sequence for a Unity level, reacting when a dragged object enters this
 * object's trigger collider. The entering collider's tag picks a branch. Most branches strip the
 * object's Drag component, reparent it under "MainItem" and tween it into a fixed local slot. Many
 * also slide other named scene objects along X, reveal or destroy objects, or fade in layers.
 * State is shared through flags and itemsCount on GameManager.Instance, and through calls to
 * Level2's Cheseee, MeatFirst and SandFirst. Every scene object is looked up by name with
 * GameObject.Find, so renaming or deactivating one makes its branch throw a
 * NullReferenceException.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using ralsanix;

/// <summary>
/// Meant to sit on the object that items are dropped onto, since only the entering collider's
/// components are changed.
/// </summary>
public class CollisionMaiLevel2 : MonoBehaviour
{
  
    // Use this for initialization
    void Start()
    {

    }

  

    /// <summary>
    /// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so branches can yield with
    /// WaitForSeconds. The ifs are not chained with else, but a collider has one tag and all the
    /// tested strings differ, so at most one branch runs per contact.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {

        // Logs the tag of every collider that enters, including ones no branch handles.
        Debug.Log("" + col.tag);


        if (col.tag == "SandTagB")
        {          
            // Each branch except the Sauce ones calls elnerex.click() on contact. Branches whose
            // scale tween has OnStart(PlayEffects) call it a second time when that tween starts.
            elnerex.click();

            GameObject.Find("OilSound").GetComponent<AudioSource>().Stop();
            // Sorting orders on placed pieces rise from 28 to 37 across the branches, so each
            // later piece is drawn over the earlier ones.
            col.GetComponent<SpriteRenderer>().sortingOrder = 28;
            GameObject.Find("Indi4").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.CheckBlack = true;

            // DOTween reads the start value on the tween's first update, after the reparent below
            // in this same frame. That makes the target a position relative to MainItem.
            col.transform.DOLocalMove(new Vector2(-0.07f, 0.15f), 0.5f);
            // The scale waits 1 second, so PlayEffects fires about 1 second after contact and the
            // bounce ends at about 2 seconds.
            col.transform.DOScale(new Vector2(1, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);
            // Removing Drag keeps the player from pulling the piece away again once it is placed.
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;

            // Here the collider is removed by a 1 second delayed Destroy rather than a yield, so
            // the method does not pause in this branch.
            Destroy(col.GetComponent<BoxCollider>(), 1f);
            FindObjectOfType<Level2>().Cheseee();
        }


        if (col.tag == "CheseA")
        {
            elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(-0.07f, 0.19f), 0.5f);
            col.transform.DOScale(new Vector2(1.5f, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);
            // Slides BowlSandvich out to x = -8 and brings Ketchup to x = -3.81 over the same
            // second.
            GameObject.Find("BowlSandvich").transform.DOMoveX(-8, 1f);
            GameObject.Find("Ketchup").transform.DOMoveX(-3.81f, 1f).SetEase(Ease.InOutBack);

            // The collider stays on for half a second before it is destroyed.
            yield return new WaitForSeconds(0.5f);
            Destroy(col.GetComponent<BoxCollider>());


        }

        if (col.tag == "KTag")
        {
            elnerex.click();
            Destroy(col.GetComponent<Drag>());
            // The count is raised before Cheseee is called, so Cheseee sees the new value.
            GameManager.Instance.itemsCount++;
            FindObjectOfType<Level2>().Cheseee();
            Debug.Log("" + GameManager.Instance.itemsCount);
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(-0.93f, 1.84f), 0.5f);
            col.transform.DORotate(new Vector3(0, 0, -107f), 0.5f);
            // Expects a "KetchupLayer" object; it stretches to (1.5, 1) over 2 seconds, starting
            // 0.5 seconds after contact.
            GameObject.Find("KetchupLayer").transform.DOScale(new Vector2(1.5f, 1), 2f).SetDelay(0.5f).OnStart(PlayEffects);
            // Needs a first child with a ParticleSystem, or this throws.
            col.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("KetchupSound").GetComponent<AudioSource>().Play();
            // After 3 seconds the ketchup slides to x = 8 while BowlSandvich returns to x = -3.63.
            col.transform.DOMoveX(8, 1f).SetDelay(3f);
            GameObject.Find("BowlSandvich").transform.DOMoveX(-3.63f, 1).SetDelay(3f);
        }
        if (col.tag == "SaladTag")
        {
            elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(-0.72f, 0.34f), 0.5f);
            col.transform.DOScale(new Vector2(1, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);
            GameObject.Find("Salad1").transform.DOScale(new Vector2(1, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1f);
            yield return new WaitForSeconds(0.5f);
            Destroy(col.GetComponent<BoxCollider>());

        }
        if (col.tag == "SaladTag1")
        {
            elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(0.38f, 0.44f), 0.5f);
            col.transform.DOScale(new Vector2(1, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);
            // Both moves start after a 1 second delay, so the sandwich bowl leaves as the egg bowl
            // arrives.
            GameObject.Find("BowlSandvich").transform.DOMoveX(-8, 1).SetDelay(1f);
            GameObject.Find("BowlEgg").transform.DOMoveX(-3.4f, 1).SetDelay(1f);



            yield return new WaitForSeconds(0.5f);
            Destroy(col.GetComponent<BoxCollider>());

        }
        if (col.tag == "Egg1")
        {
            elnerex.click();
            GameObject.Find("OilSound").GetComponent<AudioSource>().Stop();
            // Sorting order is set to 27 here and then to 32 further down, so the piece ends at
            // 32.
            col.GetComponent<SpriteRenderer>().sortingOrder = 27;
            GameManager.Instance.CheckBlackEgg = true;
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(-0.07f, 0.35f), 0.5f);
            col.transform.DOScale(new Vector2(1.5f, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);
            col.GetComponent<SpriteRenderer>().sortingOrder = 32;
            GameObject.Find("Peper").transform.DOMoveX(-3.4f, 1).SetDelay(1f);
         
            yield return new WaitForSeconds(0.5f);
            Destroy(col.GetComponent<BoxCollider>());

        }
        // The shaker is not reparented, so its local targets are in its own parent's space.
        if (col.tag == "PeperTag")
        {
            elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.DORotate(new Vector3(0, 0, 180), 0.8f);

            col.transform.DOLocalMove(new Vector2(3.2f, 1.45f), 0.5f);
            col.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();

            // Five passes of two 0.3 second waits give about 3 seconds of shaking between y = 1.45
            // and 1.37, with SaltSound played ten times.
            for (int i = 0; i < 5; i++)
            {
                yield return new WaitForSeconds(0.3f);
                col.transform.DOLocalMove(new Vector2(3.2f, 1.37f), 0.5f);
                GameObject.Find("SaltSound").GetComponent<AudioSource>().Play();
                yield return new WaitForSeconds(0.3f);
                col.transform.DOLocalMove(new Vector2(3.2f, 1.45f), 0.5f);
                GameObject.Find("SaltSound").GetComponent<AudioSource>().Play();

            }
            col.transform.DOMoveX(8, 1f).SetDelay(0.5f);
            // InBowlCheese runs when this tween completes, about 2 seconds after the loop ends,
            // and raises itemsCount.
            GameObject.Find("BowlSandvich").transform.DOMoveX(-3.42f, 1).SetDelay(1f).OnStart(PlayEffects).OnComplete(InBowlCheese);
            yield return new WaitForSeconds(0.5f);
            GameObject.Find("Cu1").transform.DOScale(new Vector3(1, 1, 1), 1f);
            Destroy(col.GetComponent<BoxCollider>());
        }

        if (col.tag == "CucumberTag")
        {
            elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(-0.84f, 0.37f), 0.5f);
            col.transform.DOScale(new Vector2(1, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);


            yield return new WaitForSeconds(1f);
            Destroy(col.GetComponent<BoxCollider>());
            // A zero-duration scale snaps Cucumber1 to full size.
            GameObject.Find("Cucumber1").transform.DOScale(new Vector3(1, 1, 1), 0f);
        }
        if (col.tag == "CucumberTag1")
        {
            elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(-0.186f, 0.42f), 0.5f);
            col.transform.DOScale(new Vector2(1, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);


            yield return new WaitForSeconds(1f);
            GameObject.Find("Cucumber2").transform.DOScale(new Vector3(1, 1, 1), 0f);
        }
        if (col.tag == "CucumberTag2")
        {
            elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(0.379f, 0.478f), 0.5f);
            // Only this cucumber branch counts toward itemsCount, through OnComplete at about 2
            // seconds.
            col.transform.DOScale(new Vector2(1, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects).OnComplete(InBowlCheese);
            // Cu1 is destroyed at once, and Re1 appears 1 second later.
            Destroy(GameObject.Find("Cu1"));
            yield return new WaitForSeconds(1f);
            GameObject.Find("Re1").transform.DOScale(new Vector3(1, 1, 1), 0f);
        }


        //RED

        if (col.tag == "RedTag")
        {
            elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(-0.593f, 0.515f), 0.5f);
            col.transform.DOScale(new Vector2(1, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);


            yield return new WaitForSeconds(1f);
            Destroy(col.GetComponent<BoxCollider>());
            GameObject.Find("Red1").transform.DOScale(new Vector2(1, 1), 0f);
        }
        if (col.tag == "RedTag1")
        {
            elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(0.24f, 0.54f), 0.5f);
            col.transform.DOScale(new Vector2(1, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);


            yield return new WaitForSeconds(1f);
            Destroy(col.GetComponent<BoxCollider>());
            // Removes Re1 and grows On1 and Onion1 to full size over half a second.
            Destroy(GameObject.Find("Re1"));
            GameObject.Find("On1").transform.DOScale(new Vector2(1, 1), 0.5f);
            GameObject.Find("Onion1").transform.DOScale(new Vector2(1, 1), 0.5f);
        }
        if (col.tag == "OnionTag")
        {
            elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(-0.89f, 0.54f), 0.5f);
            col.transform.DOScale(new Vector2(1, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);


            yield return new WaitForSeconds(1f);
            Destroy(col.GetComponent<BoxCollider>());
            Destroy(col.GetComponent<BoxCollider>());
            GameObject.Find("Onion2").transform.DOScale(new Vector2(1, 1), 0f);
        }
        if (col.tag == "OnionTag1")
        {
            elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(-0.13f, 0.61f), 0.5f);
            col.transform.DOScale(new Vector2(1, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);
            // On1 is destroyed at once; Level2.MeatFirst is called 1 second later.
            Destroy(GameObject.Find("On1"));

            yield return new WaitForSeconds(1f);

            FindObjectOfType<Level2>().MeatFirst();


        }

        if (col.tag == "MeatTag1")
        {
            elnerex.click();
            GameObject.Find("OilSound").GetComponent<AudioSource>().Stop();
            // The GameManager flag is set before the tweens. The collider is removed right away,
            // unlike the delayed removal in earlier branches.
            col.GetComponent<SpriteRenderer>().sortingOrder = 36;
            GameManager.Instance.checkMeat = true;
            col.transform.DOLocalMove(new Vector2(-0.192f, 0.73f), 0.5f);
            col.transform.DOScale(new Vector2(1, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);
            col.transform.parent = GameObject.Find("MainItem").transform;

            Destroy(col.GetComponent<Drag>());
            Destroy(col.GetComponent<BoxCollider>());
            yield return new WaitForSeconds(1f);


                // Sand1inst is set just before SandFirst, 1 second after contact.
                GameManager.Instance.Sand1inst = true;


                FindObjectOfType<Level2>().SandFirst();


        }
        if (col.tag == "SandB")
        {
            elnerex.click();
            col.GetComponent<SpriteRenderer>().sortingOrder = 37;
            GameObject.Find("OilSound").GetComponent<AudioSource>().Stop();
            GameManager.Instance.Sand1Black = true;
            col.transform.DOLocalMove(new Vector2(-0.12f, 0.88f), 0.5f);
            col.transform.DOScale(new Vector2(1, 1), 1f).SetEase(Ease.OutBounce).SetDelay(1).OnStart(PlayEffects);
            col.transform.parent = GameObject.Find("MainItem").transform;
            Destroy(col.GetComponent<Drag>());
            Destroy(col.GetComponent<BoxCollider>());
            // After half a second Bottle1 slides in to x = -3.43 while BowlSandvich slides out to
            // x = -8.
            GameObject.Find("Bottle1").transform.DOMoveX(-3.43f, 1).SetDelay(0.5f);
            GameObject.Find("BowlSandvich").transform.DOMoveX(-8f, 1).SetDelay(0.5f);

        }


        if (col.tag == "Sauce1")
        {
            // Sauce bottles play their own Animator and the first child's particles and sound.
            // They do not call elnerex.click or PlayEffects.
            col.GetComponent<Animator>().enabled = true;
            Destroy(col.GetComponent<Drag>());
            Destroy(col.GetComponent<BoxCollider>());
            col.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
            col.transform.GetChild(0).gameObject.GetComponent<AudioSource>().Play();
            // Layer1's alpha goes to 1 over 3 seconds after a 0.3 second delay, and the next
            // bottle arrives at 1.5 seconds.
            GameObject.Find("Layer1").GetComponent<SpriteRenderer>().DOFade(1, 3).SetDelay(0.3f);
            GameObject.Find("Bottle2").transform.DOMoveX(-3.43f, 1).SetDelay(1.5f);
        }
        if (col.tag == "Sauce2")
        {
            col.GetComponent<Animator>().enabled = true;
            Destroy(col.GetComponent<Drag>());
            Destroy(col.GetComponent<BoxCollider>());
            col.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
            col.transform.GetChild(0).gameObject.GetComponent<AudioSource>().Play();
            GameObject.Find("Layer2").GetComponent<SpriteRenderer>().DOFade(1, 3).SetDelay(0.3f);
            GameObject.Find("Bottle3").transform.DOMoveX(-3.43f, 1).SetDelay(1.5f);

        }
        if (col.tag == "Sauce3")
        {
            col.GetComponent<Animator>().enabled = true;
            Destroy(col.GetComponent<Drag>());
            Destroy(col.GetComponent<BoxCollider>());
            col.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
            col.transform.GetChild(0).gameObject.GetComponent<AudioSource>().Play();
            GameObject.Find("Layer3").GetComponent<SpriteRenderer>().DOFade(1, 3).SetDelay(0.3f);

            // Indi2 is shown at 1 second and MainItem's BoxCollider is switched on at 1.2 seconds,
            // in that order.
            yield return new WaitForSeconds(1f);
            GameObject.Find("Indi2").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(0.2f);
            GameObject.Find("MainItem").GetComponent<BoxCollider>().enabled = true;
        }

    }
    

    /// <summary>
    /// Used as the OnComplete callback of two tweens; it increments itemsCount before calling
    /// Level2.Cheseee.
    /// </summary>
    private void InBowlCheese()
    {
        GameManager.Instance.itemsCount++;
        FindObjectOfType<Level2>().Cheseee();
    }
    /// <summary>
    /// Used as the OnStart callback of the scale tweens, so it runs after each tween's delay. It
    /// calls elnerex.click() and plays the "HitA" particle system.
    /// </summary>
    private void PlayEffects()
    {
      
        elnerex.click();
      
        GameObject.Find("HitA").GetComponent<ParticleSystem>().Play();
      
    }

    // Update is called once per frame
    void Update()
    {

    }
}
