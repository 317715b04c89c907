// The Unity player's part: loads the scene, runs frames and takes typed commands.
using System;
using System.Globalization;
using UnityEngine;

public class Player
{
	/// <summary>
	/// Set by Load and read by Frame, Run and Show, which all need Load first.
	/// </summary>
	public static GUIScript gui;
	public static ChariScript chari;

	public static void Load()
	{
		// Resets the static engine state so each Load, as in every test, starts at frame 0 with a
		// 1/60 second step and no held inputs.
		Time.frameCount = 0;
		Time.deltaTime = 1/60f;
		Input.values.Clear();
		gui = (GUIScript) new GameObject(typeof(GUIScript)).GetComponent(typeof(GUIScript));
		gui.camera1 = MakeCamera(true);
		gui.camera2 = MakeCamera(false);
		gui.camera3 = MakeCamera(false);
		gui.light1 = (Light) new GameObject(typeof(Light)).GetComponent(typeof(Light));
		gui.light2 = (Light) new GameObject(typeof(Light)).GetComponent(typeof(Light));
		gui.light1.intensity = 8;
		gui.light2.intensity = 1;
		gui.chari = new GameObject(typeof(CharacterController), typeof(ChariScript));
		chari = (ChariScript) gui.chari.GetComponent(typeof(ChariScript));
		// Linked before both Start calls run.
		chari.other = gui;
		gui.Start();
		chari.Start();
	}

	static GameObject MakeCamera(bool on)
	{
		GameObject camera = new GameObject(typeof(Camera), typeof(AudioListener));
		camera.camera.enabled = on;
		((AudioListener) camera.GetComponent(typeof(AudioListener))).enabled = on;
		return camera;
	}

	// One frame, with the button of that label clicked in it, or none.
	public static void Frame(string click)
	{
		// The click is set after both Update calls and read in OnGUI; Run passes null, which
		// clears it for later frames.
		Time.frameCount++;
		gui.Update();
		chari.Update();
		GUI.clicked = click;
		gui.OnGUI();
	}

	public static void Run(int frames)
	{
		for (int i = 0; i < frames; i++)
			Frame(null);
	}

	public static string Show()
	{
		// Enabled cameras and listeners become digits, e.g. only the third camera on gives "camera
		// 3 listener 3".
		string cameras = "", listeners = "";
		GameObject[] all = { gui.camera1, gui.camera2, gui.camera3 };
		for (int i = 0; i < 3; i++)
		{
			if (all[i].camera.enabled)
				cameras += i + 1;
			if (((AudioListener) all[i].GetComponent(typeof(AudioListener))).enabled)
				listeners += i + 1;
		}
		return "camera " + cameras + " listener " + listeners + " lights " + gui.light1.intensity + " " + gui.light2.intensity + " speed " + gui.speed + " car " + chari.transform.position;
	}

	public static void Main()
	{
		// Keeps float.Parse and the printed numbers on a dot decimal point.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Load();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// For example "click on" clicks a button, "Vertical 1" sets an input, and "10" runs
			// ten frames; other lines change nothing but the state is still printed.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 2 && words[0] == "click")
				Frame(words[1]);
			else if (words.Length == 2)
				Input.values[words[0]] = float.Parse(words[1]);
			else if (words.Length == 1)
				Run(int.Parse(words[0]));
			Console.WriteLine(Show());
		}
	}
}
