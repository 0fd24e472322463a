/*
 * Builds a stacked item under the MainItem object as tagged pieces enter this trigger. Most
 * branches remove the piece's Drag component and parent it under MainItem. They tween it to a
 * local height that climbs with each layer, bounce its scale to 1 and bring the next ingredient or
 * bowl on screen. Progress goes to the GameManager singleton and to Level1 through Cheseee,
 * MeatFirst and SandFirst. InBowlCheese and PlayEffects act as shared tween callbacks.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;
using ralsanix;

public class CollisionMai : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    /// <summary>
    /// Runs as a coroutine, so branches can wait between steps. The tag checks are independent ifs.
    /// </summary>
    IEnumerator OnTriggerEnter(Collider col)
    {
        Debug.Log("" + col.tag);

        if (col.tag == "SandTagB")
        {
            elnerex.click();
            GameObject.Find("OilSound").GetComponent<AudioSource>().Stop();
            col.GetComponent<SpriteRenderer>().sortingOrder = 28;
            GameObject.Find("Indi4").GetComponent<SpriteRenderer>().enabled = false;
            GameManager.Instance.CheckBlack = true;
            // Target local y values rise per layer (0.15 here, then 0.32, 0.63, 0.8, 0.92, 1.02,
            // 1.11 and 1.21), so each piece sits above the last. The bounce waits 1 s, starting
            // after the 0.5 s move has ended.
            col.transform.DOLocalMove(new Vector2(-0.07f, 0.15f), 0.5f);
            col.transform.DOScale(new Vector2(1f, 1), 1).SetEase(Ease.OutBounce).SetDelay(1f).OnStart(PlayEffects);

            Destroy(col.GetComponent<Drag>());
            // The tweens write localPosition on later frames, so their targets end up as offsets
            // inside MainItem.
            col.transform.parent = GameObject.Find("MainItem").transform;
            FindObjectOfType<Level1>().Cheseee();

            // The box collider is removed after 1 s, at the moment the bounce starts.
            Destroy(col.GetComponent<BoxCollider>(), 1f);

        }

        if (col.tag == "CheseA")
        {
            elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(-0.07f, 0.32f), 0.5f);
            col.transform.DOScale(new Vector2(1f, 1), 1).SetEase(Ease.OutBounce).SetDelay(1f).OnStart(PlayEffects);

            // Swaps bowls: the sandwich bowl leaves to x = -8 while the ketchup moves in to x =
            // -3.81.
            GameObject.Find("BowlSandvich").transform.DOMoveX(-8, 1);
            GameObject.Find("Ketchup").transform.DOMoveX(-3.81f, 1).SetEase(Ease.InOutBack);

            Destroy(col.GetComponent<BoxCollider>(), 1f);
        }

        if (col.tag == "KTag")
        {
            elnerex.click();
            Destroy(col.GetComponent<Drag>());
            GameManager.Instance.itemsCount++;
            FindObjectOfType<Level1>().Cheseee();
            Debug.Log("" + GameManager.Instance.itemsCount);
            col.transform.parent = GameObject.Find("MainItem").transform;
            // The bottle is tipped by -107 degrees above the stack, and the ketchup layer grows to
            // full size over 2 s, starting 0.5 s after entry.
            col.transform.DOLocalMove(new Vector2(-0.93f, 1.84f), 0.5f);
            col.transform.DORotate(new Vector3(0, 0, -107), 0.5f);

            GameObject.Find("KetchupLayer").transform.DOScale(new Vector2(1, 1), 2).SetDelay(0.5f).OnStart(PlayEffects);
            // The bottle needs a ParticleSystem on its first child; GetChild(0) throws if it has
            // no children.
            col.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(0.5f);

            GameObject.Find("KetchupSound").GetComponent<AudioSource>().Play();

            // The bottle leaves to x = 8 and the sandwich bowl returns to -3.63 3 s after the 0.5
            // s wait, which is 3.5 s after entry.
            col.transform.DOMoveX(8, 1).SetDelay(3);

            GameObject.Find("BowlSandvich").transform.DOMoveX(-3.63f, 1).SetDelay(3);

        }

        if (col.tag == "SaladTag")
        {
            elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(-0.07f, 0.63f), 0.5f);
            col.transform.DOScale(new Vector2(1f, 1), 1).SetEase(Ease.OutBounce).SetDelay(1f).OnStart(PlayEffects);

            GameObject.Find("BowlSandvich").transform.DOMoveX(-8, 1).SetDelay(1);
            // The egg bowl enters on the same 1 s delay that the sandwich bowl leaves on.
            GameObject.Find("BowlEgg").transform.DOMoveX(-3.4f, 1).SetDelay(1);
            Destroy(col.GetComponent<BoxCollider>(), 1f);

        }

        if (col.tag == "Egg1")
        {
            elnerex.click();

            GameObject.Find("OilSound").GetComponent<AudioSource>().Stop();
            col.GetComponent<SpriteRenderer>().sortingOrder = 27;
            GameManager.Instance.CheckBlackEgg = true;

            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(-0.07f, 0.8f), 0.5f);
            col.transform.DOScale(new Vector2(1f, 1), 1).SetEase(Ease.OutBounce).SetDelay(1f).OnStart(PlayEffects);
            // This later assignment wins, so the egg is drawn at sorting order 32.
            col.GetComponent<SpriteRenderer>().sortingOrder = 32;

            GameObject.Find("Peper").transform.DOMoveX(-3.4f, 1).SetDelay(1);
            yield return new WaitForSeconds(0.5f);

            Destroy(col.GetComponent<BoxCollider>(), 1f);
        }

        if (col.tag == "PeperTag")
        {
            elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.DORotate(new Vector3(0, 0, 180), 0.8f);
            col.transform.DOMove(new Vector2(3.2f, 1.45f), 0.5f);
            // The pepper is reparented under the object named "GameObject", so the shake below
            // moves it in that object's local space.
            col.transform.parent = GameObject.Find("GameObject").transform;
            col.transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
            // Five rounds of 0.3 s + 0.3 s make a 3 s shake between local y 1.37 and 1.45.
            // SaltSound plays twice per round, ten times in all.
            for (int i = 0; i < 5; i++)
            {
                yield return new WaitForSeconds(0.3f);
                col.transform.DOLocalMove(new Vector2(3.2f, 1.37f), 0.5f);
                GameObject.Find("SaltSound").GetComponent<AudioSource>().Play();
                yield return new WaitForSeconds(0.3f);
                col.transform.DOLocalMove(new Vector2(3.2f, 1.45f), 0.5f);
                GameObject.Find("SaltSound").GetComponent<AudioSource>().Play();

            }
            col.transform.DOMoveX(8, 1).SetDelay(0.5f);
            // The sandwich bowl returns to x = -3.42 after 1 s, and on arrival InBowlCheese counts
            // one more item.
            GameObject.Find("BowlSandvich").transform.DOMoveX(-3.42f, 1).SetDelay(1).OnStart(PlayEffects).OnComplete(InBowlCheese);
            Destroy(col.GetComponent<Drag>());
            Destroy(col.GetComponent<BoxCollider>());

        }

        if (col.tag == "CucumberTag")
        {
            elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(-0.07f, 0.92f), 0.5f);
            // Here the item is counted via InBowlCheese when the bounce completes, 2 s after
            // entry.
            col.transform.DOScale(new Vector2(1f, 1), 1).SetEase(Ease.OutBounce).SetDelay(1f).OnComplete(InBowlCheese).OnStart(PlayEffects);
            yield return new WaitForSeconds(1f);
        }

        if (col.tag == "RedTag")
        {
            elnerex.click();
            Destroy(col.GetComponent<Drag>());
            col.transform.parent = GameObject.Find("MainItem").transform;
            col.transform.DOLocalMove(new Vector2(-0.07f, 1.02f), 0.5f);
            col.transform.DOScale(new Vector2(1f, 1), 1).SetEase(Ease.OutBounce).SetDelay(1f).OnStart(PlayEffects);
            yield return new WaitForSeconds(1f);
            // Waits out the 1 s bounce delay before calling Level1.MeatFirst.
            FindObjectOfType<Level1>().MeatFirst();
        }

        if (col.tag == "MeatTag1")
        {
            elnerex.click();
            Destroy(col.GetComponent<Drag>());
            
            GameObject.Find("OilSound").GetComponent<AudioSource>().Stop();

            col.GetComponent<SpriteRenderer>().sortingOrder = 35;
            GameManager.Instance.checkMeat = true;
            col.transform.DOLocalMove(new Vector2(0.1f, 1.11f), 0.5f);
            col.transform.DOScale(new Vector2(1f, 1), 1).SetEase(Ease.OutBounce).SetDelay(1f).OnStart(PlayEffects);
            col.transform.parent = GameObject.Find("MainItem").transform;
            yield return new WaitForSeconds(1f);
            // Sand1inst is set only after the 1 s wait, just before Level1.SandFirst.
            GameManager.Instance.Sand1inst = true;
            FindObjectOfType<Level1>().SandFirst();
        }

        if (col.tag == "SandB")
        {
            elnerex.click();

            GameObject.Find("OilSound").GetComponent<AudioSource>().Stop();

            col.GetComponent<SpriteRenderer>().sortingOrder = 36;
            GameManager.Instance.Sand1Black = true;

            col.transform.DOLocalMove(new Vector2(0.1f, 1.21f), 0.5f);
            col.transform.DOScale(new Vector2(1f, 1), 1).SetEase(Ease.OutBounce).SetDelay(1f).OnStart(PlayEffects);
            col.transform.parent = GameObject.Find("MainItem").transform;
            // The collider is removed at once here, unlike the 1 s delayed removal in other
            // branches.
            Destroy(col.GetComponent<BoxCollider>());
            yield return new WaitForSeconds(1f);
            GameObject.Find("Indi2").GetComponent<SpriteRenderer>().enabled = true;
            yield return new WaitForSeconds(0.2f);
            // MainItem's own box collider is enabled only here, 1.2 s after this top layer enters
            // and after Indi2 is shown.
            GameObject.Find("MainItem").GetComponent<BoxCollider>().enabled = true;
        }
    }

    /// <summary>
    /// Shared by the pepper and cucumber tween callbacks: each call adds one to itemsCount, as the
    /// KTag branch does inline, then calls Level1.Cheseee.
    /// </summary>
    void InBowlCheese()
    {
        GameManager.Instance.itemsCount++;
        FindObjectOfType<Level1>().Cheseee();

    }

    /// <summary>
    /// Used as the OnStart callback of the bounce and bowl tweens, so the click and HitA particles
    /// fire when a delayed tween actually begins, not when it is created.
    /// </summary>
    void PlayEffects()
    {
        elnerex.click();

        GameObject.Find("HitA").GetComponent<ParticleSystem>().Play();
    }

    void Update()
    {

    }
}
