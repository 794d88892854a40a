// The start: plays the Unity engine's part for the scripts under src/. It builds each scene from
// the scripts as the Unity scenes would, and runs one frame for each line of standard input.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Game {
    /// <summary>
    /// Names of the six limb objects that Screen reports, in this order; each must match an object
    /// that Build creates.
    /// </summary>
    static readonly string[] joints = { "Rarm", "Larm", "Lthigh", "Lshin", "Rthigh", "Rshin" };
    /// <summary>
    /// Letters of the nine lamps. Build names each lamp with "light" appended and stores its
    /// UILights in the Head1 field of that name, so a letter with no such field makes GetField
    /// return null and Build throw.
    /// </summary>
    static readonly string[] lights = { "Q", "W", "E", "R", "T", "A", "S", "D", "F" };

    public static void Main() {
        Start();
        string line;
        // Quit is checked before each read, so once a frame sets it, no further line is read; end
        // of input also stops the loop.
        while (!PlayerLoop.quit && (line = Console.ReadLine()) != null) {
            Frame(line);
        }
    }

    public static void Start() {
        // Load calls buildScene at once, so it must be set first.
        PlayerLoop.buildScene = Build;
        PlayerLoop.quit = false;
        // Input keeps its key sets in static fields, so keys held from an earlier run, as between
        // tests, are dropped here.
        Input.ResetInputAxes();
        PlayerLoop.Load(0);
    }

    // Each word takes effect before the frame's Updates; then the line that the screen would show.
    public static void Frame(string line) {
        PlayerLoop.Frame(() => {
            // A word that throws is reported and the remaining words still run. Examples are a
            // name Find does not know, which gives a null reference, or a number that does not
            // parse.
            foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
                try {
                    Apply(word);
                } catch (Exception) {
                    Console.WriteLine("unknown word " + word);
                }
            }
        });
        // The screen is read after the frame. A scene asked for during this frame is loaded only
        // at the start of the next Frame, so it shows one line later.
        Console.WriteLine(Screen());
    }

    static void Apply(string word) {
        string[] parts;
        KeyCode key;
        // Forms are tried in this order: a>b, name=x,y, +Key or -Key, then name.Method.
        // "Torso=4.5,1" has no '>', splits on '=' into Torso and "4.5,1", and sets position (4.5,
        // 1, 0).
        if ((parts = word.Split('>')).Length == 2) {
            Touch(GameObject.Find(parts[0]), GameObject.Find(parts[1]));
        } else if ((parts = word.Split('=')).Length == 2) {
            string[] xy = parts[1].Split(',');
            GameObject.Find(parts[0]).transform.position = new Vector3(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture), 0);
        } else if ((word[0] == '+' || word[0] == '-') && Enum.TryParse(word.Substring(1), out key)) {
            Input.SetKey(key, word[0] == '+');
        } else if ((parts = word.Split('.')).Length == 2) {
            GameObject.Find(parts[0]).SendMessage(parts[1]);
        } else {
            throw new FormatException();
        }
    }

    // Other's collider touches target's, unless Physics2D leaves that pair or those layers out.
    static void Touch(GameObject other, GameObject target) {
        Collider2D a = other.GetComponent<Collider2D>();
        Collider2D b = target.GetComponent<Collider2D>();
        // Physics2D stores both orders of each ignored pair, so checking with other first covers
        // either order.
        if (Physics2D.GetIgnoreCollision(a, b) || Physics2D.GetIgnoreLayerCollision(other.layer, target.layer)) {
            Console.WriteLine(other.name + ">" + target.name + " ignored");
        } else if (a.isTrigger || b.isTrigger) {
            other.SendMessage("OnTriggerEnter2D", b);
            target.SendMessage("OnTriggerEnter2D", a);
        } else {
            other.SendMessage("OnCollisionEnter2D", new Collision2D(b));
            target.SendMessage("OnCollisionEnter2D", new Collision2D(a));
        }
    }

    static void Build(int scene) {
        // Every index but 1 builds only the menu object, including 2, which the finish test shows.
        if (scene != 1) {
            new GameObject("Menu").AddComponent<StartScript>();
            return;
        }
        // Head is on layer 11, arms on 8, thighs on 9 and shins on 10. Touch checks these layer
        // pairs against Physics2D's ignored layers.
        GameObject head = new GameObject("Head") { layer = 11, tag = "BodyPart" };
        head.AddComponent<Collider2D>();
        Head1 brain = head.AddComponent<Head1>();
        brain.body = new GameObject("Torso");
        brain.body.AddComponent<Torso>();
        brain.body.AddComponent<Collider2D>();
        brain.body.AddComponent<Rigidbody2D>();
        // Only the right arm also carries rightArm and rightShoulder.
        brain.Rarm = Limb<Rarm1>("Rarm", 8, brain);
        brain.Rarm.gameObject.AddComponent<rightArm>();
        brain.Rarm.gameObject.AddComponent<rightShoulder>();
        brain.Larm = Limb<Larm1>("Larm", 8, brain);
        brain.Lthigh = Limb<Lthigh1>("Lthigh", 9, brain);
        brain.Rthigh = Limb<Rthigh1>("Rthigh", 9, brain);
        brain.Lshin = Limb<Lshin1>("Lshin", 10, brain);
        brain.Rshin = Limb<Rshin1>("Rshin", 10, brain);
        foreach (string light in lights) {
            GameObject lamp = new GameObject(light + "light");
            lamp.AddComponent<Image>();
            typeof(Head1).GetField(lamp.name).SetValue(brain, lamp.AddComponent<UILights>());
        }
        brain.instruct = new GameObject("Instructions").AddComponent<Image>();
        new GameObject("Camera").AddComponent<CameraFollow>().target = brain.body.transform;
        GameObject finish = new GameObject("Finish");
        // Finish and Ground are triggers, so a contact with them sends OnTriggerEnter2D rather
        // than OnCollisionEnter2D.
        finish.AddComponent<Collider2D>().isTrigger = true;
        finish.AddComponent<WIN>();
        GameObject ground = new GameObject("Ground");
        ground.AddComponent<Collider2D>().isTrigger = true;
        ground.AddComponent<restartOnEnter>();
    }

    // A limb with its joint and collider, its script's brain set as the scene would set it.
    static T Limb<T>(string name, int layer, Head1 brain) where T : MonoBehaviour, new() {
        GameObject limb = new GameObject(name) { layer = layer, tag = "BodyPart" };
        limb.AddComponent<HingeJoint2D>();
        limb.AddComponent<Collider2D>();
        T joint = limb.AddComponent<T>();
        // Each limb script type must declare a public instance field named brain, since GetField
        // with no flags finds only public ones; otherwise SetValue is called on null.
        typeof(T).GetField("brain").SetValue(joint, brain);
        return joint;
    }

    static string Screen() {
        if (PlayerLoop.scene != 1) {
            return "scene " + PlayerLoop.scene;
        }
        Head1 head = GameObject.Find("Head").GetComponent<Head1>();
        string screen = "scene 1 speed " + Number(head.speed);
        foreach (string joint in joints) {
            screen += " " + joint + " " + Number(GameObject.Find(joint).GetComponent<HingeJoint2D>().motor.motorSpeed);
        }
        foreach (string light in lights) {
            screen += " " + light + " " + Colour(GameObject.Find(light + "light").GetComponent<Image>().color);
        }
        screen += head.body.GetComponent<Rigidbody2D>().constraints == RigidbodyConstraints2D.FreezeAll ? " body frozen" : " body free";
        screen += head.instruct.enabled ? " instructions on" : " instructions off";
        // The shoulder value is the right arm's Euler x angle.
        return screen + " camera " + Number(GameObject.Find("Camera").transform.position.x) + " shoulder " + Number(head.Rarm.transform.eulerAngles.x);
    }

    static string Number(float value) {
        // Up to two decimals with no trailing zeros and a dot separator: 4.5f gives "4.5", 0.04f
        // gives "0.04", 200f gives "200".
        return value.ToString("0.##", CultureInfo.InvariantCulture);
    }

    static string Colour(Color color) {
        // Colours are compared exactly, so any colour other than these three, even a near miss,
        // shows as white.
        return color == Color.red ? "red" : color == Color.green ? "green" : color == Color.grey ? "grey" : "white";
    }
}
