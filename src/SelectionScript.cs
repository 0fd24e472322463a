/*
 * Level select screen. Start unlocks buttons from saved flags and turns BGS down to 0.3 volume.
 * Btn stores the chosen level in GameManager.CheckLevelNo and loads LoadingScene, and Escape
 * returns to build index 1.
 */
using UnityEngine;
public class SelectionScript : MonoBehaviour {

	void Start(){
		ralsanix.elnerex.ShowAddBanner(ralsanix.elnerex.BannerPosition.BottomLeft);
		// Lock1 equal to 1 removes the Lock2 cover and enables button "2". Lock2 does the same for
		// Lock3 and button "3". Unset keys read as 0, so those buttons keep their scene state.
		if(PlayerPrefs.GetInt("Lock1")==1){
			Destroy(GameObject.Find("Lock2"));
			GameObject.Find ("2").GetComponent<tk2dButton> ().enabled = true;
		}
		if (PlayerPrefs.GetInt ("Lock2") == 1) {
			Destroy(GameObject.Find("Lock3"));
			GameObject.Find ("3").GetComponent<tk2dButton> ().enabled = true;
		}
        GameObject.Find("BGS").GetComponent<AudioSource>().volume = 0.3f;
	}

	/// <summary>
	/// Every handled level maps to scene number level plus 1, for example 4 → 5 and 10 → 11. A
	/// value outside 1 to 10 still sets CheckLevelNo but loads nothing.
	/// </summary>
	void Btn (int Select) {
		GameManager.Instance.CheckLevelNo = Select;
        Debug.Log(""+Select);
		switch (GameManager.Instance.CheckLevelNo) {
		case 1:
			LoadingScene.SceneNumber = 2;
			Application.LoadLevel ("LoadingScene");
			break;
		case 2:
			LoadingScene.SceneNumber = 3;
			Application.LoadLevel ("LoadingScene");
			break;
		case 3:
			LoadingScene.SceneNumber = 4;
			Application.LoadLevel ("LoadingScene");
			break;
		case 4:
			LoadingScene.SceneNumber = 5;
			Application.LoadLevel ("LoadingScene");
			break;
		case 5:
			LoadingScene.SceneNumber = 6;
			Application.LoadLevel ("LoadingScene");
			break;
		case 6:
			LoadingScene.SceneNumber = 7;
			Application.LoadLevel ("LoadingScene");
			break;
		case 7:
			LoadingScene.SceneNumber = 8;
			Application.LoadLevel ("LoadingScene");
			break;
		case 8:
			LoadingScene.SceneNumber = 9;
			Application.LoadLevel ("LoadingScene");
			break;
        case 9:
            LoadingScene.SceneNumber = 10;
            Application.LoadLevel("LoadingScene");
            break;
        case 10:
			LoadingScene.SceneNumber = 11;
			Application.LoadLevel ("LoadingScene");
			break;
		}

	}
	void Update()
	{
		// GetKey is true on every frame that Escape is held. This path loads build index 1
		// directly and does not go through LoadingScene.
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel (1);
		}
	}
}
