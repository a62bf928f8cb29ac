// Plays the engine's part: builds the scene, feeds the scripts one line of input a frame and
// prints what they did (see README.md).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Static so tests can reach the script and pick-up of the latest Build.
	/// </summary>
	public static SmallCarControlScript car;
	public static starsparticals pickUp;

	public static void Main()
	{
		Build();
		// One frame per input line until end of input.
		for (string line; (line = Console.ReadLine()) != null;)
			Console.WriteLine(Frame(line));
	}

	/// <summary>
	/// Invariant culture, so "0.5" parses the same on any machine; malformed text throws.
	/// </summary>
	static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);
	static Texture2D Tex(string name) => new Texture2D { name = name };

	public static void Build()
	{
		GameObject.scene.Clear();
		Input.axes.Clear();
		Application.platform = RuntimePlatform.Android;
		SmallCarControlScript.xAxis = 0;
		Screen.width = 800;
		Screen.height = 600;
		var body = new GameObject("car");
		body.AddComponent<Rigidbody>();
		body.AddComponent<AudioSource>();
		car = body.AddComponent<SmallCarControlScript>();
		car.WheelFL = body.AddComponent<WheelCollider>();
		car.WheelFR = body.AddComponent<WheelCollider>();
		car.WheelRL = body.AddComponent<WheelCollider>();
		car.WheelRR = body.AddComponent<WheelCollider>();
		car.Maincamera = new GameObject("main").AddComponent<Camera>();
		car.Secondcamera = new GameObject("second").AddComponent<Camera>();
		car.Secondcamera.enabled = false;
		car.accStyle = Tex("accelerate");
		car.BrakeStyle = Tex("brake");
		car.CameraStyle = Tex("camera");
		car.GareTexFwd = Tex("forward");
		car.GareTexRev = Tex("reverse");
		var pick = new GameObject("pick-up");
		pick.transform.position = new Vector3(5, 0, 2);
		pickUp = pick.AddComponent<starsparticals>();
		pickUp.stars = new GameObject("stars");
		car.Start();
	}

	public static string Frame(string line)
	{
		// An empty line gives one empty word and matches no case; "hit" matches none either and is
		// handled after the frame.
		var w = line.Split(' ');
		// Per-frame input is cleared, while axes, platform and the static steering value carry
		// over to later lines.
		Input.touches = new Touch[0];
		Input.held.Clear();
		Input.released.Clear();
		GUI.drawn.Clear();
		switch (w[0])
		{
			case "touch": Input.touches = new[] { new Touch { position = new Vector2(F(w[1]), F(w[2])), phase = Enum.Parse<TouchPhase>(w[3]) } }; break;
			// Third word "down" marks the key held; any other word marks it released.
			case "key": (w[2] == "down" ? Input.held : Input.released).Add(Enum.Parse<KeyCode>(w[1])); break;
			case "axis": Input.axes[w[1]] = F(w[2]); break;
			case "editor": Application.platform = RuntimePlatform.WindowsEditor; break;
			case "steer": SmallCarControlScript.xAxis = F(w[1]); break;
			case "speed": car.GetComponent<Rigidbody>().velocity = new Vector3(F(w[1]), 0, 0); break;
		}
		// Script methods run in engine order: Update, FixedUpdate, then OnGUI.
		car.Update();
		car.FixedUpdate();
		car.OnGUI();
		// Hits reach the pick-up only while it is still in the scene.
		var here = GameObject.scene.Contains(pickUp.gameObject);
		if (here && w[0] == "hit")
			pickUp.OnCollisionEnter(new Collision { gameObject = new GameObject("other") { tag = w[1] } });
		WheelCollider fl = car.WheelFL, fr = car.WheelFR, rl = car.WheelRL, rr = car.WheelRR;
		// Invariant formatting keeps a dot as the decimal separator; brake covers the rear wheels
		// only, and each "stars(Clone)" object appends its position.
		return FormattableString.Invariant($"motor {fl.motorTorque} {fr.motorTorque} {rl.motorTorque} {rr.motorTorque} brake {rl.brakeTorque} {rr.brakeTorque} steer {fl.steerAngle} {fr.steerAngle} suspension {fl.suspensionDistance} pitch {car.GetComponent<AudioSource>().pitch} camera {(car.Maincamera.enabled ? "main" : "second")} drew {string.Join(",", GUI.drawn)} pick-up {(GameObject.scene.Contains(pickUp.gameObject) ? "here" : "gone")}")
			+ string.Concat(GameObject.scene.Where(g => g.name == "stars(Clone)").Select(g => FormattableString.Invariant($" stars {g.transform.position.x} {g.transform.position.y} {g.transform.position.z}")));
	}
}
