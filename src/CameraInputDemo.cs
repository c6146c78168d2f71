/*
 * Starts the object's splineMove and pauses it at once. While the tween is stopped it shows
 * infoText in a box, and the Up arrow resumes movement. ShowInformation replaces the shown text.
 */
using UnityEngine;
using DG.Tweening;
using SWS;

public class CameraInputDemo : MonoBehaviour
{
	public string infoText = "Welcome to this customized input example";

	splineMove myMove;

	void Start()
	{
		myMove = gameObject.GetComponent<splineMove>();
		myMove.StartMove();
		myMove.Pause(0);
	}

	void Update()
	{
		// Input is read only while a tween exists and is not playing, so Up has an effect only
		// while paused.
		if (myMove.tween == null || myMove.tween.IsPlaying()) return;

		//Input based on KeyCode
		if (Input.GetKeyDown(KeyCode.UpArrow)) myMove.Resume();
	}

	void OnGUI()
	{
		if (myMove.tween != null && myMove.tween.IsPlaying()) return;

		GUI.Box(new Rect(Screen.width - 150, Screen.height / 2, 150, 100), string.Empty);

		Rect label = new Rect(Screen.width - 130, Screen.height / 2 + 10, 110, 90);
		GUI.Label(label, infoText);
	}

	public void ShowInformation(string text)
	{
		infoText = text;
	}
}
