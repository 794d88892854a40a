using UnityEngine;
using UnityEngine.SceneManagement;

public class StartScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void changeScene(){
		print("tested");
		Statics.Q = "p";
		Statics.W = "p";
		Statics.E = "p";
		Statics.R = "p";
		Statics.T = "p";
		Statics.A = "p";
		Statics.S = "p";
		Statics.D = "p";
		Statics.F = "p";
		// Every Statics value is set to "p" before build index 1 loads.
		Application.LoadLevel(1);

	}
}
