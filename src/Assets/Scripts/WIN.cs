using UnityEngine;

public class WIN : MonoBehaviour {

	// Use this for initialization

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Any collider entering, with no tag check, loads build index 2.
	/// </summary>
	void OnTriggerEnter2D(Collider2D col){
		
		Application.LoadLevel(2);
	}
}
