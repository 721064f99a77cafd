/*
 * Drives a sprite-based settings panel: on enable it reads the saved sound, music, volume, quality
 * and joystick choices from PlayerPrefs and reapplies them to the shared MatchDetail object and
 * the FMOD master bus. In each button group the chosen option gets activeSprite and the rest get
 * DeactiveSprite. The public methods are the button handlers, and each writes its choice back to
 * PlayerPrefs. detail must be found first in OnEnable, because the sound and music handlers call
 * into it.
 */
using FMODUnity;
using UnityEngine;
using UnityEngine.UI;

public class SettingsSound : MonoBehaviour
{
	private MatchDetail detail;

	public Slider volumeSlider;

	public GameObject[] qualitytoggle;

	public GameObject[] Joystrick_type;

	public GameObject[] soundCtrl;

	public Sprite activeSprite;

	public Sprite DeactiveSprite;

	private void OnEnable()
	{
		detail = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
		musicAndSoundSpriteChange();
		// Unsaved sound and music keys fall back to "true"; soundState then rewrites its key, so
		// later reads find "True" or "False".
		soundState(bool.Parse(PlayerPrefs.GetString("soundSetting", "true")));
		musicState(bool.Parse(PlayerPrefs.GetString("musicSetting", "true")));
		// An unsaved volume reads as 0; changeVolume then saves the slider's value and applies it
		// to the master bus.
		volumeSlider.value = PlayerPrefs.GetFloat("volume");
		changeVolume();
		for (int i = 0; i < qualitytoggle.Length; i++)
		{
			qualitytoggle[i].GetComponent<Image>().sprite = DeactiveSprite;
		}
		// The saved quality index picks the highlighted button directly, so qualitytoggle needs an
		// entry at that index, which is 0 when nothing was saved.
		qualitytoggle[PlayerPrefs.GetInt("currentQuality")].GetComponent<Image>().sprite = activeSprite;
		// Defaults to "false" when never saved, as the match scenes save it.
		JoystrickCtrl(bool.Parse(PlayerPrefs.GetString("JoystrickControl", "false")));
	}

	public void JoystrickCtrl(bool ison)
	{
		for (int i = 0; i < Joystrick_type.Length; i++)
		{
			Joystrick_type[i].GetComponent<Image>().sprite = DeactiveSprite;
		}
		if (ison)
		{
			PlayerPrefs.SetString("JoystrickControl", "true");
			Joystrick_type[0].GetComponent<Image>().sprite = activeSprite;
		}
		else
		{
			PlayerPrefs.SetString("JoystrickControl", "false");
			Joystrick_type[1].GetComponent<Image>().sprite = activeSprite;
		}
	}

	public void changeVolume()
	{
		PlayerPrefs.SetFloat("volume", volumeSlider.value);
		RuntimeManager.GetBus("Bus:/").setVolume(volumeSlider.value);
	}

	public void soundState(bool ison)
	{
		PlayerPrefs.SetString("soundSetting", ison.ToString());
		for (int i = 0; i < soundCtrl.Length; i++)
		{
			soundCtrl[i].GetComponent<Image>().sprite = DeactiveSprite;
		}
		if (bool.Parse(PlayerPrefs.GetString("soundSetting")))
		{
			soundCtrl[0].GetComponent<Image>().sprite = activeSprite;
		}
		else
		{
			soundCtrl[1].GetComponent<Image>().sprite = activeSprite;
		}
		detail.setSound(ison);
		musicAndSoundSpriteChange();
	}

	public void musicState(bool ison)
	{
		PlayerPrefs.SetString("musicSetting", ison.ToString());
		detail.setmusic(ison);
		musicAndSoundSpriteChange();
	}

	public void vibrateState(bool ison)
	{
		PlayerPrefs.SetString("vibrateSetting", ison.ToString());
	}

	public void changeQuality(int val)
	{
		// Buttons pass 1-based numbers: val 1 highlights qualitytoggle[0], saves 0 and applies
		// quality level 0.
		val--;
		for (int i = 0; i < qualitytoggle.Length; i++)
		{
			qualitytoggle[i].GetComponent<Image>().sprite = DeactiveSprite;
		}
		qualitytoggle[val].GetComponent<Image>().sprite = activeSprite;
		PlayerPrefs.SetInt("currentQuality", val);
		QualitySettings.SetQualityLevel(PlayerPrefs.GetInt("currentQuality"));
		PlayerPrefs.SetString("isfirstsettingdone", "yes");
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
}
