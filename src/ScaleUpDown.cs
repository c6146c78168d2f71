/*
 * Pulses this object's scale between its starting size and 1.1 on every axis, looping linearly for
 * one second each way.
 */
using UnityEngine;

public class ScaleUpDown : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.ScaleTo(gameObject, iTween.Hash("x",1.1f,"y",1.1f,"z",1.1f,"time",1f,"loopType",iTween.LoopType.pingPong,"easeType", iTween.EaseType.linear));
	}
}
