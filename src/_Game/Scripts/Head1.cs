/*
 * Drives a figure whose joints are hinge motors on six joint objects, and lets the player record,
 * store and replay key sequences that move them. Update runs one of three modes, chosen by the rec
 * and going flags. Recording logs one key event per frame into feed. Playback passes a stored
 * sequence through Read, one character per frame. Idle mode changes speed and starts recording or
 * playback. Nine slot strings, q through f, hold the sequences, with "p" meaning empty, and are
 * mirrored to Statics every frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Head1 : MonoBehaviour {
    /// <summary>
    /// Motor speed that the joint scripts copy each frame; Start sets 50, and the arrow keys move
    /// it in steps of 10 within 10 to 200.
    /// </summary>
    public float speed;
    /// <summary>
    /// True while a recording is in progress; it is checked before going, so recording takes
    /// priority over playback.
    /// </summary>
    public bool rec;
    /// <summary>
    /// Sequence being recorded: digits, - and = for key presses, their shifted symbols for
    /// releases, and a space for each frame with no event.
    /// </summary>
    public string feed;
    //Joints
    public Lshin1 Lshin;
    public Rshin1 Rshin;
    public Lthigh1 Lthigh;
    public Rthigh1 Rthigh;
    public Larm1 Larm;
    public Rarm1 Rarm;
    public GameObject body;
    /// <summary>
    /// Set by Read when the sequence it was given has been used up.
    /// </summary>
    public bool done;
    /// <summary>
    /// True while a stored slot is being replayed through Read.
    /// </summary>
    public bool going;
    //Inputs
    public string q;
    public string w;
    public string e;
    public string r;
    public string t;
    public string a;
    public string s;
    public string d;
    public string f;
    /// <summary>
    /// Shared between modes: while recording it names the target slot ("q" to "f"), and while
    /// replaying it holds the characters not yet played.
    /// </summary>
    public string temp;
    //Ui
    public UILights Qlight;
    public UILights Wlight;
    public UILights Elight;
    public UILights Rlight;
    public UILights Tlight;
    public UILights Alight;
    public UILights Slight;
    public UILights Dlight;
    public UILights Flight;
    /// <summary>
    /// Instruction image, hidden at start and toggled with Ctrl.
    /// </summary>
    public Image instruct;
	// Use this for initialization
	void Start () {
        // Turns off collisions between every pair of physics layers 8 through 11, including each
        // layer with itself.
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
        speed = 50f;
        rec = false;
        going = false;
        feed = "";
        q = "p";
        w = "p";
        e = "p";
        r = "p";
        t = "p";
        a = "p";
        s = "p";
        d = "p";
        f = "p";
        temp = "p";
        // Loads the saved slots from Statics, so sequences stored before a scene reload are
        // available again.
        q = Statics.Q;
        w = Statics.W;
        e = Statics.E;
        r = Statics.R;
        t = Statics.T;
        a = Statics.A;
        s = Statics.S;
        d = Statics.D;
        f = Statics.F;


        // The body stays frozen in place until Space releases its constraints.
        body.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
        instruct.enabled = false;
    }
	
	// Update is called once per frame
	void Update () {
        // Writes the slots back every frame so the values Start reads stay current, for example
        // after Tab reloads level 1.
        Statics.Q = q;
        Statics.W = w;
        Statics.E = e;
        Statics.R = r;
        Statics.T = t;
        Statics.A = a;
        Statics.S = s;
        Statics.D = d;
        Statics.F = f;
        // A slot holding anything other than "p" shows grey; nothing in this class sets grey back
        // to false.
        if (q != "p") {
            Qlight.grey = true;
        }
        if (w != "p") {
            Wlight.grey = true;
        }
        if (e != "p") {
            Elight.grey = true;
        }
        if (r != "p") {
            Rlight.grey = true;
        }
        if (t != "p") {
            Tlight.grey = true;
        }
        if (a != "p") {
            Alight.grey = true;
        }
        if (s != "p") {
            Slight.grey = true;
        }
        if (d != "p") {
            Dlight.grey = true;
        }
        if (f != "p") {
            Flight.grey = true;
        }
        // The global keys form an else-if chain, so at most one of them acts per frame, and they
        // are checked in every mode.
        if (Input.GetKeyDown(KeyCode.Tab)) {
            Application.LoadLevel(1);
        }else if (Input.GetKeyDown(KeyCode.Space)) {
            body.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
        }else if (Input.GetKeyDown(KeyCode.Escape)) {
            Application.Quit();
        }else if (Input.GetKeyDown(KeyCode.LeftControl) || Input.GetKeyDown(KeyCode.RightControl)) {
            instruct.enabled = !instruct.enabled;
        }
        // In recording, only the first matching event in this chain is logged each frame, so a
        // press and a release in the same frame record just one character. The joint scripts shown
        // here poll the digit keys themselves, so the figure moves live while this code only
        // writes the log.
        if (rec) {
            if (Input.GetKeyDown(KeyCode.Alpha1)) {
                feed = feed + "1";
            } else if (Input.GetKeyDown(KeyCode.Alpha2)) {
                feed = feed + "2";
            } else if (Input.GetKeyDown(KeyCode.Alpha3)) {
                feed = feed + "3";
            } else if (Input.GetKeyDown(KeyCode.Alpha4)) {
                feed = feed + "4";
            } else if (Input.GetKeyDown(KeyCode.Alpha5)) {
                feed = feed + "5";
            } else if (Input.GetKeyDown(KeyCode.Alpha6)) {
                feed = feed + "6";
            } else if (Input.GetKeyDown(KeyCode.Alpha7)) {
                feed = feed + "7";
            } else if (Input.GetKeyDown(KeyCode.Alpha8)) {
                feed = feed + "8";
            } else if (Input.GetKeyDown(KeyCode.Alpha9)) {
                feed = feed + "9";
            } else if (Input.GetKeyDown(KeyCode.Alpha0)) {
                feed = feed + "0";
            } else if (Input.GetKeyUp(KeyCode.Alpha1)) {
                feed = feed + "!";
            } else if (Input.GetKeyUp(KeyCode.Alpha2)) {
                feed = feed + "@";
            } else if (Input.GetKeyUp(KeyCode.Alpha3)) {
                feed = feed + "#";
            } else if (Input.GetKeyUp(KeyCode.Alpha4)) {
                feed = feed + "$";
            } else if (Input.GetKeyUp(KeyCode.Alpha5)) {
                feed = feed + "%";
            } else if (Input.GetKeyUp(KeyCode.Alpha6)) {
                feed = feed + "^";
            } else if (Input.GetKeyUp(KeyCode.Alpha7)) {
                feed = feed + "&";
            } else if (Input.GetKeyUp(KeyCode.Alpha8)) {
                feed = feed + "*";
            } else if (Input.GetKeyUp(KeyCode.Alpha9)) {
                feed = feed + "(";
            } else if (Input.GetKeyUp(KeyCode.Alpha0)) {
                feed = feed + ")";
            } else if (Input.GetKeyDown(KeyCode.Minus)) {
                feed = feed + "-";
            } else if (Input.GetKeyUp(KeyCode.Minus)) {
                feed = feed + "_";
            } else if (Input.GetKeyDown(KeyCode.Equals)) {
                feed = feed + "=";
            } else if (Input.GetKeyUp(KeyCode.Equals)) {
                feed = feed + "+";
            } else if (Input.GetKeyDown(KeyCode.Q)) {
                feed = feed + q;
                StartCoroutine(PlayFeed(q));
                Qlight.green = true;
            } else if (Input.GetKeyDown(KeyCode.W)) {
                feed = feed + w;
                StartCoroutine(PlayFeed(w));
                Wlight.green = true;
            }else if (Input.GetKeyDown(KeyCode.E)) {
                feed = feed + e;
                StartCoroutine(PlayFeed(e));
                Elight.green = true;
            } else if (Input.GetKeyDown(KeyCode.R)) {
                feed = feed + r;
                StartCoroutine(PlayFeed(r));
                Rlight.green = true;
            } else if (Input.GetKeyDown(KeyCode.T)) {
                feed = feed + t;
                StartCoroutine(PlayFeed(t));
                Tlight.green = true;
            } else if (Input.GetKeyDown(KeyCode.A)) {
                feed = feed + a;
                StartCoroutine(PlayFeed(a));
                Alight.green = true;
            } else if (Input.GetKeyDown(KeyCode.S)) {
                feed = feed + s;
                StartCoroutine(PlayFeed(s));
                Slight.green = true;
            }else if (Input.GetKeyDown(KeyCode.D)) {
                feed = feed + d;
                StartCoroutine(PlayFeed(d));
                Dlight.green = true;
            } else if (Input.GetKeyDown(KeyCode.F)) {
                feed = feed + f;
                StartCoroutine(PlayFeed(f));
                Flight.green = true;
            } else if (Input.GetKeyDown(KeyCode.LeftShift) || Input.GetKeyDown(KeyCode.RightShift)) {
                
                // Shift ends the recording and stores feed in the slot named by temp. Starting a
                // recording needed Shift already held, so this fires only on a fresh press after
                // Shift was let go.
                rec = false;
                switch (temp) {
                   case "q": {
                           q = feed;
                           feed = "";
                           break;
                       }
                   case "w": {
                           w = feed;
                           feed = "";
                           break;
                       }
                   case "e": {
                           e = feed;
                           feed = "";
                           break;
                       }
                   case "r": {
                           r = feed;
                           feed = "";
                           break;
                       }
                   case "t": {
                           t = feed;
                           feed = "";
                           break;
                       }
                   case "a": {
                           a = feed;
                           feed = "";
                           break;
                       }
                   case "s": {
                           s = feed;
                           feed = "";
                           break;
                       }
                   case "d": {
                           d = feed;
                           feed = "";
                           break;
                       }
                   case "f": {
                           f = feed;
                           feed = "";
                           break;
                       }
                   // temp names no slot, so nothing is stored.
                   default: {
                           rec = false;
                           break;
                       }
               }
                print(feed);
                // Clears the red and green indicators of every slot; grey stays on.
                Qlight.red = false;
                Wlight.red = false;
                Elight.red = false;
                Rlight.red = false;
                Tlight.red = false;
                Alight.red = false;
                Slight.red = false;
                Dlight.red = false;
                Flight.red = false;
                Qlight.green = false;
                Wlight.green = false;
                Elight.green = false;
                Elight.green = false;
                Rlight.green = false;
                Tlight.green = false;
                Alight.green = false;
                Slight.green = false;
                Dlight.green = false;
                Flight.green = false;
            } else {
                // Any frame with no event adds a space once something has been recorded, so the
                // gaps between events keep their length in frames. Example: press 3 on frame 1,
                // release it on frame 4, then press Shift on frame 6, and the slot gets "3  # ",
                // with two spaces for frames 2 and 3 and one for frame 5.
                if (feed.Length > 0) {
                    feed = feed + " ";
                }

            }

        } else if (going && temp == "p") {
            going = false;
        }else if (going) {
            // Plays one character per frame; temp shrinks until Read reports done on the last one.
            temp = Read(temp);
            if (done) {
                going = false;
                Qlight.green = false;
                Wlight.green = false;
                Elight.green = false;
                Elight.green = false;
                Rlight.green = false;
                Tlight.green = false;
                Alight.green = false;
                Slight.green = false;
                Dlight.green = false;
                Flight.green = false;
            }
        } else {

            // In idle mode the arrow keys change speed by 10, and the guards cap it at 200 and
            // floor it at 10. From 50, for example, five presses of Up give 100.
            if (Input.GetKeyDown(KeyCode.UpArrow)) {
                print("up");
                if (speed < 200f) {
                    speed = speed + 10;
                    print(speed);
                }
            } else if (Input.GetKeyDown(KeyCode.DownArrow))
            {
                print("down");
                if (speed > 10f)
                {
                    speed = speed - 10;
                    print(speed);
                }
            } else if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift)) {
                // temp marks which slot receives feed when Shift is pressed again; the old
                // contents stay in place until then.
                if (Input.GetKeyDown(KeyCode.Q)) {//START RECORDING 
                    rec = true;
                    temp = "q";
                    print("recording");
                    Qlight.red = true;
                    Qlight.grey = true;
                } else if (Input.GetKeyDown(KeyCode.W)) {
                    rec = true;
                    temp = "w";
                    print("recording");
                    Wlight.red = true;
                    Wlight.grey = true;
                } else if (Input.GetKeyDown(KeyCode.E))
                {
                    rec = true;
                    temp = "e";
                    print("recording");
                    Elight.red = true;
                    Elight.grey = true;
                } else if (Input.GetKeyDown(KeyCode.R)) {
                    rec = true;
                    temp = "r";
                    print("recording");
                    Rlight.red = true;
                    Rlight.grey = true;
                } else if (Input.GetKeyDown(KeyCode.T)) {
                    rec = true;
                    temp = "t";
                    print("recording");
                    Tlight.red = true;
                    Tlight.grey = true;
                } else if (Input.GetKeyDown(KeyCode.A)) {
                    rec = true;
                    temp = "a";
                    print("recording");
                    Alight.red = true;
                    Alight.grey = true;
                } else if (Input.GetKeyDown(KeyCode.S)) {
                    rec = true;
                    temp = "s";
                    print("recording");
                    Slight.red = true;
                    Slight.grey = true;
                } else if (Input.GetKeyDown(KeyCode.D)) {
                    rec = true;
                    temp = "d";
                    print("recording");
                    Dlight.red = true;
                    Dlight.grey = true;
                } else if (Input.GetKeyDown(KeyCode.F)) {
                    rec = true;
                    temp = "f";
                    print("recording");
                    Flight.red = true;
                    Flight.grey = true;
                }
                // Runs on every frame that Shift is held, with or without a letter.
                print("shift");
            } else if (Input.GetKeyDown(KeyCode.Q)) {//LETS GO
                // A letter without Shift copies that slot into temp and starts playback on the
                // next frame; an empty slot ("p") is caught there and playback ends.
                going = true;
                temp = q;
                Qlight.green = true;
            } else if (Input.GetKeyDown(KeyCode.W)) {
                going = true;
                temp = w;
                Wlight.green = true;
            } else if (Input.GetKeyDown(KeyCode.E)) {
                going = true;
                temp = e;
                Elight.green = true;
            } else if (Input.GetKeyDown(KeyCode.R)) {
                going = true;
                temp = r;
                Rlight.green = true;
            } else if (Input.GetKeyDown(KeyCode.T)) {
                going = true;
                temp = t;
                Tlight.green = true;
            } else if (Input.GetKeyDown(KeyCode.A)) {
                going = true;
                temp = a;
                Alight.green = true;
            } else if (Input.GetKeyDown(KeyCode.S)) {
                going = true;
                temp = s;
                Slight.green = true;
            } else if (Input.GetKeyDown(KeyCode.D)) {
                going = true;
                temp = d;
                Dlight.green = true;
            } else if (Input.GetKeyDown(KeyCode.F)) {
                going = true;
                temp = f;
                Flight.green = true;
            }
        }
	}
    /// <summary>
    /// Abandons a recording in progress: feed is discarded and no slot is written, while the red
    /// lights and temp keep their values.
    /// </summary>
    public void Cleanup() {
      rec = false;  
      feed = "";
       
    }
    /// <summary>
    /// Plays the first character of input and returns the rest; Update calls it once per frame
    /// during playback. "p" or an empty string counts as finished and is returned unchanged. On the
    /// last character it sets done and returns input as it was, so the caller must stop on done
    /// rather than on an empty result. Characters with no case, such as a "p" from a nested empty
    /// slot, are dropped without any action.
    /// </summary>
    public string Read(string input)
    {
        done = false;
        if (input.Equals("p") || input.Length == 0) {
            done = true;
            return input;
        }
        string move = input.Substring(0, 1);
        print(move);
        switch (move)
        {

            // Each digit key starts one joint and its shifted symbol stops it: 1/2 Rarm, 3/4 Larm,
            // 5/6 Lthigh, 7/8 Lshin, 9/0 Rthigh, and - and = Rshin.
            case "1":
                {
                    Rarm.StartClockwise();
                    break;
                }
            case "!":
                {
                    Rarm.StopRot();
                    break;
                }
            case "2":
                {
                    Rarm.StartCounterClockwise();
                    break;
                }
            case "@":
                {
                    Rarm.StopRot();
                    break;
                }
            case "3":
                {
                    Larm.StartClockwise();
                    break;
                }
            case "#":
                {
                    Larm.StopRot();
                    break;
                }
            case "4":
                {
                    Larm.StartCounterClockwise();
                    break;
                }
            case "$":
                {
                    Larm.StopRot();
                    break;
                }
            case "5":
                {
                    Lthigh.StartClockwise();
                    break;
                }
            case "%":
                {
                    Lthigh.StopRot();
                    break;
                }
            case "6":
                {
                    Lthigh.StartCounterClockwise();
                    break;
                }
            case "^":
                {
                    Lthigh.StopRot();
                    break;
                }
            case "7":
                {
                    Lshin.StartClockwise();
                    break;
                }
            case "&":
                {
                    Lshin.StopRot();
                    break;
                }
            case "8":
                {
                    Lshin.StartCounterClockwise();
                    break;
                }
            case "*":
                {
                    Lshin.StopRot();
                    break;
                }
            case "9":
                {
                    Rthigh.StartClockwise();
                    break;
                }
            case "(":
                {
                    Rthigh.StopRot();
                    break;
                }
            case "0":
                {
                    Rthigh.StartCounterClockwise();
                    break;
                }
            case ")":
                {
                    Rthigh.StopRot();
                    break;
                }
            case "-":
                {
                    Rshin.StartClockwise();
                    break;
                }
            case "_":
                {
                    Rshin.StopRot();
                    break;
                }
            case "=":
                {
                    Rshin.StartCounterClockwise();
                    break;
                }
            case "+":
                {
                    Rshin.StopRot();
                    break;
                }
            // A space stands for an idle frame and only uses up one frame.
            case " ":
                {
                    print("out");
                
                    break;
                }

        }
        if (input.Length > 1)
        {
            input = input.Substring(1);
        }
        else {
            done = true;
        }
        return input;
    }
    /// <summary>
    /// Decodes a sequence the same way as Read, for nested slots during recording, playing one
    /// character per frame until input is empty and then clearing all green lights. It runs
    /// alongside Update and any other PlayFeed, so overlapping sequences can drive the same joints
    /// in the same frame. Empty input skips the loop and only clears the lights.
    /// </summary>
    private IEnumerator PlayFeed(string input) {
        while (input.Length > 0) {
            string move = input.Substring(0, 1);
            switch (move) {

                case "1":
                {
                        Rarm.StartClockwise();
                        break;
                    }
                case "!":
                {
                        Rarm.StopRot();
                        break;
                    }
                case "2":
                {
                        Rarm.StartCounterClockwise();
                        break;
                    }
                case "@":
                {
                        Rarm.StopRot();
                        break;
                    }
                case "3":
                {
                        Larm.StartClockwise();
                        break;
                    }
                case "#":
                {
                        Larm.StopRot();
                        break;
                    }
                case "4":
                {
                        Larm.StartCounterClockwise();
                        break;
                    }
                case "$":
                {
                        Larm.StopRot();
                        break;
                    }
                case "5":
                {
                        Lthigh.StartClockwise();
                        break;
                    }
                case "%":
                {
                        Lthigh.StopRot();
                        break;
                    }
                case "6":
                {
                        Lthigh.StartCounterClockwise();
                        break;
                    }
                case "^":
                {
                        Lthigh.StopRot();
                        break;
                    }
                case "7":
                {
                        Lshin.StartClockwise();
                        break;
                    }
                case "&":
                {
                        Lshin.StopRot();
                        break;
                    }
                case "8":
                {
                        Lshin.StartCounterClockwise();
                        break;
                    }
                case "*":
                {
                        Lshin.StopRot();
                        break;
                    }
                case "9":
                {
                        Rthigh.StartClockwise();
                        break;
                    }
                case "(":
                {
                        Rthigh.StopRot();
                        break;
                    }
                case "0":
                {
                        Rthigh.StartCounterClockwise();
                        break;
                    }
                case ")":
                {
                        Rthigh.StopRot();
                        break;
                    }
                case "-":
                {
                        Rshin.StartClockwise();
                        break;
                    }
                case "_":
                {
                        Rshin.StopRot();
                        break;
                    }
                case "=":
                {
                        Rshin.StartCounterClockwise();
                    break;
                    }
                case "+":
                {
                        Rshin.StopRot();
                        break;
                    }
                case " ":
                {
                        print("out");
                        break;
                    }
                

            }
            // Waiting for the end of the frame after each character keeps playback at one
            // character per frame, matching the spacing recorded in feed.
            input = input.Substring(1);
            yield return new WaitForEndOfFrame();
        }
        // Clears every green light, including one lit by a playback that is still running.
        Qlight.green = false;
        Wlight.green = false;
        Elight.green = false;
        Elight.green = false;
        Rlight.green = false;
        Tlight.green = false;
        Alight.green = false;
        Slight.green = false;
        Dlight.green = false;
        Flight.green = false;
    }
}
