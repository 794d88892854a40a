/*
 * Drives a hinge motor with keys 9 and 0 or UI buttons, with speed coming from Head1 each frame;
 * releasing a key stops it.
 */
using UnityEngine;

public class Rthigh1 : MonoBehaviour {

	public HingeJoint2D hinge;
	private JointMotor2D motorRef;
	public float speed;
	public Head1 brain;

	void Start () {

		hinge = GetComponent<HingeJoint2D>();
		motorRef = hinge.motor;
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown (KeyCode.Alpha9))
		{
			print ("9");
			motorRef.motorSpeed = speed;
		}

		if (Input.GetKeyUp (KeyCode.Alpha9))
		{
			print ("!9");
			motorRef.motorSpeed = 0;
		}
		
		if (Input.GetKeyDown (KeyCode.Alpha0))
		{
			print ("0");
			motorRef.motorSpeed = -speed;
		}

		if (Input.GetKeyUp (KeyCode.Alpha0))
		{
			print ("!0");
			motorRef.motorSpeed = 0;
		}
		
		// Writing the edited struct copy back here is what applies both key and UI changes to the
		// joint.
		hinge.motor = motorRef;
		speed = brain.speed;

	}



	//UI stuff
	
	public void StartClockwise(){

		// Takes effect when the next Update assigns the motor.
		motorRef.motorSpeed = speed;



	}

	public void StopRot(){
		
		motorRef.motorSpeed = 0;
		
	}

	public void StartCounterClockwise(){
		
		motorRef.motorSpeed = -speed;
		
	}



}
