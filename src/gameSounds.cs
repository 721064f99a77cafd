/*
 * Holds one FMOD event instance per match sound: crowd reactions, bowler run-up, bat contact,
 * running calls, umpire calls, deliveries and the boundary. Start creates all of them and attaches
 * them to this object, and OnDestroy releases them. Each public trigger method starts a single
 * instance, but only after checking the soundSetting preference, so a sound obeys the player's
 * toggle as it stands when the sound fires. The class extends commendrySounds and calls that
 * class's StartLoad_otherSounds only after its own instances exist.
 */
using FMODUnity;
using UnityEngine;
using UnityEngine.Rendering;

public class gameSounds : commendrySounds
{
	/// <summary>
	/// Each field is one reusable instance, so starting one that is still playing restarts it
	/// rather than layering a second copy.
	/// </summary>
	private FMOD.Studio.EventInstance chearing_crowd;

	private FMOD.Studio.EventInstance dissappoint_crowd;

	private FMOD.Studio.EventInstance bowlerrunup;

	private FMOD.Studio.EventInstance air_hit;

	private FMOD.Studio.EventInstance normal_hit;

	private FMOD.Studio.EventInstance miss_bat;

	private FMOD.Studio.EventInstance run_bat;

	private FMOD.Studio.EventInstance run_bat_two;

	private FMOD.Studio.EventInstance run_bat_three;

	private FMOD.Studio.EventInstance norun_bat;

	private FMOD.Studio.EventInstance perfectTime_bat;

	private FMOD.Studio.EventInstance oktime_bat;

	private FMOD.Studio.EventInstance ump_noball;

	private FMOD.Studio.EventInstance ump_noball_four;

	private FMOD.Studio.EventInstance ump_noball_six;

	private FMOD.Studio.EventInstance ump_noball_freehit;

	private FMOD.Studio.EventInstance ump_out;

	private FMOD.Studio.EventInstance ump_notout;

	private FMOD.Studio.EventInstance ump_wide;

	private FMOD.Studio.EventInstance ump_bye;

	private FMOD.Studio.EventInstance ump_legbye;

	private FMOD.Studio.EventInstance ump_four;

	private FMOD.Studio.EventInstance ump_six;

	private FMOD.Studio.EventInstance fastbowl_delivery;

	private FMOD.Studio.EventInstance spinbowl_delivery;

	private FMOD.Studio.EventInstance boundry;

	private void Start()
	{
		// Instances must be created here before any trigger method runs; a trigger fired before
		// Start only has an invalid default handle to start.
		chearing_crowd = RuntimeManager.CreateInstance("event:/gameSounds/crowdChearing");
		dissappoint_crowd = RuntimeManager.CreateInstance("event:/gameSounds/crowdDisappoint");
		bowlerrunup = RuntimeManager.CreateInstance("event:/gameSounds/Bowler Run up");
		air_hit = RuntimeManager.CreateInstance("event:/gameSounds/normalhit");
		normal_hit = RuntimeManager.CreateInstance("event:/gameSounds/normalhit");
		miss_bat = RuntimeManager.CreateInstance("event:/gameSounds/missbat");
		// Every instance is attached to this object's transform, so its 3D position follows the
		// object; the Rigidbody argument is null when the object has none.
		RuntimeManager.AttachInstanceToGameObject(chearing_crowd, base.transform, base.GetComponent<Rigidbody>());
		RuntimeManager.AttachInstanceToGameObject(dissappoint_crowd, base.transform, base.GetComponent<Rigidbody>());
		RuntimeManager.AttachInstanceToGameObject(bowlerrunup, base.transform, base.GetComponent<Rigidbody>());
		RuntimeManager.AttachInstanceToGameObject(air_hit, base.transform, base.GetComponent<Rigidbody>());
		RuntimeManager.AttachInstanceToGameObject(normal_hit, base.transform, base.GetComponent<Rigidbody>());
		RuntimeManager.AttachInstanceToGameObject(miss_bat, base.transform, base.GetComponent<Rigidbody>());
		// run_bat, run_bat_two and run_bat_three are chosen by batsmanRun's count, and norun_bat
		// is used when isrun is false.
		run_bat = RuntimeManager.CreateInstance("event:/gameSounds/Rbw_Yes");
		run_bat_two = RuntimeManager.CreateInstance("event:/gameSounds/Rbw_2");
		run_bat_three = RuntimeManager.CreateInstance("event:/gameSounds/Rbw_3");
		norun_bat = RuntimeManager.CreateInstance("event:/gameSounds/Rbw_No");
		RuntimeManager.AttachInstanceToGameObject(run_bat, base.transform, base.GetComponent<Rigidbody>());
		RuntimeManager.AttachInstanceToGameObject(run_bat_two, base.transform, base.GetComponent<Rigidbody>());
		RuntimeManager.AttachInstanceToGameObject(run_bat_three, base.transform, base.GetComponent<Rigidbody>());
		RuntimeManager.AttachInstanceToGameObject(norun_bat, base.transform, base.GetComponent<Rigidbody>());
		// These two are chosen by batsound's val.
		perfectTime_bat = RuntimeManager.CreateInstance("event:/gameSounds/PerfectTiming");
		oktime_bat = RuntimeManager.CreateInstance("event:/gameSounds/Ground_Shots_Oktiming");
		RuntimeManager.AttachInstanceToGameObject(perfectTime_bat, base.transform, base.GetComponent<Rigidbody>());
		RuntimeManager.AttachInstanceToGameObject(oktime_bat, base.transform, base.GetComponent<Rigidbody>());
		ump_noball = RuntimeManager.CreateInstance("event:/gameSounds/No ball");
		ump_noball_four = RuntimeManager.CreateInstance("event:/gameSounds/No ball  Four Free hit");
		ump_noball_six = RuntimeManager.CreateInstance("event:/gameSounds/No ball  Six Free hit");
		ump_noball_freehit = RuntimeManager.CreateInstance("event:/gameSounds/Free hit");
		ump_out = RuntimeManager.CreateInstance("event:/gameSounds/out");
		ump_notout = RuntimeManager.CreateInstance("event:/gameSounds/Not out");
		ump_wide = RuntimeManager.CreateInstance("event:/gameSounds/Thats a wide");
		ump_bye = RuntimeManager.CreateInstance("event:/gameSounds/Byes");
		ump_legbye = RuntimeManager.CreateInstance("event:/gameSounds/Leg byes");
		ump_four = RuntimeManager.CreateInstance("event:/gameSounds/Thats Four");
		ump_six = RuntimeManager.CreateInstance("event:/gameSounds/Thats Six");
		RuntimeManager.AttachInstanceToGameObject(ump_noball, base.transform, base.GetComponent<Rigidbody>());
		RuntimeManager.AttachInstanceToGameObject(ump_noball_four, base.transform, base.GetComponent<Rigidbody>());
		RuntimeManager.AttachInstanceToGameObject(ump_noball_six, base.transform, base.GetComponent<Rigidbody>());
		RuntimeManager.AttachInstanceToGameObject(ump_noball_freehit, base.transform, base.GetComponent<Rigidbody>());
		RuntimeManager.AttachInstanceToGameObject(ump_out, base.transform, base.GetComponent<Rigidbody>());
		RuntimeManager.AttachInstanceToGameObject(ump_notout, base.transform, base.GetComponent<Rigidbody>());
		RuntimeManager.AttachInstanceToGameObject(ump_wide, base.transform, base.GetComponent<Rigidbody>());
		RuntimeManager.AttachInstanceToGameObject(ump_bye, base.transform, base.GetComponent<Rigidbody>());
		RuntimeManager.AttachInstanceToGameObject(ump_legbye, base.transform, base.GetComponent<Rigidbody>());
		RuntimeManager.AttachInstanceToGameObject(ump_four, base.transform, base.GetComponent<Rigidbody>());
		RuntimeManager.AttachInstanceToGameObject(ump_six, base.transform, base.GetComponent<Rigidbody>());
		// These two are chosen by ballDelivery's isfast flag.
		fastbowl_delivery = RuntimeManager.CreateInstance("event:/gameSounds/fastbowldelivery");
		spinbowl_delivery = RuntimeManager.CreateInstance("event:/gameSounds/spinbowldelivery");
		RuntimeManager.AttachInstanceToGameObject(fastbowl_delivery, base.transform, base.GetComponent<Rigidbody>());
		RuntimeManager.AttachInstanceToGameObject(spinbowl_delivery, base.transform, base.GetComponent<Rigidbody>());
		boundry = RuntimeManager.CreateInstance("event:/gameSounds/Boundary");
		RuntimeManager.AttachInstanceToGameObject(boundry, base.transform, base.GetComponent<Rigidbody>());
		// Called last, once all of this class's instances are created and attached.
		StartLoad_otherSounds();
	}

	private void OnDestroy()
	{
		// Releases all 26 instances; FMOD frees a released instance once it stops, so a sound that
		// is still playing can finish.
		foreach (FMOD.Studio.EventInstance instance in new[] { chearing_crowd, dissappoint_crowd, bowlerrunup, air_hit, normal_hit, miss_bat, run_bat, run_bat_two, run_bat_three, norun_bat, perfectTime_bat, oktime_bat, ump_noball, ump_noball_four, ump_noball_six, ump_noball_freehit, ump_out, ump_notout, ump_wide, ump_bye, ump_legbye, ump_four, ump_six, fastbowl_delivery, spinbowl_delivery, boundry })
		{
			instance.release();
		}
	}

	private void stopAllSource()
	{
		chearing_crowd.stop(FMOD.Studio.STOP_MODE.ALLOWFADEOUT);
		dissappoint_crowd.stop(FMOD.Studio.STOP_MODE.ALLOWFADEOUT);
		bowlerrunup.stop(FMOD.Studio.STOP_MODE.ALLOWFADEOUT);
		air_hit.stop(FMOD.Studio.STOP_MODE.ALLOWFADEOUT);
		normal_hit.stop(FMOD.Studio.STOP_MODE.ALLOWFADEOUT);
		miss_bat.stop(FMOD.Studio.STOP_MODE.ALLOWFADEOUT);
		boundry.stop(FMOD.Studio.STOP_MODE.ALLOWFADEOUT);
	}

	public void boundrySound()
	{
		// Every trigger relies on soundSetting already holding "True" or "False", as the settings
		// screens save it; bool.Parse accepts those in any casing and throws on anything else.
		if (bool.Parse(PlayerPrefs.GetString("soundSetting")))
		{
			boundry.start();
		}
	}

	public void crowdChearStart()
	{
		if (bool.Parse(PlayerPrefs.GetString("soundSetting")))
		{
			chearing_crowd.start();
		}
	}

	public void crowddissappointStart()
	{
		if (bool.Parse(PlayerPrefs.GetString("soundSetting")))
		{
			dissappoint_crowd.start();
		}
	}

	public void bowlerRunup()
	{
		if (bool.Parse(PlayerPrefs.GetString("soundSetting")))
		{
			bowlerrunup.start();
		}
	}

	public void missTiming()
	{
		if (bool.Parse(PlayerPrefs.GetString("soundSetting")))
		{
			miss_bat.start();
		}
	}

	public void airhit()
	{
		if (bool.Parse(PlayerPrefs.GetString("soundSetting")))
		{
			normal_hit.start();
		}
	}

	public void normalhit()
	{
		Debug.Log("normal hit sound");
		if (bool.Parse(PlayerPrefs.GetString("soundSetting")))
		{
			normal_hit.start();
		}
	}

	public void batsound(string val)
	{
		if (bool.Parse(PlayerPrefs.GetString("soundSetting")))
		{
			// Only the exact string "perfect" picks the perfect-timing sound; any other value,
			// including different casing or null, plays the ok-timing one.
			if (val == "perfect")
			{
				perfectTime_bat.start();
			}
			else
			{
				oktime_bat.start();
			}
		}
	}

	public void batsmanRun(bool isrun, int count)
	{
		// The sound check comes first, so with sound off neither the run call nor the no-run call
		// plays.
		if (!bool.Parse(PlayerPrefs.GetString("soundSetting")))
		{
			return;
		}
		// A false isrun plays the no-run call whatever count is.
		if (!isrun)
		{
			norun_bat.start();
			return;
		}
		// count 0 plays the Rbw_Yes call and 1 plays Rbw_2; every other value, including 2 and
		// negatives, plays Rbw_3, so count 5 starts run_bat_three.
		switch (count)
		{
		default:
			run_bat_three.start();
			break;
		case 0:
			run_bat.start();
			break;
		case 1:
			run_bat_two.start();
			break;
		}
	}

	public void playUmpSound(string val)
	{
	}

	public void ballDelivery(bool isfast)
	{
		// With sound off nothing plays; otherwise a true isfast starts fastbowl_delivery and a
		// false one starts spinbowl_delivery.
		if (bool.Parse(PlayerPrefs.GetString("soundSetting")))
		{
			if (isfast)
			{
				fastbowl_delivery.start();
			}
			else
			{
				spinbowl_delivery.start();
			}
		}
	}
}
