using UnityEngine;

public class gameplaychkbowl : Bowlingvariation {
	public gameplayController manager;

	public GameObject Ball;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void reset(bool isFastBowl,bool isOffSpin){
		// The ball goes back into the bowler's hand for the next delivery.
		Ball.transform.parent = GetComponent<BallPossitions> ().RightMarker.transform;
		Ball.transform.localPosition = Vector3.zero;
		Ball.GetComponent<Rigidbody> ().velocity = Vector3.zero;
		Ball.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
		if (isFastBowl) {
		} else if (isOffSpin) {
		} else {
		}
	}

	public void activeBowlMarker() {
	
	}

	/// <summary>
	/// Releases the ball toward the bowling marker with a random force, then moves the camera to
	/// the bat view.
	/// </summary>
	public void startThrow() {
		
		// Moves the ball to this object's parent so it no longer follows the bowler.
		Ball.transform.parent = transform.parent;
		Ball.transform.LookAt (manager.bowlmarker.transform);
		// ForceMode.Force is applied over one physics step, so the 530 to 649 range sets the
		// delivery speed.
		Ball.GetComponent<Rigidbody> ().AddForce (Ball.transform.forward * Random.Range (530,650), ForceMode.Force);
		manager.cameracontrol.throwStart ();

	}
}
