using UnityEngine;

public class Torso : MonoBehaviour {

	// Use this for initialization

	public Collider2D col;

	void Start () {

		col = GetComponent<Collider2D>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter2D(Collision2D coll) {

		if (coll.gameObject.tag == "BodyPart") {

			// The first contact still happens; only later contacts between this pair are skipped.
			Physics2D.IgnoreCollision(coll.collider, col);

		}
}
}
