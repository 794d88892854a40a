/*
 * Holds nine static strings, Q through T and A through F, read and written through plain
 * properties with no checks. Each starts null until assigned; StartScript sets them all before
 * loading scene 1, and the values persist across scene loads for the process.
 */
using UnityEngine;

public static class Statics {

	private static string q;
	private static string w;
	private static string e;
	private static string r;
	private static string t;

	private static string a;
	private static string s;
	private static string d;
	private static string f;

	public static string Q {
		get {return q;}
		set {q = value;}
	}

	public static string W {
		get {return w;}
		set {w = value;}
	}

	public static string E {
		get {return e;}
		set {e = value;}
	}

	public static string R {
		get {return r;}
		set {r = value;}
	}

	public static string T {
		get {return t;}
		set {t = value;}
	}

	public static string A {
		get {return a;}
		set {a = value;}
	}

	public static string S {
		get {return s;}
		set {s = value;}
	}

	public static string D {
		get {return d;}
		set {d = value;}
	}

	public static string F {
		get {return f;}
		set {f = value;}
	}
}
