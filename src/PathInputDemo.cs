/*
 * Lets the arrow keys scrub a paused splineMove tween forward and back. It sets the tween's
 * fullPosition from a progress value clamped to the tween's full duration. The Animator's Speed is
 * driven only while a key moves the object between the ends. In LateUpdate the object is turned
 * around while moving back.
 */
using UnityEngine;
using DG.Tweening;
using SWS;

public class PathInputDemo : MonoBehaviour
{
	public float speedMultiplier = 10;
	public float progress;
    private splineMove move;
    private Animator animator;

	void Start()
	{
        animator = GetComponent<Animator>();
		move = GetComponent<splineMove>();
		move.StartMove();
		move.Pause(0);
		progress = 0;
	}

	void Update()
	{
		// With the default speedMultiplier of 10, multiplier is 0.1, so each frame adds deltaTime
		// × 10 × 0.1. At 0.02 s per frame that is 0.02, which moves tween time forward at
		// real-time rate.
		float multiplier = speedMultiplier / 100;
		float remainingTime = move.tween.Duration(true);

        //positive direction
		if (Input.GetKey("right"))
        {
			progress += Time.deltaTime * 10 * multiplier;
			progress = Mathf.Clamp(progress, 0, remainingTime);
			move.tween.fullPosition = progress;
        }

        //negative direction
		if (Input.GetKey("left"))
        {
			progress -= Time.deltaTime * 10 * multiplier;
			progress = Mathf.Clamp(progress, 0, remainingTime);
			move.tween.fullPosition = progress;
        }

        //CharactersAnimator
        if ((Input.GetKey("right") || Input.GetKey("left")) && (progress != 0) && (progress != remainingTime)) 
            animator.SetFloat("Speed", move.speed);
        else animator.SetFloat("Speed", 0);
	}

    /// <summary>
    /// Adds 180 degrees on every frame Left is held, after Update has run, so the result depends on
    /// what set the rotation earlier in that frame.
    /// </summary>
    void LateUpdate()
    {
        if (Input.GetKey("left"))
        {
            Vector3 localRot = transform.localEulerAngles;
            localRot.y += 180;
            transform.localEulerAngles = localRot;
        }
    }
}
