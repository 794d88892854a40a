/*
 * Drives a hinge motor from keys 1 and 2 and from Head1's playback calls. motorRef is a copy of
 * the JointMotor2D struct. Unlike the other joint scripts shown, each public method writes that
 * copy back to the hinge at once, so playback takes effect in the same frame. Speed starts at 25
 * and is replaced by brain.speed at the end of every Update.
 */
using UnityEngine;

public class Rarm1 : MonoBehaviour {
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
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            print("1");
            motorRef.motorSpeed = speed;
        }
        if (Input.GetKeyUp(KeyCode.Alpha1))
        {
            print("!1");
            motorRef.motorSpeed = 0;
        }
        if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            print("2");
            motorRef.motorSpeed = -speed;
        }
        if (Input.GetKeyUp(KeyCode.Alpha2))
        {
            print("!2");
            motorRef.motorSpeed = 0;
        }
        hinge.motor = motorRef;
        speed = brain.speed;


    }
    public void StartClockwise() {
        motorRef.motorSpeed = speed;
        hinge.motor = motorRef;
    }
    public void StopRot() {
        motorRef.motorSpeed = 0;
        hinge.motor = motorRef;
    }
    public void StartCounterClockwise() {
        motorRef.motorSpeed = -speed;
        hinge.motor = motorRef;
    }
}
