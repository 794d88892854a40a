/*
 * Turns off 2D collisions within and between layers 8 to 11 once at start, covering all ten pairs.
 * The setting is global to Physics2D, not tied to this object.
 */
using UnityEngine;

public class rightArm : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Physics2D.IgnoreLayerCollision(8, 8);
		Physics2D.IgnoreLayerCollision(8, 9);
		Physics2D.IgnoreLayerCollision(8, 10);
		Physics2D.IgnoreLayerCollision(8, 11);
		Physics2D.IgnoreLayerCollision(9, 10);
		Physics2D.IgnoreLayerCollision(9, 9);
		Physics2D.IgnoreLayerCollision(9, 11);
		Physics2D.IgnoreLayerCollision(10, 11);
		Physics2D.IgnoreLayerCollision(10, 10);
		Physics2D.IgnoreLayerCollision(11, 11);

	}
	
	// Update is called once per frame
	void Update () {
	
	}


}
