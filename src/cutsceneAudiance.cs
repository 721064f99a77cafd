/*
 * Plays crowd ambience and optional commentary while this object is enabled. The instances are
 * created and attached once, started on each enable according to MatchDetail's music and sound
 * flags, faded out on disable and released on destroy.
 */
using FMODUnity;
using UnityEngine;

public class cutsceneAudiance : MonoBehaviour
{
	public GameManager _gameManager;

	private FMOD.Studio.EventInstance chearing_crowd;

	private bool isAudioAttach;

	public bool isCommandryavailable;

	private FMOD.Studio.EventInstance commandry;

	public string audio_event = "event:/gameSounds/CrowdAmbience";

	public string commendry_event = "event:/gameSounds/CrowdAmbience";

	private void OnEnable()
	{
		// isAudioAttach stops a re-enable from creating fresh instances.
		if (!isAudioAttach)
		{
			chearing_crowd = RuntimeManager.CreateInstance(audio_event);
			RuntimeManager.AttachInstanceToGameObject(chearing_crowd, base.transform, base.GetComponent<Rigidbody>());
			isAudioAttach = true;
			if (isCommandryavailable)
			{
				commandry = RuntimeManager.CreateInstance(commendry_event);
				RuntimeManager.AttachInstanceToGameObject(commandry, base.transform, base.GetComponent<Rigidbody>());
			}
		}
		// With no GameManager or MatchDetail nothing starts, though the instances still exist.
		if (_gameManager && _gameManager.MatchDetail_val)
		{
			if (_gameManager.MatchDetail_val.getmusic())
			{
				chearing_crowd.start();
			}
			if (_gameManager.MatchDetail_val.getsound() && isCommandryavailable)
			{
				commandry.start();
			}
		}
	}

	private void OnDisable()
	{
		chearing_crowd.stop(FMOD.Studio.STOP_MODE.ALLOWFADEOUT);
		if (isCommandryavailable)
		{
			commandry.stop(FMOD.Studio.STOP_MODE.ALLOWFADEOUT);
		}
	}

	private void OnDestroy()
	{
		if (chearing_crowd.isValid())
		{
			chearing_crowd.release();
		}
		// commandry stays an invalid default when commentary is unavailable, which is why both
		// releases are guarded by isValid.
		if (commandry.isValid())
		{
			commandry.release();
		}
	}
}
