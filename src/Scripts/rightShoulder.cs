/*
 * Spins the object about its local X axis by deltaTime degrees each frame, adding one extra step
 * when Space is pressed.
 */
using UnityEngine;


public class rightShoulder : MonoBehaviour {
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetKeyDown (KeyCode.Space)) {
			transform.Rotate (Vector3.right * Time.deltaTime);
			print ("0");
		}
		
		
		transform.Rotate(Vector3.right, Time.deltaTime);
		
		
	}
}
