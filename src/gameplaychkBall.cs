/*
 * Moves the ball once it is struck and when fielders return it. When a bat collider touches the
 * ball, the striker's batting component supplies a target point and an angle. The inherited
 * velocityForTargetpoint turns these into a velocity, and the game manager is told the ball is in
 * play. ThrowToKeeper and throwToBowl launch the ball at the keeper or the bowler in the same way
 * and record the receiver in ballLook. Each throw then sends rethrowBall, which checks whether
 * physics moved the ball and, if it did not, carries it along a scripted arc to that receiver.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class gameplaychkBall : forceApplybypoint
{
	public gameplayController _gameManager;
	public Vector3 picthPos;
	/// <summary>
	/// Set only for a grass contact after isBatHitBall is true, so a bounce during the delivery
	/// does not count.
	/// </summary>
	public bool isHitGround;
	private Vector3 newForce = Vector3.zero;

	/// <summary>
	/// Holds "keeper" or "bowler" after a throw; rethrowBall reads it to pick its destination.
	/// </summary>
	public string ballLook = "none";

	/// <summary>
	/// Hands the boundary event to the game manager's resetallobj.
	/// </summary>
	public void activateBoundry()
	{
		_gameManager.resetallobj();
	}

	private void OnCollisionEnter(Collision collision)
	{
		// The three names are the bat's top, middle and bottom colliders; any other object except
		// the grass is ignored.
		if (collision.gameObject.name == "batMidCol" || collision.gameObject.name == "batBotCol" ||
		    collision.gameObject.name == "batTopCol")
		{
			GetComponent<TrailRenderer>().enabled = true;
			_gameManager.striker.GetComponent<BatPossition>().bat.GetComponent<BatInfo>().hideColliders(false);
			_gameManager.isBatHitBall = true;
			_gameManager.fieldingManager.isFielding = true;
			// The collider's grandparent carries the BatInfo of the bat actually hit.
			collision.gameObject.transform.parent.transform.parent.GetComponent<BatInfo>().hideColliders(false);
			Vector3 throw_dir =
				_gameManager.striker.GetComponent<gameplaychkbatting>().getPower(collision.gameObject.name);
			// The velocity and spin from the delivery are cleared first, so the new velocity fully
			// replaces them.
			GetComponent<Rigidbody>().useGravity = true;
			GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
			GetComponent<Rigidbody>().velocity = Vector3.zero;
			newForce = velocityForTargetpoint(transform.position, throw_dir,
				_gameManager.striker.GetComponent<gameplaychkbatting>().getAngle());
			// velocityForTargetpoint can return NaN components, for example when the angle cannot
			// reach the target. Assigning NaN to the Rigidbody is avoided.
			if (!(float.IsNaN(newForce.x) || float.IsNaN(newForce.y) || float.IsNaN(newForce.z)))
			{
				GetComponent<Rigidbody>().velocity = newForce;
			}
			else
			{
				// Fallback path: face the target point and push forward with a fixed force. A
				// random upward push of 50 to 149 is added, since the int overload of Random.Range
				// excludes 150.
				gameObject.transform.LookAt(throw_dir);
				GetComponent<Rigidbody>().AddForce(transform.forward * 1000.0f);

				GetComponent<Rigidbody>().AddForce(new Vector3(0, Random.Range(50, 150), 0));
			}

			_gameManager.cameracontrol.hitball();
		}
		else if (collision.gameObject.name == "GrassCollider" && _gameManager.isBatHitBall)
		{
			isHitGround = true;
		}
	}

	public void ThrowToKeeper()
	{
		gameObject.transform.parent = null;
		ballLook = "keeper";
		gameObject.GetComponent<Rigidbody>().isKinematic = false;
		// The keeper's collider is enlarged for the incoming return; throwToBowl sets the same
		// size.
		_gameManager.wicketkeeper.GetComponent<BoxCollider>().size = new Vector3(5f, 3.46f, 2f);
		_gameManager.wicketkeeper.GetComponent<gameplaychkWicketkeeper>().isthrowfromField = true;
		_gameManager.wicketkeeper.transform.LookAt(gameObject.transform.position);
		gameObject.transform.parent = null;
		gameObject.GetComponent<Rigidbody>().useGravity = true;

		// The int overload gives a whole speed from 20 to 24.
		float _targetSpeed = Random.Range(20, 25);
		Vector3 throw_dir = _gameManager.wicketkeeper.transform.position + new Vector3(0.0f, 0.6f, 0.0f);
		// Beyond 40 units from the world origin, the aim height is replaced with a value between
		// -3 and -4. The same rule applies in throwToBowl.
		if (Vector3.Distance(gameObject.transform.position, new Vector3(0.0f, 0.0f, 0.0f)) > 40f)
		{
			throw_dir = new Vector3(throw_dir.x, Random.Range(-3.0f, -4.0f), throw_dir.z);
		}

		gameObject.GetComponent<Rigidbody>().useGravity = true;
		newForce = velocityForTargetpoint(transform.position, throw_dir, _targetSpeed);
		if (float.IsNaN(newForce.x) || float.IsNaN(newForce.y) || float.IsNaN(newForce.z))
		{
			// rethrowBall is requested on both branches; its stall check decides whether the
			// scripted path is needed.
			gameObject.SendMessage("rethrowBall");
		}
		else
		{
			GetComponent<Rigidbody>().velocity = newForce;
			gameObject.SendMessage("rethrowBall");
		}
	}

	public void throwToBowl()
	{
		gameObject.transform.parent = null;
		ballLook = "bowler";
		gameObject.GetComponent<Rigidbody>().isKinematic = false;
		_gameManager.wicketkeeper.GetComponent<BoxCollider>().size = new Vector3(5f, 3.46f, 2f);
		_gameManager.wicketkeeper.GetComponent<gameplaychkWicketkeeper>().isthrowfromField = true;
		_gameManager.bowler.transform.LookAt(gameObject.transform.position);
		gameObject.transform.parent = null;
		float _targetSpeed = Random.Range(20, 25);
		Vector3 throw_dir = _gameManager.bowler.transform.position + new Vector3(0.0f, 0.6f, 0.0f);
		if (Vector3.Distance(gameObject.transform.position, new Vector3(0.0f, 0.0f, 0.0f)) > 40f)
		{
			throw_dir = new Vector3(throw_dir.x, Random.Range(-3.0f, -4.0f), throw_dir.z);
		}

		newForce = velocityForTargetpoint(transform.position, throw_dir, _targetSpeed);
		gameObject.GetComponent<Rigidbody>().useGravity = true;
		if (float.IsNaN(newForce.x) || float.IsNaN(newForce.y) || float.IsNaN(newForce.z))
		{
			gameObject.SendMessage("rethrowBall");
		}
		else
		{
			GetComponent<Rigidbody>().velocity = newForce;
			gameObject.SendMessage("rethrowBall");
		}
	}

	private float getDistance2D(Vector3 obj1, Vector3 obj2)
	{
		// Measures distance on the ground plane only; height is dropped.
		return Vector2.Distance(new Vector2(obj1.x, obj1.z), new Vector2(obj2.x, obj2.z));
	}

	/// <summary>
	/// Samples the position, waits 0.01 seconds and samples again. If x and z are unchanged, the
	/// ball is taken off physics and moved by script.
	/// </summary>
	private IEnumerator rethrowBall()
	{
		Vector3 oldPos = gameObject.transform.position;
		yield return new WaitForSeconds(0.01f);
		Vector3 newPos = gameObject.transform.position;

		if (oldPos.x == newPos.x && oldPos.z == newPos.z)
		{
			gameObject.GetComponent<Rigidbody>().isKinematic = true;
			gameObject.GetComponent<Rigidbody>().useGravity = false;
			float timestamp = Time.time;
			gameObject.transform.parent = null;
			Vector3 shooter = transform.position;
			Vector3 startPosition = new Vector3(shooter.x, shooter.y, shooter.z);
			// The target is the keeper by default, switched to the bowler when ballLook is
			// "bowler", in both cases 0.7 above the player's position.
			Vector3 pitch_Area = _gameManager.wicketkeeper.transform.position + new Vector3(0.0f, 0.7f, 0.0f);
			if (ballLook == "bowler")
			{
				pitch_Area = _gameManager.bowler.transform.position + new Vector3(0.0f, 0.7f, 0.0f);
			}

			Vector3 endPosition = new Vector3(pitch_Area.x, pitch_Area.y, pitch_Area.z);
			_gameManager.wicketkeeper.GetComponent<gameplaychkWicketkeeper>().isthrowfromField = true;
			float dist = getDistance2D(gameObject.transform.position, endPosition + new Vector3(0.0f, 0.75f, 0.0f));
			// Flight time and arc height scale with ground distance. For 30 units: speed 3, arc
			// peak 5.4, travel 3 seconds. For 10 units: arc 1.8 and speed 1, which is raised to a
			// 1.8-second minimum. The arc is computed before that clamp.
			float Ball_Speed = dist / 10f;
			float BallCurve = Ball_Speed * 1.8f;
			Vector3 bender = new Vector3(0.0f, BallCurve, 0.0f);
			if (Ball_Speed < 1.8f)
			{
				Ball_Speed = 1.8f;
			}

			float timetotravel = Ball_Speed;
			float flow_change = 0.0f;
			// Each frame lerps start to end by elapsed fraction and adds a sine bulge that is 0 at
			// both ends and peaks halfway.
			while (Time.time < timestamp + timetotravel)
			{
				Vector3 currentPos = Vector3.Lerp(startPosition, endPosition,
					((Time.time - timestamp) / timetotravel));
				currentPos.x += bender.x *
				                Mathf.Sin(Mathf.Clamp01((Time.time - timestamp) / timetotravel) * Mathf.PI);
				currentPos.y += bender.y *
				                Mathf.Sin(Mathf.Clamp01((Time.time - timestamp) / timetotravel) * Mathf.PI);
				currentPos.z += bender.z *
				                Mathf.Sin(Mathf.Clamp01((Time.time - timestamp) / timetotravel) * Mathf.PI);
				transform.position = currentPos + new Vector3(0.0f, flow_change, 0.0f);
				yield return null;
			}

			// Snaps to the exact receiver point, because the last loop frame stops short of
			// fraction 1.
			if (ballLook == "bowler")
			{
				gameObject.transform.position =
					_gameManager.bowler.transform.position + new Vector3(0.0f, 0.7f, 0.0f);
			}
			else
			{
				gameObject.transform.position = _gameManager.wicketkeeper.transform.position +
				                                new Vector3(0.0f, 0.7f, 0.0f);
			}
		}
	}
}
