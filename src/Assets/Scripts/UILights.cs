/*
 * Sets an Image's colour each frame from three flags: red wins, green shows only when grey is also
 * set, grey alone gives grey, and otherwise the colour is white.
 */
using UnityEngine;
using UnityEngine.UI;

public class UILights : MonoBehaviour {
	// RED/GREEN 
	public bool grey = false;

	public bool red;
	public bool green;

	public Image im;

	void Start () {
		grey = false;
		red = false;
		green = false;

		im = GetComponent<Image> ();
	}



	void Update () {



		if (red) {
			
			im.color = Color.red;
		}
		
		else if (green && grey) {
			im.color = Color.green;
		} else if(grey){
			
			im.color = Color.grey;
		}

		else
		{
			im.color = Color.white;
		}

		
	}


}
