using UnityEngine;

public class SaerchingIndicator : MonoBehaviour {
	public float speed;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Turns speed degrees per second about z, whatever the frame rate.
		transform.Rotate (0,0,Time.deltaTime*speed);
	}
}
