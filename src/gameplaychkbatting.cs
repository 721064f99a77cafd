/*
 * Turns the player's swipe into a batting shot and then the shot into a ball direction. playShort
 * runs once per delivery until resetbatsman clears its flag. DecideShort maps the swipe angle,
 * batting hand, foot setting and bowl marker position to a BattingAnimatorValues shot id, which
 * goes to the Animator with the foot and aggression values. On bat contact the ball script calls
 * getPower, which picks the matching inherited shot function by ShortVal and mirrors the result
 * for left-handers. setAccstate, autoFootVal and getTiming should be called first, since their
 * stored values steer both steps.
 */
using UnityEngine;

public class gameplaychkbatting : gameplaychkbattingphysics
{
	public gameplayController gamemanager;

	/// <summary>
	/// Latch that limits playShort to one shot until resetbatsman clears it.
	/// </summary>
	private bool isShortPlayed;
	public float ShortVal;
	private float footVal;
	public Animator Anim;
	/// <summary>
	/// Either 1 or 0; it is both the animator's accval and the multiplier switch in getPower.
	/// </summary>
	private float accVal;
	private string timing = string.Empty;
	/// <summary>
	/// Raised by 1.45 in getPower when accVal is 1, so the default 0.5 becomes 0.725.
	/// </summary>
	public float bat_power = 0.5f;
	private float footval_auto;
	private string bathittime = "perfect";

	private void Start()
	{

	}

	/// <summary>
	/// Zero selects the first shot of each foot-dependent pair in DecideShort and is copied into
	/// footVal by playShort.
	/// </summary>
	public void autoFootVal(float val)
	{
		footval_auto = val;
	}

	public void readyToBat()
	{
		Anim.SetBool("Ready", true);
		gamemanager.Batsui.SetActive(true);
	}

	public void setAccstate(bool val)
	{
		if (val)
		{
			accVal = 1.0f;
		}
		else
		{
			accVal = 0.0f;
		}
	}

	public void getTiming(string val)
	{
		timing = val;
		// The comparison ignores case. The implicit Unity object check skips the call when no bat
		// is assigned.
		if (timing.ToLower() == "veryearly" && GetComponent<BatPossition>().bat)
		{
			GetComponent<BatPossition>().bat.GetComponent<BatInfo>().hideColliders(false);
		}
	}

	/// <summary>
	/// Clears the shot latch and places the batsman on one side of the crease, 0.19 off centre. The
	/// batsman faces a point mirrored across z for the other hand.
	/// </summary>
	public void resetbatsman(bool isright_hand)
	{
		isShortPlayed = false;
		if (isright_hand)
		{
			gameObject.transform.position = new Vector3(3.12f, 0f, -0.19f);
			gameObject.transform.LookAt(new Vector3(4f, 0.0f, 4f));
		}
		else
		{
			gameObject.transform.position = new Vector3(3.12f, 0, 0.19f);
			gameObject.transform.LookAt(new Vector3(4f, 0.0f, -4f));
		}
	}

	public void playShort(float angle, float foot)
	{
		if (!isShortPlayed)
		{
			isShortPlayed = true;
			ShortVal = DecideShort(angle);
			footVal = getFootVal(foot);
			// Shot state is fixed before the animator's startPlay is raised, so the animation
			// reads this delivery's values.
			GetComponent<BatPossition>().bat.GetComponent<BatInfo>().hideColliders(true);
			Anim.SetFloat("accval", accVal);
			Anim.SetFloat("footVal", footVal);
			Anim.SetFloat("shortId", ShortVal);
			Anim.SetBool("startPlay", true);
			gamemanager.Batsui.SetActive(false);
		}
	}

	/// <summary>
	/// Angles are in degrees and tested in ascending bands: 25, 75, 105, 160, 200, 260, 280, 354.
	/// The first band also takes 340 and above. Most bands then swap shots for left-handers.
	/// </summary>
	private float DecideShort(float angle)
	{
		Debug.Log(angle);
		float val = 0.0f;

		if ((angle <= 25.0f || angle >= 340.0f))
		{
			// straight
			{
				if (footval_auto == 0)
				{
					val = BattingAnimatorValues.Pull;
				}
				else
				{
					val = BattingAnimatorValues.Flick;
				}

				if (!gamemanager.isrightbat)
				{
					if (footval_auto == 0)
					{
						val = BattingAnimatorValues.SquareCut;
					}
					else
					{
						val = BattingAnimatorValues.SquareDrive;
					}
				}
			}
		}
		else if ((angle <= 75.0f))
		{
			// down right
			{
				// Example: angle 50, right-hander, accVal 1, marker x 1.5 gives Sweep; the same
				// angle for a left-hander gives CoverDrive.
				Debug.Log("right down................." + angle);
				val = BattingAnimatorValues.OnDrive;
				if (accVal == 1)
				{
					if (gamemanager.bowlmarker.transform.position.x < 1.9f &&
					    gamemanager.bowlmarker.transform.position.x > 1.09f)
					{
						val = BattingAnimatorValues.Sweep;
					}
				}

				if (!gamemanager.isrightbat)
				{
					val = BattingAnimatorValues.CoverDrive;
				}
			}
		}
		else if ((angle <= 105.0f))
		{
			// down
			{
				// Same shot for both hands.
				Debug.Log("down...................." + angle);
				val = BattingAnimatorValues.StrightDrive;
			}
		}
		else if ((angle <= 160.0f))
		{
			//down left
			{
				// Mirror of the 25 to 75 band: CoverDrive for right-handers and OnDrive for
				// left-handers.
				val = BattingAnimatorValues.CoverDrive;
				if (!gamemanager.isrightbat)
				{
					val = BattingAnimatorValues.OnDrive;
				}
			}
		}
		else if ((angle <= 200.0f))
		{
			// left
			Debug.Log("left..............................." + angle);
			// Foot value 0 picks SquareCut, otherwise SquareDrive; left-handers get Pull or Flick
			// instead.
			if (footval_auto == 0)
			{
				val = BattingAnimatorValues.SquareCut;
			}
			else
			{
				val = BattingAnimatorValues.SquareDrive;
			}

			if (!gamemanager.isrightbat)
			{
				val = BattingAnimatorValues.Pull;
				if (footval_auto == 0)
				{
					val = BattingAnimatorValues.Pull;
				}
				else
				{
					val = BattingAnimatorValues.Flick;
				}
			}
		}
		else if ((angle <= 260.0f))
		{
			// up left
			Debug.Log("up left.........................." + angle);
			// Right-handers always late-cut here. For left-handers, fast or slow bowling, the foot
			// value and the marker side choose between Flick, Hook and Sweep.
			val = BattingAnimatorValues.LateCut;
			if (!gamemanager.isrightbat)
			{
				if (gamemanager.isfastbowl)
				{
					if (footval_auto == 0)
					{
						if (gamemanager.bowlmarker.transform.position.x >= 0)
						{
							val = BattingAnimatorValues.Flick;
						}
						else
						{
							val = BattingAnimatorValues.Hook;
						}
					}
					else
					{
						val = BattingAnimatorValues.Sweep;
					}
				}
				else
				{
					if (footval_auto == 0)
					{
						val = BattingAnimatorValues.Flick;
					}
					else
					{
						val = BattingAnimatorValues.Sweep;
					}
				}
			}
		}
		else if ((angle <= 280.0f))
		{
			// up
			Debug.Log("up........................." + angle);
			// Same for both hands.
			val = BattingAnimatorValues.Defence;
		}
		else if ((angle <= 354.0f))
		{
			// up right
			Debug.Log("up right............" + angle);
			// Because 340 and above is caught by the first test, this band covers 280 up to 340.
			// Marker x between 1.9 and 2.4 gives Flick; other positions give Sweep.
			if (gamemanager.bowlmarker.transform.position.x >= 1.9f &&
			    gamemanager.bowlmarker.transform.position.x <= 2.4f)
			{
				val = BattingAnimatorValues.Flick;
			}
			else
			{
				val = BattingAnimatorValues.Sweep;
			}

			if (!gamemanager.isrightbat)
			{
				val = BattingAnimatorValues.LateCut;
			}
		}
		else
		{
			if (footval_auto == 0)
			{
				if (gamemanager.bowlmarker.transform.position.x >= 0)
				{
					val = BattingAnimatorValues.Flick;
				}
				else
				{
					val = BattingAnimatorValues.Hook;
				}
			}
			else
			{
				val = BattingAnimatorValues.Sweep;
			}

			if (!gamemanager.isrightbat)
			{
				val = BattingAnimatorValues.LateCut;
			}
		}

		return val;
	}


	/// <summary>
	/// The argument is ignored; the result is always the stored footval_auto.
	/// </summary>
	private float getFootVal(float _foot)
	{
		return footval_auto;
	}

	/// <summary>
	/// Called on bat contact with the collider name; ShortVal and timing must already be set by
	/// playShort and getTiming.
	/// </summary>
	public Vector3 getPower(string val)
	{
		// The incoming name is replaced, so every shot function receives "batMidCol".
		val = "batMidCol";
		Vector3 throw_dir = new Vector3(0.0f, 0.0f, 0.0f);
		float temp_bat_power = bat_power;
		Debug.Log("timing " + timing);
		if (accVal == 1)
		{
			temp_bat_power = bat_power * 1.45f;
		}

		if (ShortVal == BattingAnimatorValues.CoverDrive)
		{
			throw_dir = coverDriveFn(accVal, val, timing, temp_bat_power);
		}
		else if (ShortVal == BattingAnimatorValues.SquareDrive)
		{
			throw_dir = squareDriveFn(accVal, val, timing, temp_bat_power);
		}
		else if (ShortVal == BattingAnimatorValues.SquareCut)
		{
			throw_dir = squarecutFn(accVal, val, timing, temp_bat_power);
		}
		else if (ShortVal == BattingAnimatorValues.StrightDrive)
		{
			throw_dir = strightFn(accVal, val, timing, temp_bat_power);
		}
		else if (ShortVal == BattingAnimatorValues.OnDrive)
		{
			throw_dir = ondriveFn(accVal, val, timing, temp_bat_power);
		}
		else if (ShortVal == BattingAnimatorValues.LateCut)
		{
			throw_dir = latecutFn(accVal, val, timing, temp_bat_power);
		}
		else if (ShortVal == BattingAnimatorValues.Defence)
		{
			// Defence skips the shot functions and uses a random direction from Random.Range's int
			// overload.
			throw_dir = new Vector3(Random.Range(-4, -7), 0, Random.Range(5, -5));
		}
		else if (ShortVal == BattingAnimatorValues.Flick)
		{
			// A foot value of 1 turns the flick into the pull trajectory.
			if (footVal != 1)
			{
				throw_dir = flickFn(accVal, val, timing, temp_bat_power);
			}
			else
			{
				throw_dir = pullFn(accVal, val, timing, temp_bat_power);
			}
		}
		else if (ShortVal == BattingAnimatorValues.Sweep)
		{
			// With aggression on, a sweep uses the on-drive trajectory.
			if (accVal == 1)
			{
				throw_dir = ondriveFn(accVal, val, timing, temp_bat_power);
			}
			else
			{
				throw_dir = sweepFn(accVal, val, timing, temp_bat_power);
			}
		}
		else if (ShortVal == BattingAnimatorValues.Hook)
		{
			throw_dir = hookFn(accVal, val, timing, temp_bat_power);
		}
		else if (ShortVal == BattingAnimatorValues.Pull)
		{
			throw_dir = pullFn(accVal, val, timing, temp_bat_power);
		}

		// Left-handed shots are mirrored by negating z.
		if (!gamemanager.isrightbat)
		{
			throw_dir = Vector3.Scale(throw_dir, new Vector3(1, 1, -1));
		}

		// The timing is kept in bathittime, and hideColliders(false) is called on the bat before
		// the direction is returned.
		bathittime = timing;
		GetComponent<BatPossition>().bat.GetComponent<BatInfo>().hideColliders(false);
		return throw_dir;
	}

	public void readyToRunAnim()
	{
	}
}
