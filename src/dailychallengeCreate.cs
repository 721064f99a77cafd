/*
 * Writes a daily challenge typed into the InputFields to the Firebase Realtime Database under
 * CCFinalDB, then changeDB, then dailyChallenge. Start must run first, because it sets the editor
 * database URL and the root reference that both submit methods write through. Each field is stored
 * as its raw text, with no parsing or checks.
 */
using UnityEngine;
using System.Collections.Generic;
using Firebase;
using Firebase.Database;

using Firebase.Auth;
using System;
using System.Text;
using UnityEngine.UI;
using Firebase.Unity.Editor;

public class dailychallengeCreate : MonoBehaviour {


	string connection;

	StringBuilder builder;

	DatabaseReference reference;
	public string CallBackFn = "overAllHandler";
	public GameObject CallBackObj;

	FirebaseAuth auth;
	public FirebaseUser newUser;
	public InputField levelCount;
	public InputField sixCount;
	public InputField fourCount;
	public InputField isTarget;
	public InputField myEntry;
	public InputField totalOvers;
	public InputField totalWkts;
	public InputField runTarget;
	public InputField levelInfo;
	public InputField reward;
	DateTime currentTime;
	DateTime currentSystemTime;


	public string changeDB = "DailyChallenge";


	string firebaseWebUrl = "https://challenge-data.example/";
	string url = "https://scripts.example/macros/echo?user_content_key=USER_CONTENT_KEY&lib=LIBRARY_ID";

	void Start () {
		FirebaseEditorExtensions.SetEditorDatabaseUrl (FirebaseApp.DefaultInstance, firebaseWebUrl);
		// Every write from this component goes below this root node.
		reference = FirebaseDatabase.DefaultInstance.GetReference ("CCFinalDB");
		auth = FirebaseAuth.DefaultInstance;

	}



	/// <summary>
	/// Updates the child named by the level count text, so submitting the same level again replaces
	/// only these ten keys; the returned task is not awaited.
	/// </summary>
	public void submitdata(){

		string[] s1 = new string[] {"levelCount","sixCount","fourCount","totalOvers","totalWkts", "runTarget","levelInfo","reward","isTarget","entry"};
		string[] s2 = new string[] {levelCount.text,sixCount.text,fourCount.text ,totalOvers.text,totalWkts.text, runTarget.text,levelInfo.text,reward.text,isTarget.text,myEntry.text};
		Dictionary <string, object> value = new Dictionary<string,object>();
		for (int i=0;i<s1.Length;i++) {

			value [s1[i]] = s2[i];
			Debug.Log (s1[i]+"="+s2[i]);
		}
		reference.Child(changeDB).Child("dailyChallenge").Child(levelCount.text).UpdateChildrenAsync(value);







	}

	/// <summary>
	/// Writes straight under dailyChallenge with no level child. The loop runs over the eight keys
	/// in s1, so the isTarget and entry texts in s2 are not sent.
	/// </summary>
	public void submitdata_current(){

		string[] s1 = new string[] {"levelCount","sixCount","fourCount","totalOvers","totalWkts", "runTarget","levelInfo","reward"};
		string[] s2 = new string[] {levelCount.text,sixCount.text,fourCount.text ,totalOvers.text,totalWkts.text, runTarget.text,levelInfo.text,reward.text,isTarget.text,myEntry.text};
		Dictionary <string, object> value = new Dictionary<string,object>();
		for (int i=0;i<s1.Length;i++) {

			value [s1[i]] = s2[i];
		}
		reference.Child(changeDB).Child("dailyChallenge").UpdateChildrenAsync(value);

	}








}
