/*
 * Drives a toggle-based settings panel. On enable it finds MatchDetail, applies its music flag to
 * the background sound, copies MatchDetail's music and sound flags into the toggles, and shows the
 * saved volume and quality. Each handler saves its control's state to PlayerPrefs and pushes it to
 * MatchDetail or to the FMOD master bus.
 */
using FMODUnity;
using UnityEngine;
using UnityEngine.UI;

public class soundSetting : MonoBehaviour
{
	public Toggle soundToggle;

	public Toggle musicToggle;

	public Toggle vibrateToggle;

	public Slider volumeSlider;

	private MatchDetail detail;

	public GameObject[] qualitytoggle;

	private void OnEnable()
	{
		// detail has to be set before musicAndSoundSpriteChange runs, because that method reads
		// detail.BgSound.
		detail = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
		musicAndSoundSpriteChange();
		musicToggle.isOn = detail.getmusic();
		soundToggle.isOn = detail.getsound();
		volumeSlider.value = PlayerPrefs.GetFloat("volume");
		for (int i = 0; i < qualitytoggle.Length; i++)
		{
			qualitytoggle[i].SetActive(false);
		}
		// Exactly one quality marker is active, chosen by the saved index, which is 0 when none
		// was saved.
		qualitytoggle[PlayerPrefs.GetInt("currentQuality")].SetActive(true);
	}

	private void OnDisable()
	{
		PlayerPrefs.SetString("isfirstsettingdone", "yes");
	}

	private void musicAndSoundSpriteChange()
	{
		if (detail.getmusic())
		{
			detail.BgSound.resumeSound();
		}
		else
		{
			detail.BgSound.pauseBgSound();
		}
	}

	public void musicState()
	{
		PlayerPrefs.SetString("musicSetting", musicToggle.isOn.ToString());
		detail.setmusic(musicToggle.isOn);
		musicAndSoundSpriteChange();
	}

	public void soundState()
	{
		PlayerPrefs.SetString("soundSetting", soundToggle.isOn.ToString());
		detail.setSound(soundToggle.isOn);
		musicAndSoundSpriteChange();
	}

	public void vibrateState()
	{
		PlayerPrefs.SetString("vibrateSetting", vibrateToggle.isOn.ToString());
		musicAndSoundSpriteChange();
	}

	public void changeVolume()
	{
		PlayerPrefs.SetFloat("volume", volumeSlider.value);
		RuntimeManager.GetBus("Bus:/").setVolume(volumeSlider.value);
	}

	public void changeQuality(int val)
	{
		// val is 1-based, so 3 shows qualitytoggle[2] and saves level 2.
		val--;
		for (int i = 0; i < qualitytoggle.Length; i++)
		{
			qualitytoggle[i].SetActive(false);
		}
		qualitytoggle[val].SetActive(true);
		PlayerPrefs.SetInt("currentQuality", val);
		QualitySettings.SetQualityLevel(PlayerPrefs.GetInt("currentQuality"));
		PlayerPrefs.SetString("isfirstsettingdone", "yes");
	}
}
