/*
 * Drives a hinge motor from keys 3 and 4 and from the StartClockwise, StartCounterClockwise and
 * StopRot calls that Head1 makes during playback. motorRef is a copy of the hinge's JointMotor2D
 * struct, so changes reach the hinge only when Update assigns it back, and a call takes effect on
 * this object's next Update.
 */
using UnityEngine;

public class Larm1 : MonoBehaviour {
    public HingeJoint2D hinge;
    private JointMotor2D motorRef;
    public float speed;
    public Head1 brain;


    // Use this for initialization
    void Start() {
        hinge = GetComponent<HingeJoint2D>();
        motorRef = hinge.motor;
        speed = 25f;
    }

    // Update is called once per frame
    void Update() {
        if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            print("3");
            motorRef.motorSpeed = speed;
        }
        if (Input.GetKeyUp(KeyCode.Alpha3))
        {
            print("!3");
            motorRef.motorSpeed = 0;
        }
        if (Input.GetKeyDown(KeyCode.Alpha4))
        {
            print("4");
            motorRef.motorSpeed = -speed;
        }
        if (Input.GetKeyUp(KeyCode.Alpha4))
        {
            print("!4");
            motorRef.motorSpeed = 0;
        }
        hinge.motor = motorRef;
        // Speed is copied after the motor is applied, so a new brain speed reaches the key
        // handlers one frame later; the 25 set in Start lasts only until the first Update.
        speed = brain.speed;


    }
    public void StartClockwise() {
        motorRef.motorSpeed = speed;
    }
    public void StopRot() {
        motorRef.motorSpeed = 0;
    }
    public void StartCounterClockwise() {
        motorRef.motorSpeed = -speed;
    }
}
