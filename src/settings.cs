/*
 * Keeps the music and sound toggle icons in step with MatchDetail's settings. OnEnable looks up
 * MatchDetail and redraws the icons, and musicState and soundState store the new value and then
 * redraw.
 */
using UnityEngine;
using UnityEngine.UI;

public class settings : MonoBehaviour {

	public Sprite On;
	public Sprite off;

	public Image musicOn;
	public Image musicOff;
	public Image soundOn;
	public Image soundOff;
	
	MatchDetail detail;
	
	void OnEnable(){
		

		detail = GameObject.Find ("MatchDetail").GetComponent<MatchDetail> ();
		musicAndSoundSpriteChange ();
		
	}
	
	/// <summary>
	/// Each setting has a pair of images: the one matching the current state gets the On sprite and
	/// the other gets off. Music also pauses or resumes the background sound, while sound only
	/// changes the icons.
	/// </summary>
	private void musicAndSoundSpriteChange(){
		// set music and sound icon
		
		if (detail.getmusic()) {
			musicOn.sprite = On;
			musicOff.sprite = off;
			detail.BgSound.resumeSound();
		} else {
			musicOff.sprite = On;
			musicOn.sprite = off;
			detail.BgSound.pauseBgSound();
		}
		
		if (detail.getsound()) {
			soundOn.sprite = On;
			soundOff.sprite = off;
		} else {
			soundOff.sprite = On;
			soundOn.sprite = off;
		}
		
	}
	
	public void musicState(bool val){
		detail.setmusic (val);
		musicAndSoundSpriteChange ();
	}
	
	public void soundState(bool val){
		detail.setSound (val);
		musicAndSoundSpriteChange ();
	}
	




}
