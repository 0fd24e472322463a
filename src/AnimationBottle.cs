using UnityEngine;
using ralsanix;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class AnimationBottle : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    public void StopAnimation()
    {
        // The Animator is turned off first so it no longer drives this object.
        gameObject.GetComponent<Animator>().enabled = false;
        gameObject.transform.DOMoveX(8, 1);
        Destroy(gameObject.transform.GetChild(0).gameObject);
        // Destroyed after 0.2 s, well before the 1 s slide finishes.
        Destroy(gameObject, 0.2f);
    }
  
    // Update is called once per frame
    void Update()
    {

    }
   
}
