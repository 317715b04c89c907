/*
 * Draws an immediate-mode panel. Its buttons make one of three cameras and its AudioListener
 * active, set two lights on, off or flickering, choose the speed multiplier that ChariScript
 * reads, and call Restart on the chari object's ChariScript. Update toggles the lights while
 * flickering is set.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIScript : MonoBehaviour
{
	public GameObject camera1;
	public GameObject camera2;
	public GameObject camera3;
	public GameObject chari;
	public Light light1;
	public Light light2;
	public bool flickering;
	/// <summary>
	/// Holds the flicker phase. Only Update changes it; the on and off buttons do not.
	/// </summary>
	public bool on = true;
	public float speed = 0.8f;

	public virtual void Start()
	{
	}

	public virtual void OnGUI()
	{
		GUI.Box(new Rect(10,10,100,120), "Camera");
		// Each camera button enables one camera and its listener and disables the other two, so
		// exactly one listener stays active.
		if (GUI.Button(new Rect(20,40,80,20), "1"))
		{
			camera1.camera.enabled = true;
			((AudioListener) camera1.GetComponent(typeof(AudioListener))).enabled = true;
			camera2.camera.enabled = false;
			((AudioListener) camera2.GetComponent(typeof(AudioListener))).enabled = false;
			camera3.camera.enabled = false;
			((AudioListener) camera3.GetComponent(typeof(AudioListener))).enabled = false;
		}
		if (GUI.Button(new Rect(20,70,80,20), "2"))
		{
			camera1.camera.enabled = false;
			((AudioListener) camera1.GetComponent(typeof(AudioListener))).enabled = false;
			camera2.camera.enabled = true;
			((AudioListener) camera2.GetComponent(typeof(AudioListener))).enabled = true;
			camera3.camera.enabled = false;
			((AudioListener) camera3.GetComponent(typeof(AudioListener))).enabled = false;
		}
		if (GUI.Button(new Rect(20,100,80,20), "3"))
		{
			camera1.camera.enabled = false;
			((AudioListener) camera1.GetComponent(typeof(AudioListener))).enabled = false;
			camera2.camera.enabled = false;
			((AudioListener) camera2.GetComponent(typeof(AudioListener))).enabled = false;
			camera3.camera.enabled = true;
			((AudioListener) camera3.GetComponent(typeof(AudioListener))).enabled = true;
		}
		GUI.Box(new Rect(120,10,100,120), "Light");
		// The on and off buttons clear flickering, so Update stops overriding the intensities they
		// set.
		if (GUI.Button(new Rect(130,40,80,20), "on"))
		{
			flickering = false;
			light1.intensity = 8;
			light2.intensity = 1;
		}
		if (GUI.Button(new Rect(130,70,80,20), "off"))
		{
			light1.intensity = 0;
			light2.intensity = 0;
			flickering = false;
		}
		if (GUI.Button(new Rect(130,100,80,20), "flicker"))
		    flickering = true;
		GUI.Box(new Rect(230,10,100,120), "Speed");
		// ChariScript multiplies forward speed by this value, so kamikaze at maxSpeed 30 moves 60
		// units per second.
		if (GUI.Button(new Rect(240,40,80,20), "slow"))
		    speed = 0.3f;
		if (GUI.Button(new Rect(240,70,80,20), "high"))
		    speed = 0.8f;
		if (GUI.Button(new Rect(240,100,80,20), "kamikaze"))
		    speed = 2;
		GUI.Box(new Rect(340,10,100,60), "wow crash!");
		if (GUI.Button(new Rect(350,40,80,20), "Reset"))
		    ((ChariScript) chari.GetComponent(typeof(ChariScript))).Restart();
	}

	public virtual void Update()
	{
		// The lights flip on every fifth frame, which at 60 frames per second is 12 changes a
		// second.
		if (flickering && Time.frameCount % 5 == 0)
		{
			on = !on;
			if (on)
			{
				light1.intensity = 8;
				light2.intensity = 1;
			}
			else
			{
				light1.intensity = 0;
				light2.intensity = 0;
			}
		}
	}
}
