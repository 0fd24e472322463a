using UnityEngine;
using UnityEngine.UI;

public class ExitPopUp : MonoBehaviour {

    public GameObject ExitPopBg;

    public GameObject playOfMainPage;
    public GameObject rateOfMainPage;
    public GameObject moreFunOfMainPage;
    public AudioSource buttonAudioSource;
    public AudioClip buttonClickSound;



    public string RateUs_Android;
    public string MoreFun_Android;

    public string RateUs_iOS;
    public string MoreFun_iOS;

    public Color[] arrayOfColors = new Color[7];

    void Start ()
    {
        ExitPopBg.SetActive(false);
    }

    void Update ()
    {
        // Checking activeSelf stops the popup from being opened again while Escape is held.
        if (Input.GetKey (KeyCode.Escape) && ExitPopBg.activeSelf == false)
        {
            Debug.Log ("Exit Button Pressed");
            ExitPopBg.SetActive(true);
            if(playOfMainPage != null)
            {
                playOfMainPage.SetActive (false);
            }
            if(rateOfMainPage != null)
            {
                rateOfMainPage.SetActive (false);
            }
            if(moreFunOfMainPage != null)
            {
                moreFunOfMainPage.SetActive (false);
            }
        }
    }

    public void YesButton()
    {   buttonAudioSource.PlayOneShot(buttonClickSound);
        Application.Quit ();
    }

    public void NoButton()
    {   buttonAudioSource.PlayOneShot(buttonClickSound);
        // Sets the background colour back to white before hiding it.
        ExitPopBg.GetComponent<Image>().color = Color.white;
        ExitPopBg.SetActive(false);

        if (playOfMainPage != null)
        {
            playOfMainPage.SetActive(true);
        }
        if (rateOfMainPage != null)
        {
            rateOfMainPage.SetActive(true);
        }
        if (moreFunOfMainPage != null)
        {
            moreFunOfMainPage.SetActive(true);
        }
    }

    public void rateButton()
    {   
        buttonAudioSource.PlayOneShot(buttonClickSound);
#if UNITY_IOS
        Application.OpenURL (RateUs_iOS);
#else
        Application.OpenURL (RateUs_Android);
#endif
    }

    public void moreFunButton()
    {   buttonAudioSource.PlayOneShot(buttonClickSound);
#if UNITY_IOS
        Application.OpenURL(MoreFun_iOS);
#else
        Application.OpenURL(MoreFun_Android);
#endif
    }
}
