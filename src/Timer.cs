/*
 * Counts down from 120 seconds and writes the remainder as minutes, seconds and hundredths to this
 * object's GUIText. At zero it sets TimeUp and freezes game time. OnGUI then draws a panel whose
 * REPLAY button reloads the current scene and whose MENU button loads scene 0, and each button
 * restores timeScale to 1.
 */
using UnityEngine;

[System.Serializable]
public class timer : MonoBehaviour
{
	private float startTime;
	private string CurrentTime;
	public GUIText Timer;
	public GUITexture TimeTex;
	public string textTime;
	public object guiTime;
	public bool TimeUp;
	public bool reset;
	public GUISkin newskin;
	public AudioClip btnsound;
	
	public virtual void Start ()
	{
		startTime = 120;
	}
	
	public virtual void Update ()
	{
		startTime -= Time.deltaTime;
		if (startTime < 0)
		{
			TimeUp = true;
			startTime = 0;
			// A zero timeScale makes deltaTime zero, so the countdown stays at 0 until a button
			// restores it.
			Time.timeScale = 0;
			Debug.Log ("Time Up");
		}
		int Minute = (int)startTime / 60;
		int Second = (int)startTime % 60;
		// For example, 90.5 gives 01:30, and (int)9050 % 100 = 50 hundredths.
		int Millisec = (int)(startTime * 100) % 100;
		CurrentTime = string.Format ("{0:00}:{1:00}:{2:00}", Minute, Second, Millisec);
	}
	
	public virtual void OnGUI ()
	{
		if (TimeUp)
		{
			GUI.skin = newskin;
			Rect r = new Rect (Screen.width / 2.4f - (Screen.width / 4), Screen.height / 2.5f - (Screen.height / 4), Screen.width / 1.5f, Screen.height / 1.5f);
			GUI.Box (r, string.Empty);
			if (GUI.Button (new Rect (r.x + (r.width - (r.width / 2.5f)), r.y + r.height - (r.height / 3), r.width / 4, r.height / 8), "REPLAY"))
			{
				audio.clip = btnsound;
				audio.Play ();
				Application.LoadLevel (Application.loadedLevel);
				Time.timeScale = 1;
			}
			if (GUI.Button (new Rect (r.x + (r.width / 5), r.y + r.height - (r.height / 3), r.width / 4, r.height / 8), "MENU"))
			{
				audio.clip = btnsound;
				audio.Play ();
				Application.LoadLevel (0);
				Time.timeScale = 1;
			}
		}
		((GUIText)GetComponent (typeof(GUIText))).text = CurrentTime;
	}
	
}
