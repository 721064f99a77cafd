/*
 * Places the wicketkeeper for a new delivery. resetall clears isthrowfromField and stands the
 * keeper farther back (x 8.5) when gameManager.isfastbowl is set, or closer (x 6) otherwise. It
 * flips the z offset from 0.3 to -0.3 when gameManager.isrightbat is false and passes different
 * flags to AvatarInfo.setMeAsKeeper in each case.
 */
using UnityEngine;

public class gameplaychkWicketkeeper : MonoBehaviour {

	public gameplayController gameManager;

	public bool isEndCollectCalled = false;
	public bool isthrowfromField = false;
	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		
	}

	public void resetall(){
		
		isthrowfromField = false;

		if(gameManager.isfastbowl){

			this.gameObject.transform.position = new Vector3 (8.5f,0,0.3f);

			if(!gameManager.isrightbat){
				this.gameObject.transform.position = new Vector3 (8.5f,0,-0.3f);
			}
			this.gameObject.GetComponent<AvatarInfo> ().setMeAsKeeper (true,false,true);
		}else{

			this.gameObject.transform.position = new Vector3 (6f,0,0.3f);

			if (!gameManager.isrightbat) {
				this.gameObject.transform.position = new Vector3 (6f, 0, -0.3f);
			}
			this.gameObject.GetComponent<AvatarInfo> ().setMeAsKeeper (true,true,false);

		}

		// Runs last so the keeper faces the world origin from its final position.
		this.gameObject.transform.LookAt (new Vector3 (0f, 0f, 0f));
	}
}
