/*
 * Spins forever about local X, adding rotation degrees every duration seconds: 360 and 2 give one
 * turn per 2 seconds.
 */
using UnityEngine;
using DG.Tweening;

public class RotationHelper : MonoBehaviour
{
	public float duration;
	public int rotation;

	void Start()
	{
		transform.DORotate(new Vector3(rotation, 0, 0), duration, RotateMode.LocalAxisAdd).SetEase(Ease.Linear).SetLoops(-1);
	}
}
