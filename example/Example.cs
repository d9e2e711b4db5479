// The engine's part.
using System;
using UnityEngine;

public class Example
{
	public Transform target = new GameObject ().AddComponent<Transform> ();
	public CamFollow cam = new GameObject ().AddComponent<CamFollow> ();
	public timer hud = new GameObject ().AddComponent<timer> ();

	public static void Main (string[] args)
	{
		Example level = new ();
		// Two arguments give the point clicked on the time-up buttons, otherwise nothing is
		// clicked; 1300 frames of 0.1 s cover 130 s of play.
		level.Run (0.1f, 1300, args.Length > 1 ? (float.Parse (args[0]), float.Parse (args[1])) : null);
		// The cast to object lets ?? mix the int? level with the string.
		Console.WriteLine ($"level asked: {(object)Application.levelAsked ?? "none"}, clip started: {level.hud.audio.started != null}, timeScale: {Time.timeScale}");
	}

	public Example ()
	{
		// The stub GameObject starts without a Transform, so cam.transform would be null without
		// this.
		cam.gameObject.AddComponent<Transform> ();
		cam.target = target;
		hud.gameObject.AddComponent<AudioSource> ();
		hud.Timer = hud.gameObject.AddComponent<GUIText> ();
		hud.btnsound = new ();
		Application.loadedLevel = 1;
		Application.levelAsked = null;
		Time.timeScale = 1;
		hud.Start ();
	}

	public virtual void Run (float frameTime, int frames, (float, float)? click)
	{
		Time.frameTime = frameTime;
		for (int frame = 0; frame < frames && Application.levelAsked == null; frame++)
		{
			// The target turns 20 degrees and moves 5 units a second along its yaw, which at
			// timeScale 1 is 2 degrees and 0.5 units per 0.1 s frame.
			target.eulerAngles.y += 20 * Time.deltaTime;
			target.position += Quaternion.Euler (0, target.eulerAngles.y, 0) * Vector3.forward * 5 * Time.deltaTime;
			hud.Update ();
			cam.LateUpdate ();
			// Clicks reach the buttons only once time is up.
			GUI.click = hud.TimeUp ? click : null;
			hud.OnGUI ();
			if (frame % 50 == 0)
				Console.WriteLine ($"{hud.Timer.text} target {target.position} camera {cam.transform.position} yaw {cam.transform.eulerAngles.y}");
		}
	}
}
