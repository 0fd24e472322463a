/*
 * Main menu scene. Start shows the banner and sets the BGS audio source to full volume, calling
 * Play only when it is not already playing, so a running track is not restarted. Next routes to
 * scene 1 through LoadingScene, and R and M each open a fixed web address.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
    // Use this for initialization
    void Start () {
        ralsanix.elnerex.ShowAddBanner(ralsanix.elnerex.BannerPosition.Top);
        GameObject.Find("BGS").GetComponent<AudioSource>().volume=1.0f;
        if(!GameObject.Find("BGS").GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("BGS").GetComponent<AudioSource>().Play();
        }
	}
	void Next () {
        LoadingScene.SceneNumber = 1;
        Application.LoadLevel("LoadingScene");
        
	}
	public void PlayBtn () {
		// Turns on the sprites of Play's first two children; Play needs at least two.
		for(int i=0;i<2;i++){
			GameObject.Find("Play").transform.GetChild(i).gameObject.GetComponent<SpriteRenderer>().enabled=true;
		}
       
	}
	void R () {
		 Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.kitchengame");

    }
    void M () {
		 Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");

    }
    // Update is called once per frame
    void Update () {
		
	}



}
