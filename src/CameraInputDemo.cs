using DG.Tweening;
using SWS;
using UnityEngine;
using UnityEngine.AI;

public class CameraInputDemo : MonoBehaviour
{
	private splineMove myMove;
	public string infoText = "Welcome to this customized input example";

	/// <summary>
	/// StartMove creates the tween, and Pause(0) holds it with no timed resume, so only the Up
	/// arrow starts it.
	/// </summary>
	void Start () 
	{
		myMove = gameObject.GetComponent<splineMove>();
		myMove.StartMove();

		// don't start without user input
		myMove.Pause(0);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// A null tween means it has not started or is already finished, so input is ignored.
		if (myMove.tween == null || myMove.tween.IsPlaying()) 
			return;

		if (Input.GetKeyDown (KeyCode.UpArrow))
			myMove.Resume();
	}

	/// <summary>
	/// The info box is drawn only while the movement is stopped.
	/// </summary>
	void OnGUI ()
	{
		if (myMove.tween != null && myMove.tween.IsPlaying())
			return;

		// GUI infos
		GUI.Box (new Rect (Screen.width - 150, Screen.height / 2, 150, 100), string.Empty);
		Rect textRect = new Rect (Screen.width - 130, Screen.height / 2 + 10, 110, 90);
		GUI.Label (textRect, infoText);
	}

	// called via script event to display a new info text
	public void ShowInformation (string text)
	{
		infoText = text;
	}
}
