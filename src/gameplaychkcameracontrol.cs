/*
 * Switches between six camera objects for each stage of a delivery. Every public method first
 * deactivates all six through hideallCam and then enables one. resetCam and startBowl pick the
 * fast or spin camera from manager.isfastbowl, throwStart shows the bat zoom camera and hitball
 * the ball-follow camera.
 */
using UnityEngine;

public class gameplaychkcameracontrol : MonoBehaviour {
	public GameObject faststartCam;
	public GameObject fastendCam;
	public GameObject spinstartCam;
	public GameObject spinendCam;
	public GameObject batzoomCam;
	public GameObject ballfollowCam;

	public gameplayController manager;

	void hideallCam() {
		faststartCam.SetActive(false);
		fastendCam.SetActive(false);
		spinstartCam.SetActive(false);
		spinendCam.SetActive(false);
		batzoomCam.SetActive(false);
		ballfollowCam.SetActive(false);
	}

	public void resetCam() {
		hideallCam();
		if(manager.isfastbowl){
			faststartCam.SetActive(true);
		}else{
			spinstartCam.SetActive(true);
		}
	}

	public void startBowl() {
		hideallCam();
		if(manager.isfastbowl){
			fastendCam.SetActive(true);
		}else{
			spinendCam.SetActive(true);
		}
	}

	public void throwStart() {
		hideallCam();
		batzoomCam.SetActive(true);
	}

	public void hitball() {
		hideallCam();
		ballfollowCam.SetActive(true);
	}
}
