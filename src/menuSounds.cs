/*
 * Keeps the two background events created in Start and switches between them with changeSound,
 * which stops both and starts only the selected one while music is on; pauseBgSound and
 * resumeSound stop the selection and restart it.
 */
using FMOD.Studio;
using FMODUnity;
using UnityEngine;

public class menuSounds : MonoBehaviour
{
	private EventInstance[] bgSounds = new EventInstance[2];

	private int currentId = -1;

	private bool isMusicPlay = true;

	private void Start()
	{
		bgSounds[0] = RuntimeManager.CreateInstance("event:/gameSounds/Game Music Fear Less");
		bgSounds[1] = RuntimeManager.CreateInstance("event:/gameSounds/CrowdAmbience");
		for (int i = 0; i < 2; i++)
		{
			RuntimeManager.AttachInstanceToGameObject(bgSounds[i], base.transform, base.GetComponent<Rigidbody>());
		}
	}

	public void pauseBgSound()
	{
		isMusicPlay = false;
		for (int i = 0; i < bgSounds.Length; i++)
		{
			bgSounds[i].stop(FMOD.Studio.STOP_MODE.ALLOWFADEOUT);
		}
	}

	public void resumeSound()
	{
		isMusicPlay = true;
		// currentId starts at -1, so calling resumeSound before any changeSound indexes out of
		// range and throws.
		bgSounds[currentId].start();
	}

	public void changeSound(int id)
	{
		if (currentId != id)
		{
			for (int i = 0; i < bgSounds.Length; i++)
			{
				bgSounds[i].stop(FMOD.Studio.STOP_MODE.ALLOWFADEOUT);
			}
			currentId = id;
			if (isMusicPlay)
			{
				resumeSound();
			}
		}
	}
}
