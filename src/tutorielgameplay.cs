/*
 * Sets up the shared MatchDetail for the tutorial match and loads the Game scene. It fills in
 * fixed team names, flags, textures and the stadium, builds both squads through AllPlayers' list
 * helpers, resets the ScoreCardManager, saves player details to PlayerPrefs and logs completion to
 * Firebase Analytics. Several settings are assigned twice, and the later write is the one that
 * holds.
 */
using Firebase.Analytics;
using UnityEngine;
using UnityEngine.UI;

public class tutorielgameplay : AllPlayers
{
	private string OppteamName = "Falcon XI";

	public GameObject detailObj;

	public Sprite[] myOppFlag;

	public Texture myOpp_texture;

	private string myteamName = "Eagle XI";

	public Sprite[] myFlag;

	public Texture my_texture;

	public Sprite myteamsquadSprite;

	public GameObject stadium;

	public bool isStartscene;

	public void startTutorielMatch()
	{
		// Both references are looked up lazily from the object named MatchDetail, which must exist
		// in the scene; detailObj also needs ScoreCardManager and MatchDetail components.
		if (!_detailObj_allplay)
		{
			_detailObj_allplay = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
		}
		if (!detailObj)
		{
			detailObj = GameObject.Find("MatchDetail");
		}
		_detailObj_allplay.setStadium(stadium);
		_detailObj_allplay.isquickplay = true;
		_detailObj_allplay.isTutorialPlay = true;
		_detailObj_allplay.setCurrentTourInfo("tutorial");
		detailObj.GetComponent<ScoreCardManager>().setTourNameForSave("tutorial");
		_detailObj_allplay.setMyoppteamflags(myOppFlag);
		_detailObj_allplay.setOppTexture(myOpp_texture);
		_detailObj_allplay.setMyOppteamName(OppteamName);
		_detailObj_allplay.setMyteamflags(myFlag);
		// myFlag and myOppFlag must each hold at least one sprite, because index 0 is read.
		_detailObj_allplay.setmyFlag(myFlag[0]);
		_detailObj_allplay.setMyTexture(my_texture);
		_detailObj_allplay.setMyteamName(myteamName);
		_detailObj_allplay.isCap = false;
		_detailObj_allplay.isquickplay = true;
		_detailObj_allplay.isAllPlay = true;
		_detailObj_allplay.isLeague = false;
		_detailObj_allplay.isTestMatch = false;
		_detailObj_allplay.ishomePlay = true;
		_detailObj_allplay.search_id = "tutoriel";
		_detailObj_allplay.match_id = "tutoriel";
		_detailObj_allplay.setStadium(stadium);
		_detailObj_allplay.myBat_id = 1;
		_detailObj_allplay.setMaxOver(20);
		_detailObj_allplay.lastClicked = "tutoriel";
		PlayerPrefs.SetString("playerCurrendStand", "tutoriel");
		PlayerCurrendTeam_id("Eagle XI");
		// Saves 1, the myBat_id set above.
		PlayerPrefs.SetInt("user_bat_id", detailObj.GetComponent<MatchDetail>().myBat_id);
		PlayerPrefs.SetString("profile_id", detailObj.GetComponent<MatchDetail>().profileId);
		PlayerPrefs.SetString("myTeam", "Eagle XI");
		PlayerPrefs.SetString("myTeam", detailObj.GetComponent<MatchDetail>().getMyteamName());
		_detailObj_allplay.myPlayerList.Clear();
		_detailObj_allplay.myPlayerList = gettutMyList();
		PlayerCurrendTeam_id("Falco XI");
		_detailObj_allplay.setOppTeamName(OppteamName);
		_detailObj_allplay.oppPlayerList.Clear();
		_detailObj_allplay.oppPlayerList = gettutOppList();
		_detailObj_allplay.setOppFlag(myOppFlag[0]);
		// Runs after both player lists are replaced, and the scorecard is reset after that.
		detailObj.GetComponent<ScoreCardManager>().UpdateTeamList();
		detailObj.GetComponent<ScoreCardManager>().resetAll();
		_detailObj_allplay.isTestMatch = false;
		// Overrides the earlier 20 overs, so the tutorial plays one over.
		_detailObj_allplay.setMaxOver(1);
		_detailObj_allplay.logoId = 10;
		// The scene change is requested before the tutorial-end flag and the analytics event are
		// written.
		_detailObj_allplay.MoveNextScene("Game");
		PlayerPrefs.SetString("istutorielEnd", "yes");
		FirebaseAnalytics.LogEvent("Tutorial Completed", "istutorielEnd", "yes");
	}
}
