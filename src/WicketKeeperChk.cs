/*
 * Controls the wicketkeeper through a delivery: it places and faces the keeper at reset, chooses a
 * catch or collection animation, runs to a loose ball or back to a stump, and takes possession of
 * the ball. Contact arrives through OnTriggerEnter, which calls startCatch and schedules
 * CollectChecking. Collect then parents the ball to RightMarker and sets isEndCollectCalled, which
 * blocks a second collection until resetKeeper. Update runs two movement modes, driven by
 * isWKCollectBall and movetoStump. Several paths set gameManager.fieldingManager.isFielding to
 * false so fielders stop chasing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using RootMotion.FinalIK;
using UnityEngine;

public class WicketKeeperChk : MonoBehaviour
{
	public nonstrikerAnims nonStriker;

	public gameplayController gameManager;

	public Animator Anim;

	public int ballCount;

	private FullBodyBipedIK _ik;

	private LookAtIK _lookAtIk;

	private float ikWeight;

	public bool isthrowfromField;

	/// <summary>
	/// Set on trigger contact; while it is true, Update skips all movement.
	/// </summary>
	private bool isCatch;

	public GameObject ball;

	public bool movetoStump;

	private Vector3 diffPos;

	private bool readyToKeep;

	private bool _startCatch;

	private bool isreadylookBall;

	private bool colliderFunction;

	public bool isWKCollectBall;

	/// <summary>
	/// Makes Collect's ball handling run once per delivery. FieldManager.FielderActivationTime also
	/// reads it.
	/// </summary>
	public bool isEndCollectCalled;

	/// <summary>
	/// Counts collections of balls that were not hit; it wraps to 0 on the fifth.
	/// </summary>
	private int missBallCount;

	public bool isKeeperReady;

	public bool isstartCollect;

	private int myFieldId;

	/// <summary>
	/// Target for the stump run in Update; moveKeepertoStump replaces it based on the ball's
	/// position.
	/// </summary>
	public Vector3 stumpPos = new Vector3(5.22f, 0f, 0f);

	private void Start()
	{
		// Components are fetched first because resetKeeper uses Anim.
		_lookAtIk = GetComponent<LookAtIK>();
		_ik = GetComponent<FullBodyBipedIK>();
		Anim = GetComponent<Animator>();
		resetKeeper();
	}

	public void resetKeeper()
	{
		// Checked before isthrowfromField is cleared below, so the miss count resets only after a
		// delivery whose ball came back from the field.
		if (isthrowfromField)
		{
			missBallCount = 0;
		}
		isKeeperReady = true;
		isEndCollectCalled = false;
		isthrowfromField = false;
		colliderFunction = false;
		isWKCollectBall = false;
		isstartCollect = true;
		// Full-width trigger box. ColliderFunction narrows or disables it for a while and then
		// restores this same size.
		gameObject.GetComponent<BoxCollider>().size = new Vector3(5f, 3.46f, 2f);
		Anim.Rebind();
		// The keeper stands back at x 8.5 for fast bowling and up at x 6 otherwise. It sits on the
		// positive z side for a right-handed batter and the negative side otherwise.
		if (gameManager.isfastbowl)
		{
			gameObject.transform.position = new Vector3(8.5f, 0f, 0.3f);
			if (!gameManager.isrightbat)
			{
				gameObject.transform.position = new Vector3(8.5f, 0f, -0.3f);
			}
			gameObject.GetComponent<AvatarInfo>().setMeAsKeeper(true, false, true);
		}
		else
		{
			gameObject.transform.position = new Vector3(6f, 0f, 0.3f);
			if (!gameManager.isrightbat)
			{
				gameObject.transform.position = new Vector3(6f, 0f, -0.3f);
			}
			gameObject.GetComponent<AvatarInfo>().setMeAsKeeper(true, true, false);
		}
		gameObject.transform.LookAt(new Vector3(0f, 0f, 0f));
		movetoStump = false;
		isCatch = false;
		isreadylookBall = false;
		_startCatch = false;
	}

	public void readytoKeep()
	{
		Anim.SetBool("isStart", true);
	}

	public void readytoCatch()
	{
		Anim.SetBool("ready", true);
		isKeeperReady = false;
	}

	private void Update()
	{
		// Reaching the "Gloves Adjusting" state rebinds the Animator and has the game manager
		// reset all objects. This check runs every frame, even during a catch.
		if ((bool)gameObject.GetComponent<Animator>() && gameObject.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Gloves Adjusting"))
		{
			GetComponent<Animator>().Rebind();
			gameManager.resetallobj();
		}
		if (isCatch)
		{
			return;
		}
		if (isWKCollectBall)
		{
			Anim.SetBool("isRun", true);
			gameObject.transform.LookAt(new Vector3(ball.transform.position.x, 0f, ball.transform.position.z));
			// Runs at the ball's ground point at 12 units per second.
			base.transform.position = Vector3.MoveTowards(base.transform.position, new Vector3(ball.transform.position.x, 0f, ball.transform.position.z), 12f * Time.deltaTime);
			// Uses 3D distance, so the ball's height counts toward the 0.5 limit.
			if (Vector3.Distance(ball.transform.position, gameObject.transform.position) < 0.5f)
			{
				movetoStump = false;
				isWKCollectBall = false;
				gameManager.fieldingManager.isFielding = false;
				// Random.Range with int arguments excludes the upper bound, so this always sets
				// 17.
				Anim.SetFloat("collectionID", UnityEngine.Random.Range(17, 18));
				ball.GetComponent<Rigidbody>().velocity *= 0.1f;
				Anim.SetBool("isCatch", true);
				StartCoroutine(CollectChecking());
			}
			else if (Vector3.Distance(ball.transform.position, gameObject.transform.position) > 1f && (ball.transform.position.x < 0f || (ball.transform.position.x > 9f && ball.transform.position.z < -3f) || ball.transform.position.z > 3f))
			{
				// The keeper gives up the chase once the ball is more than 1 away and has left the
				// nearby area (x below 0, z above 3, or x above 9 with z below -3), and heads for
				// the stump instead.
				isWKCollectBall = false;
				movetoStump = true;
			}
		}
		else if (movetoStump)
		{
			Anim.SetBool("isEarlyMove", false);
			gameObject.transform.LookAt(new Vector3(stumpPos.x, 0f, stumpPos.z));
			// Moves only while the Animator is actually in the Run state, so motion waits for the
			// transition to finish.
			if (Anim.GetBool("isRun") && Anim.GetCurrentAnimatorStateInfo(0).IsName("Run"))
			{
				gameObject.transform.Translate(Vector3.forward * 3.5f * Time.deltaTime);
			}
			if (Vector3.Distance(new Vector3(stumpPos.x, 0f, stumpPos.z), gameObject.transform.position) < 0.5f)
			{
				gameObject.transform.position = stumpPos;
				// Stops the run and also recomputes stumpPos from the ball, after the keeper has
				// already been snapped to the old value.
				moveKeepertoStump(val: false);
				gameObject.transform.LookAt(new Vector3(ball.transform.position.x, 0f, ball.transform.position.z));
				// Goes back to collecting if the ball is within x 0 to 9 and z -3 to 3 while
				// fielding is still on.
				if (ball.transform.position.x > 0f && ball.transform.position.x < 9f && ball.transform.position.z > -3f && ball.transform.position.z < 3f && gameManager.fieldingManager.isFielding)
				{
					isWKCollectBall = true;
				}
			}
		}
	}

	private IEnumerator ColliderFunction()
	{
		// Fast bowling narrows the box from 5 to 2 in x; otherwise the collider is switched off.
		// Both changes are undone after 1.5 s.
		if (gameManager.isfastbowl)
		{
			base.gameObject.GetComponent<BoxCollider>().size = new Vector3(2f, 3.46f, 2f);
		}
		else
		{
			base.gameObject.GetComponent<BoxCollider>().enabled = false;
		}
		yield return new WaitForSeconds(1.5f);
		base.gameObject.GetComponent<BoxCollider>().size = new Vector3(5f, 3.46f, 2f);
		base.gameObject.GetComponent<BoxCollider>().enabled = true;
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.name == "Ball")
		{
			ball.GetComponent<TrailRenderer>().enabled = false;
			// Ignores contact while already catching or running to collect. isCatch is set last,
			// after startCatch has chosen the animation.
			if (!isCatch && !isWKCollectBall)
			{
				_startCatch = true;
				startCatch();
				Anim.SetBool("isRun", false);
				Anim.SetBool("isCatch", true);
				Anim.SetBool("isEarlyMove", false);
				StartCoroutine(CollectChecking());
				isCatch = true;
			}
		}
	}

	public void KeeperEarlyMovement()
	{
		// Only the z offset to the bowling marker matters, and within 0.35 either side no early
		// move starts. Marker z 0.8 with keeper z 0.3 gives 0.5 and KeeperMoveID 0.
		Vector3 vector = gameManager.bowlmarker.transform.position - base.transform.position;
		if (vector.z <= -0.35f)
		{
			Anim.SetFloat("KeeperMoveID", 1f);
			Anim.SetBool("isEarlyMove", true);
		}
		else if (vector.z >= 0.35f)
		{
			Anim.SetFloat("KeeperMoveID", 0f);
			Anim.SetBool("isEarlyMove", true);
		}
	}

	public void KeeperMeetingPoint()
	{
		BallScript component = ball.GetComponent<BallScript>();
		// Predicted z at the keeper. A NaN or infinite result falls back to mirroring the ball's z
		// offset about the keeper.
		float num = base.transform.position.z + component.zDiff * component.zMultiplier;
		if (float.IsNaN(num) || float.IsInfinity(num) || float.IsNegativeInfinity(num))
		{
			num = base.transform.position.z + (base.transform.position.z - ball.transform.position.z);
		}
		// Written with negations so a NaN also returns early; only predictions within z -2 to 2
		// move the keeper.
		if (!(num >= -2f) || !(num <= 2f))
		{
			return;
		}
		// The direction comes from the ball's current z offset, not the prediction. The dead zone
		// is 0.35 toward negative z and 0.05 toward positive z.
		if (ball.transform.position.z - base.transform.position.z < -0.35f)
		{
			Anim.SetFloat("KeeperMoveID", 1f);
			Anim.SetBool("isMove", true);
		}
		else if (ball.transform.position.z - base.transform.position.z > 0.05f)
		{
			Anim.SetFloat("KeeperMoveID", 0f);
			Anim.SetBool("isMove", true);
		}
	}

	public void startCatch()
	{
		isstartCollect = true;
		// The int overload gives 0 or 1.
		Anim.SetFloat("catchIdleID", UnityEngine.Random.Range(0, 2));
		Vector3 position = ball.transform.position;
		float num = Vector2.Distance(new Vector2(position.x, position.z), new Vector2(base.transform.position.x, base.transform.position.z));
		gameManager.fieldingManager.isFielding = false;
		if (!isthrowfromField)
		{
			if (!float.IsNaN(diffPos.x) && !float.IsNaN(diffPos.y) && !float.IsNaN(diffPos.z))
			{
				position += diffPos * 10f;
			}
			// Equals ball z minus keeper z, so it is positive on the keeper's positive z side.
			// Keeper at 0.3 and ball at 1.0 gives 0.7.
			float num2 = (base.transform.position.z - position.z) * -1f;
			// collectionID is picked by side, then by height band, then by sideways distance. For
			// example, num2 0.7 at height 0.9 falls through the mid band's checks to 19.
			if (num2 >= 0f)
			{
				if (position.y < 0.54f)
				{
					if (num2 <= 0.2f)
					{
						Anim.SetFloat("collectionID", 0f);
					}
					else if (num2 < 1.15f)
					{
						Anim.SetFloat("collectionID", 4f);
					}
					else if (num2 >= 1.15f)
					{
						Anim.SetFloat("collectionID", 13f);
					}
				}
				else if (position.y < 1.15f)
				{
					if (num2 <= 0.15f)
					{
						Anim.SetFloat("collectionID", 6f);
					}
					else if (num2 < 0.65f)
					{
						Anim.SetFloat("collectionID", 10f);
					}
					else if (num2 >= 0.85f)
					{
						Anim.SetFloat("collectionID", 15f);
					}
					else
					{
						Anim.SetFloat("collectionID", 19f);
					}
				}
				else if (num2 <= 0.25f)
				{
					Anim.SetFloat("collectionID", 12f);
				}
				else if (num2 < 0.65f)
				{
					Anim.SetFloat("collectionID", 2f);
				}
				else if (num2 < 0.85f)
				{
					Anim.SetFloat("collectionID", 15f);
				}
				else
				{
					Anim.SetFloat("collectionID", 23f);
				}
			}
			else if (position.y < 0.54f)
			{
				if (num2 >= -0.2f)
				{
					Anim.SetFloat("collectionID", 0f);
				}
				else if (num2 > -0.85f)
				{
					Anim.SetFloat("collectionID", 5f);
				}
				else
				{
					Anim.SetFloat("collectionID", 14f);
				}
			}
			else if (position.y < 1.4f)
			{
				if (num2 >= -0.15f)
				{
					Anim.SetFloat("collectionID", 7f);
				}
				else if (num2 >= -0.65f)
				{
					Anim.SetFloat("collectionID", 11f);
				}
				else if (num2 < -0.85f)
				{
					Anim.SetFloat("collectionID", 16f);
				}
				else
				{
					Anim.SetFloat("collectionID", 20f);
				}
			}
			else if (position.y >= 1.4f)
			{
				if (num2 >= -0.25f)
				{
					Anim.SetFloat("collectionID", 1f);
				}
				else if (num2 > -0.65f)
				{
					Anim.SetFloat("collectionID", 3f);
				}
				else if (num2 >= -0.85f)
				{
					Anim.SetFloat("collectionID", 16f);
				}
				else
				{
					Anim.SetFloat("collectionID", 24f);
				}
			}
		}
		else
		{
			// A throw from the field always uses clip 18 and schedules CollectChecking. When
			// reached from OnTriggerEnter, a second check is scheduled there too, and Collect's
			// guard keeps the later one from acting.
			Anim.SetFloat("collectionID", 18f);
			Anim.SetBool("isCatch", true);
			Anim.SetBool("isEarlyMove", false);
			StartCoroutine(CollectChecking());
		}
	}

	private IEnumerator CollectChecking()
	{
		// Gives the catch animation 2.4 s. Collect runs here if no animation event has called it
		// and the keeper has not been reset since (the reset's Rebind clears isCatch).
		yield return new WaitForSeconds(2.4f);
		if (!isEndCollectCalled && Anim.GetBool("isCatch"))
		{
			Collect();
		}
	}

	public void setMyFieldId(int val)
	{
		myFieldId = val;
	}

	public void collectBall()
	{
		Collect();
	}

	public void Collect()
	{
		// The batting UI and joystick are turned off on every call, before the guard.
		gameManager.Batsui.SetActive(value: false);
		gameManager.joystrick.GetComponent<Joystick>().JoystrickOnOff(val: false);
		if (!isEndCollectCalled)
		{
			ball.GetComponent<BallScript>().isThrowReset = false;
			isEndCollectCalled = true;
			gameManager.fieldingManager.isFielding = false;
			Rigidbody component = ball.GetComponent<Rigidbody>();
			// The ball is made kinematic with gravity off and velocity zeroed, then placed at
			// RightMarker's origin so it follows that marker.
			component.isKinematic = true;
			component.useGravity = false;
			ball.transform.parent = gameObject.GetComponent<BallPossitions>().RightMarker.transform;
			component.velocity = Vector3.zero;
			component.angularVelocity = Vector3.zero;
			ball.transform.localPosition = new Vector3(0f, 0f, 0f);
			Debug.Log(" Collect Called " + ball);
			// Returns before miss counting, so throws from the field never add to missBallCount.
			if (isthrowfromField)
			{
				readytoCollectFromField();
				return;
			}
			// A hit ball taken while isHitGround is false triggers "apple". Any hit ball returns
			// without being counted.
			if (ball.GetComponent<BallScript>().isHit)
			{
				if (!ball.GetComponent<BallScript>().isHitGround)
				{
					Anim.SetTrigger("apple");
				}
				return;
			}
			// The fourth counted delivery sets the striker's "disappoint" flag, and the fifth
			// wraps the count to 0.
			missBallCount++;
			if (missBallCount == 4)
			{
				gameManager.striker.GetComponent<Animator>().SetBool("disappoint", true);
			}
			else if (missBallCount == 5)
			{
				missBallCount = 0;
			}
		}
	}

	public void StumpHit()
	{
		Anim.SetBool("stumpstart", true);
	}

	public void stumpHitByKeeper()
	{
	}

	public void throwtostump()
	{
		ball.GetComponent<BallScript>().throwtoStump(isstriker: true);
	}

	private IEnumerator startApple()
	{
		yield return new WaitForSeconds(0.1f);
	}

	public void moveKeepertoStump(bool val)
	{
		// Passing true also turns fielding back on; passing false only stops the run.
		if (val)
		{
			gameManager.fieldingManager.isFielding = true;
		}
		// When the ball is within 5 of the x axis, the stop is on the axis: at 4.8 if ball x is
		// below 5, else 3.78. Wider balls offset 0.71 to the opposite z side, with x of 3.78, 4.8
		// or 4.4 by ball x. A ball at x 7, z 8 gives (3.78, 0, -0.71).
		if (ball.transform.position.z < 5f && ball.transform.position.z > -5f)
		{
			if (ball.transform.position.x < 5f)
			{
				stumpPos = new Vector3(4.8f, 0f, 0f);
			}
			else
			{
				stumpPos = new Vector3(3.78f, 0f, 0f);
			}
		}
		else if (ball.transform.position.x > 6f)
		{
			if (ball.transform.position.z >= 5f)
			{
				stumpPos = new Vector3(3.78f, 0f, -0.71f);
			}
			else
			{
				stumpPos = new Vector3(3.78f, 0f, 0.71f);
			}
		}
		else if (ball.transform.position.x < 3f)
		{
			if (ball.transform.position.z >= 5f)
			{
				stumpPos = new Vector3(4.8f, 0f, -0.71f);
			}
			else
			{
				stumpPos = new Vector3(4.8f, 0f, 0.71f);
			}
		}
		else if (ball.transform.position.z >= 5f)
		{
			stumpPos = new Vector3(4.4f, 0f, -0.71f);
		}
		else
		{
			stumpPos = new Vector3(4.4f, 0f, 0.71f);
		}
		Anim.SetBool("isRun", val);
		movetoStump = val;
	}

	private float getDistance2D(Vector3 obj1, Vector3 obj2)
	{
		return Vector2.Distance(new Vector2(obj1.x, obj1.z), new Vector2(obj2.x, obj2.z));
	}

	public void readytoCollectFromField()
	{
	}

	public void actBowlerForLegHit()
	{
		isWKCollectBall = true;
	}

	public void catchCeleAnim()
	{
		// Releases the ball from the keeper and gives it a single upward push of 80 with the
		// default force mode.
		ball.transform.parent = null;
		ball.GetComponent<Rigidbody>().useGravity = true;
		ball.GetComponent<Rigidbody>().isKinematic = false;
		ball.GetComponent<Rigidbody>().AddForce(0f, 80f, 0f);
	}
}
