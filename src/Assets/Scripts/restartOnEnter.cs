using UnityEngine;

public class restartOnEnter : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D collision){

		// Any collider entering, whatever its tag, loads build index 0.
		Application.LoadLevel(0);

	}
}
