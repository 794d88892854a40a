using UnityEngine;

public class CameraFollow : MonoBehaviour {
    public Transform target;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Tracks x only once the target passes x = 0; z stays fixed at -10.
        if (target.position.x > 0) {
            transform.position = new Vector3(target.position.x, transform.position.y, -10);
        }
	}
}
