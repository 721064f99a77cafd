/*
 * Runs a ten-team division season for the player's side. It builds a 45-match league fixture,
 * saves it through fixtureandCallender, and on each start walks that fixture. The walk tallies the
 * player's record, simulates every unplayed match between other teams that comes before the
 * player's next one, and stages that next match in MatchDetail. When the player has no unplayed
 * league match left, it asks for the final; if none is stored, it builds one from the first two
 * teams in the standings, then either stages or simulates it. Control passes between the two
 * classes by SendMessage and database callbacks: startTour, GeneratefixtureAndStartTour,
 * generateFixture or fixtureStart, getfinalistFromOnline, then generateFixture_finalist or
 * fixtureStart_final.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class divTour : arrangeTeams
{
	/// <summary>
	/// Fixture rows, each a string[8] of profile id, division, match id, team1 id, team2 id,
	/// result, winner and mom.
	/// </summary>
	ArrayList list;
	/// <summary>
	/// Home and away team ids within one division (0 to 9), read in parallel by index;
	/// generateFixture adds adjVal to both, so the two arrays must keep the same length.
	/// </summary>
	public int[] teamNames_id_home ={4,1,3,6,2,0,7,5,8,2,4,0,9,1,3,5,8,2,6,3,4,5,7,0,9,2,6,3,1,9,4,2,8,5,7,3,1,9,0,7,4,3,6,2,8};
	public int[] teamNames_id_away={9,0,7,5,8,4,9,1,3,6,7,5,8,2,6,4,7,0,9,1,8,2,6,3,1,4,8,5,7,0,6,3,1,9,0,4,6,2,8,5,1,9,0,7,5};
	public GameObject team_names;
	public GameObject team_images;
	/// <summary>
	/// Team id offset of the current division: 0 for div3, 10 for div2, 20 for any other; nextMatch
	/// reads it back to pick the logo and title.
	/// </summary>
	int adjVal=0;
	bool isNewFixure=false;
	string myTeam=string.Empty, myOpp=string.Empty;
	/// <summary>
	/// Count of the player's matches seen while walking the fixture; when nextMatch runs it is the
	/// 1-based number of the upcoming match, or 10 for the final.
	/// </summary>
	int myMatchCount=0;
	/// <summary>
	/// Match dates as day/month/year strings indexed like the fixture; generateFixture shifts the
	/// year of the first teamNames_id_home.Length entries in place, and getDate hands out the whole
	/// array.
	/// </summary>
	public string[] date_calender={"1/06/2018","2/06/2018","3/06/2018","4/06/2018","5/06/2018","8/06/2018","9/06/2018","10/06/2018","11/06/2018","12/06/2018","15/06/2018","16/06/2018","17/06/2018","18/06/2018","19/06/2018","22/06/2018","23/06/2018","24/06/2018","25/06/2018","26/06/2018","29/06/2018","30/06/2018","1/07/2018","2/07/2018","3/07/2018","6/07/2018","7/07/2018","8/07/2018","9/07/2018","10/07/2018","13/07/2018","14/07/2018","15/07/2018","16/07/2018","17/07/2018","20/07/2018","21/07/2018","22/07/2018","23/07/2018","24/07/2018","27/07/2018","28/07/2018","29/07/2018","30/07/2018","31/07/2018","2/08/2018","2/08/2018","2/08/2018"};
    /// <summary>
    /// Read from column 9 of the profile row; it offsets the calendar years and the season number.
    /// </summary>
    int age=0;
	GameObject returnObj;
	/// <summary>
	/// Copies the team-name object, team-image object and MatchDetail from the object named
	/// gameprogress into these fields and the inherited teamNames_Obj, flagList_Obj and detailObj;
	/// each entry point calls it first so later lookups have them.
	/// </summary>
	public void setBasicObj(){
		gameProgress gameprofileObj=GameObject.Find("gameprogress").GetComponent<gameProgress>();
		team_names=gameprofileObj.team_names;
		team_images=gameprofileObj.team_images;
		teamNames_Obj=gameprofileObj.team_names;
		flagList_Obj=gameprofileObj.team_images;
		detailObj=gameprofileObj.detailObj;
	}

	/// <summary>
	/// Sets the same references from the arguments instead of the scene lookup and takes the
	/// player's team from entry 3 of the current tour. It then hands this object to fixtureObj,
	/// which answers by messaging generateFixture or fixtureStart back.
	/// </summary>
	public void startTour(MatchDetail val,GameObject T_name,GameObject T_img,string mytname,fixtureandCallender fixtureObj)
	{
		team_names=T_name;
		team_images=T_img;
		teamNames_Obj=T_name;
		flagList_Obj=T_img;
		detailObj=val;

		myTeam=detailObj.getCurrentTour()[3];
		fixtureObj.GeneratefixtureAndStartTour(gameObject);
	}

	public void generateFixture(fixtureandCallender fixtureTable)
	{
		setBasicObj();
		isNewFixure=true;
		// Old calendar rows for this profile are removed before the new fixture replaces them.
		detailObj.deleteCols("calender",detailObj.currentProfile.ToString());
		if(detailObj.getCurrentTour()[1]=="div3"){adjVal=0;}else if(detailObj.getCurrentTour()[1]=="div2"){adjVal=10;}else{adjVal=20;}
		string[] profileData=detailObj.selectProfile(detailObj.profileId);
		age=stringtoint(profileData[9]);
		ArrayList fixtureList = new ArrayList();
		for(int i=0;i<teamNames_id_home.Length;i++){
			// Each row starts with result, winner and mom set to none, which fixtureStart treats
			// as unplayed. Example for div2 at i=0: match id 1, team1 4+10=14, team2 9+10=19.
			fixtureList.Add(new string[]{detailObj.profileId.ToString(),detailObj.getCurrentTour()[1].ToString()
			,(i+1).ToString(),(teamNames_id_home[i]+adjVal).ToString(),(teamNames_id_away[i]+adjVal).ToString(),"none","none","none"});
			// The year part becomes year+age while day and month stay; the parts are rejoined as
			// ints, so any leading zeros are dropped.
			int[] dates=stringToIntArray(date_calender[i],"/");
			dates[2]=dates[2]+age;
			date_calender[i]=dates[0]+"/"+dates[1]+"/"+dates[2];
		}
		// The new rows go into the fixture table's arrays and are written to the database before
		// the season is walked.
		list=fixtureList;
		fixtureTable.setFixture(fixtureList);
		fixtureTable.updateFixture();
		myTeam=detailObj.getCurrentTour()[3];
		fixtureStart(fixtureTable);
	}

	public void fixtureStart(fixtureandCallender fixtureTable)
	{
		setBasicObj();
        detailObj.isfinal = false;
        detailObj.issemifinal = false;
        detailObj.isLeague = true;
        myTeam=detailObj.getCurrentTour()[3];
		myTeam=detailObj.getCurrentTour()[3];
		getData(detailObj);
		arrangeDetails();
		// Rank defaults to last; the loop then takes the 1-based position in teamNames, as left by
		// getData and arrangeDetails, that matches the player's full or short name.
		detailObj.myCurrentRang=teamNames.Length;
		for(int i=0;i<teamNames.Length;i++){if(myTeam==teamNames[i] || myTeam==teamNames_short[i]){detailObj.myCurrentRang=i+1;}}
		if(detailObj.getCurrentTour()[1]=="div3"){adjVal=0;}else if(detailObj.getCurrentTour()[1]=="div2"){adjVal=10;}else{adjVal=20;}
		list=fixtureTable.getUpdatedfixture();
		bool emergencyStop=false;
		detailObj.matchTable="fixture";

		// The counters are rebuilt on every walk, so they reflect only the stored winners.
		detailObj.myWinCount=0;
		detailObj.oppWinCount=0;
		myMatchCount=0;

		bool isUpdate=false;
		for(int i=0;i<list.Count;i++){
			string[] match=(string[])list[i];
			int indexOfteam1=int.Parse(match[3], System.Globalization.NumberStyles.Any);
			int indexOfteam2=int.Parse(match[4], System.Globalization.NumberStyles.Any);
			// Name form 1 (the form passed to setMyteamName) is compared with myTeam here.
			if(team_names.GetComponent<TeamSelection>().getTeamNames("div",indexOfteam1,1)==myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("div",indexOfteam2,1)==myTeam){
				myMatchCount++;
				if(match[6]!="none")
				{   
					if(team_names.GetComponent<TeamSelection>().getTeamNames("div",indexOfteam1,1)==myTeam)
					{
						detailObj.lastmatchPlayed=team_names.GetComponent<TeamSelection>().getTeamNames("div",indexOfteam2,1);
					}
					else
					{
						detailObj.lastmatchPlayed=team_names.GetComponent<TeamSelection>().getTeamNames("div",indexOfteam1,1);
					}

					// Winners are stored as names, so a win is recognised by equality with myTeam
					// and any other stored winner counts as a loss; the last played match decides
					// islastMatchWin.
					if(match[6]==myTeam){   
						detailObj.myWinCount+=1;
						detailObj.islastMatchWin=true;
					}
					else{
						detailObj.oppWinCount+=1;
						detailObj.islastMatchWin=false;
					}
				}
			}else{
				// Only for tours other than div1, div2 and div3 are the ipl and bbl name tables
				// also checked, so the player's matches there are counted and tallied.
				if(detailObj.getCurrentTour()[1]!="div2" && detailObj.getCurrentTour()[1] != "div1" && detailObj.getCurrentTour()[1] != "div3"){
					if( 
						  team_names.GetComponent<TeamSelection>().getTeamNames("ipl",indexOfteam1,1)==myTeam || 
						  team_names.GetComponent<TeamSelection>().getTeamNames("ipl_div",indexOfteam2,1)==myTeam
					){
						myMatchCount++;
						if(match[6]!="none")
						{   
							if(match[6]==myTeam){   
								detailObj.myWinCount+=1;
								detailObj.islastMatchWin=true;
							}
							else{
								detailObj.oppWinCount+=1;
								detailObj.islastMatchWin=false;
							}
						}
					}else if( 
						  team_names.GetComponent<TeamSelection>().getTeamNames("bbl",indexOfteam1,1)==myTeam || 
						  team_names.GetComponent<TeamSelection>().getTeamNames("bbl_div",indexOfteam2,1)==myTeam
					){
						myMatchCount++;
						if(match[6]!="none")
						{   
							if(match[6]==myTeam){   
								detailObj.myWinCount+=1;
								detailObj.islastMatchWin=true;
							}
							else{
								detailObj.oppWinCount+=1;
								detailObj.islastMatchWin=false;
							}
						}
					}
				}
			}
			// An unplayed row ends the walk if it is the player's; otherwise it is simulated now,
			// so every earlier fixture is settled before the player plays. Example: if rows 0 to 6
			// are played and row 7 is the player's, NxtFixtureId becomes 7.
			if(match[6]=="none"){
				if(team_names.GetComponent<TeamSelection>().getTeamNames("div",indexOfteam1,1)==myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("div",indexOfteam2,1)==myTeam){
					fixtureTable.NxtFixtureId=i;
					nextMatch(match[3],match[4],match[2]);
					emergencyStop=true;
				}else{
					string[] result=featchResult(team_names.GetComponent<TeamSelection>().getTeamNames("div",indexOfteam1,1),team_names.GetComponent<TeamSelection>().getTeamNames("div",indexOfteam2,1),indexOfteam1,indexOfteam2);
					string score=result[0];
					string winner=result[1];
					// This writes only to the in-memory arrays, with mom set to no; the whole
					// batch is persisted once after the loop.
					fixtureTable.updateValues(score.ToString(),winner.ToString(),"no",i);
					isUpdate=true;
				}
			}
			if(emergencyStop){break;}
		}
		if(isUpdate){fixtureTable.updateFixture();}
		// No unplayed match of the player's remains, so the league is over and the final is
		// requested; the answer arrives in getfixture_finalist.
		if(!emergencyStop){detailObj.matchTable="final";fixtureTable.getfinalistFromOnline();}
	}

	/// <summary>
	/// Builds the single final row from the first two entries of teamNames after arrangeDetails,
	/// converting names to division ids, with match id final and no result; it then stores,
	/// persists and starts that row.
	/// </summary>
	public void generateFixture_finalist(fixtureandCallender fixtureTable)
	{
		setBasicObj();
		getData(detailObj);
		arrangeDetails();
		Debug.Log("finalist generation : "+teamNames[0]+"  :  "+teamNames[1]);
		
		ArrayList fixtureList = new ArrayList();
		fixtureList.Add(new string[]{detailObj.profileId.ToString(),detailObj.getCurrentTour()[1].ToString(),"final",
		teamNames_Obj.GetComponent<TeamSelection>().getTeamId("div",teamNames[0]).ToString(),
		teamNames_Obj.GetComponent<TeamSelection>().getTeamId("div",teamNames[1]).ToString(),"none","none","none"});
		fixtureTable.setFixture_final(fixtureList);
		fixtureTable.updateFixture_final();
		fixtureStart_final(fixtureTable);
	}

	public void fixtureStart_final(fixtureandCallender fixtureTable)
	{
        setBasicObj();
		detailObj.isfinal = true;
        detailObj.issemifinal = false;
        detailObj.isLeague = false;
        // emergencyStop is false on entry, so the block below always runs; the row comes from
        // fixtureTable.finalist, filled either by the final-table load or by setFixture_final.
        bool emergencyStop=false;
		if(!emergencyStop){
			detailObj.matchTable="final";
			list=fixtureTable.finalist;
			string[] match=(string[])list[0];
					if(match[6]=="none"){
						int indexOfteam1;
						int indexOfteam2;
						// TryParse leaves 0 when a field is not a number; if both ids come out 0,
						// the fields are taken to be team names and converted with getTeamId.
						int.TryParse(match[3], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out indexOfteam1);
						int.TryParse(match[4], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out indexOfteam2);
						if(indexOfteam1==0 && indexOfteam2==0){
							indexOfteam1=team_names.GetComponent<TeamSelection>().getTeamId("div",match[3]);
							indexOfteam2=team_names.GetComponent<TeamSelection>().getTeamId("div",match[4]);
						}
						// The player's side may appear in full or short form; either way the final
						// is staged, and myMatchCount is set to 10 for the match number.
						if(team_names.GetComponent<TeamSelection>().getTeamNames("div",indexOfteam1,1)==myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("div",indexOfteam2,1)==myTeam){
							myMatchCount=10;
							fixtureTable.NxtFixtureId=0;
							nextMatch(indexOfteam1.ToString(),indexOfteam2.ToString(),match[2]);
							emergencyStop=true;
						}else if(team_names.GetComponent<TeamSelection>().getTeamNames("div",indexOfteam1,0)==myTeam || team_names.GetComponent<TeamSelection>().getTeamNames("div",indexOfteam2,0)==myTeam){
							myMatchCount=10;
							fixtureTable.NxtFixtureId=0;
							nextMatch(indexOfteam1.ToString(),indexOfteam2.ToString(),match[2]);
							emergencyStop=true;
						}else{
							// A final without the player is simulated and saved at once, so the
							// code below opens the winner panel.
							string[] result=featchResult(team_names.GetComponent<TeamSelection>().getTeamNames("div",indexOfteam1,1),team_names.GetComponent<TeamSelection>().getTeamNames("div",indexOfteam2,1),indexOfteam1,indexOfteam2);
							string score=result[0];
							string winner=result[1];
							fixtureTable.updateValues_Final(score.ToString(),winner.ToString(),"no",0);
							fixtureTable.updateFixture_final();
						}
					}else{
						// An already decided final just has its stored result, winner and mom
						// copied back into the final arrays.
						fixtureTable.updateValues_Final(match[5],match[6],match[7],0);
					}
		}
		// Reached when the final was already decided or was just simulated: the winner panels are
		// shown and the season data is regenerated.
		if(!emergencyStop)
		{
			gameObject.GetComponent<matchDay>().winner_pannel.SetActive(true);
			gameObject.GetComponent<matchDay>().winner_league.SetActive(true);
			detailObj.seasonObj.generateSeason();
		}
	}

	/// <summary>
	/// Stages a match in MatchDetail from two team id strings, with team1 as home. If neither name
	/// form of team1 equals myTeam, the ids are swapped and ishomePlay becomes false. After that,
	/// team_index1 is the player's side whenever one of the two teams is the player's.
	/// </summary>
	void nextMatch(string team1, string team2, string id)
	{
		int team_index1=int.Parse(team1, System.Globalization.NumberStyles.Any);
		int team_index2=int.Parse(team2, System.Globalization.NumberStyles.Any);
		detailObj.ishomePlay=true;
		// These two ids keep the fixture's home and away order, because they are set before the
		// swap.
		detailObj.myTeamStoreId=team_index1;
		detailObj.oppTeamStoreId=team_index2;
		if(
			(team_names.GetComponent<TeamSelection>().getTeamNames("div",int.Parse(team1, System.Globalization.NumberStyles.Any),0)!=myTeam && team_names.GetComponent<TeamSelection>().getTeamNames("div",int.Parse(team1, System.Globalization.NumberStyles.Any),1)!=myTeam)
		){team_index2=int.Parse(team1, System.Globalization.NumberStyles.Any);team_index1=int.Parse(team2, System.Globalization.NumberStyles.Any);detailObj.ishomePlay=false;}
		detailObj.match_id=id;
		detailObj.myCurrentMatch=myMatchCount;
		flagandjersyDetail jerseyObj=team_images.GetComponent<flagandjersyDetail>();
		// The opponent's visuals and names come from team_index2 and the player's from
		// team_index1; flags are fetched in both name forms, 1 then 0.
		detailObj.setMyoppteamflags(new Sprite[]{jerseyObj.getFlag("div",team_index2,1),jerseyObj.getFlag("div",team_index2,0)});
		detailObj.setOppTexture(jerseyObj.getTexture("div",team_index2));
		detailObj.setOppTexture_props(jerseyObj.getTexture_props("div",team_index2));
		detailObj.setMyOppteamName(team_names.GetComponent<TeamSelection>().getTeamNames("div",team_index2,1));
		detailObj.setMyOppteamName_short(team_names.GetComponent<TeamSelection>().getTeamNames("div",team_index2,0));
		detailObj.setMyteamflags(new Sprite[]{jerseyObj.getFlag("div",team_index1,1),jerseyObj.getFlag("div",team_index1,0)});
		detailObj.setMyTexture(jerseyObj.getTexture("div",team_index1));
		detailObj.setMyTexture_props(jerseyObj.getTexture_props("div",team_index1));
		detailObj.setMyteamName(team_names.GetComponent<TeamSelection>().getTeamNames("div",team_index1,1));
		detailObj.setMyteamName_short(team_names.GetComponent<TeamSelection>().getTeamNames("div",team_index1,0));
		// div_rect_new and div_colors are indexed directly by the adjusted team id, so they must
		// cover ids up to 20+9=29.
		detailObj.myFlag_new=jerseyObj.div_rect_new[team_index1];
		detailObj.OppFlag_new=jerseyObj.div_rect_new[team_index2];
		detailObj.myteamColor=jerseyObj.div_colors[team_index1];
		detailObj.oppteamColor=jerseyObj.div_colors[team_index2];
		detailObj.myteamStrip=jerseyObj.div_strip;
		detailObj.oppteamStrip=jerseyObj.div_strip;
		detailObj.isquickplay=false;
		detailObj.isAllPlay=false;
        detailObj.isTestMatch = false;
        detailObj.search_id = "div";
		detailObj.setStadium(GameObject.Find("stadiums").GetComponent<stadiumLoader>().getStadium());
		detailObj.setMaxOver(20);
		string[] profileData=detailObj.selectProfile(detailObj.profileId);
		age=stringtoint(profileData[9]);
		gameObject.GetComponent<matchDay>().showFlag(new Sprite[]{jerseyObj.getFlag("div",team_index1,0),jerseyObj.getFlag("div",team_index2,0)},"div",detailObj);
		// The ordinal suffix follows the last digit: 1 gives st, 2 nd, 3 rd, anything else th, so
		// 22 reads 22nd and 4 reads 4th; the season number adds age to a fixed base year.
		if(detailObj.matchTable=="fixture"){
			string append="th";
			if(myMatchCount%10==1){append="st";}
			else if(myMatchCount%10==2){append="nd";}
			else if(myMatchCount%10==3){append="rd";}
			detailObj.matchInfo=myMatchCount+append+" Match, Season "+(2018+age);
		}else{
			// Outside the league walk matchTable holds final, so the label reads final Match.
			detailObj.matchInfo=detailObj.matchTable+" Match, Season "+(2018+age);
		}
		// The adjVal from the last fixture walk or generation picks the logo and title: 0 gives
		// DIV III, 10 gives DIV II, anything else DIV I.
		if(adjVal==0){
			detailObj.logoId=0;
			detailObj.matchTitle="DIV III";
		}else if(adjVal==10){
			detailObj.logoId=1;
			detailObj.matchTitle="DIV II";
		}else{
			detailObj.logoId=2;
			detailObj.matchTitle="DIV I";
		}

        detailObj.GetComponent<MatchDetail>().stadiummyflag = null;
        detailObj.GetComponent<MatchDetail>().stadiumoppflag = null;

        detailObj.seasonObj.generateSeason();
	}

	/// <summary>
	/// True once generateFixture has run on this instance.
	/// </summary>
	public bool getIsNewFixerGen(){return isNewFixure;}

	public void setReturnObject(GameObject obj)
	{
		returnObj=obj;
	}

	/// <summary>
	/// Coroutine that waits 0.2 seconds, then sends the calendar array to returnObj through the
	/// named method; setReturnObject must be called first.
	/// </summary>
	public IEnumerator getDate(string returnFn)
	{
		yield return new WaitForSeconds(0.2f);
		returnObj.SendMessage(returnFn,date_calender);
	}

    /// <summary>
    /// Splits one innings total into per-player runs and adds them to playerRuns[inn]. The first
    /// loop gives the first wkt+2 players equal shares of runs and balls, with the remainders on
    /// runner. The second loop moves random amounts between each batter i from 0 to wkt and a later
    /// batter tail. It always returns true.
    /// </summary>
    private bool simulateScores(int total,int balls,int wkt,int inn)
    {
    	int longplay=0, wkts=0;
    	int[] ball = new int[11];
  		int[] runs = new int[11];
  		string[] wkts_retired = new string[11];
   		string[] players=new string[11];
		wkts=wkt+1;
		longplay=UnityEngine.Random.Range(0,wkt);
		// Example: total 170, balls 120, wkt 5 gives seven shares of 24 runs and 17 balls; runner
		// gets 24+170%24=26 runs and 17+120%7=18 balls.
		int run=total/(wkt+2);
		int ball1=balls/(wkt+2);
		// The int form of Range excludes its maximum, so runner is 0 unless wkt>2, when it is 0 to
		// 3.
		int runner=UnityEngine.Random.Range(0,1);if(wkt>2){runner=UnityEngine.Random.Range(0,4);}
		for(int i=0;i<11;i++){
			players[i]="Player "+(i+1);
			if(i<wkt+2){
				if(i==runner){
					runs[i]=run+(total%run);
					ball[i]=ball1+(balls%(wkt+2));
				}else{
					runs[i]=run;
					ball[i]=ball1;
				}
				// Batters at longplay and at wkts (wkt+1) are marked Not Out; the others in the
				// scoring range are marked Out.
				if(i==longplay || i==wkts){
					wkts_retired[i]="Not Out";
				}else{
					wkts_retired[i]="Out";
				}
			}
		}

		for(int i=0;i<11;i++){
			if(i<=wkt){
				int choose=UnityEngine.Random.Range(0,100);
				// tail is a later batter from i+1 to wkt; when i equals wkt the empty range
				// returns wkt+1.
				int tail=UnityEngine.Random.Range((i+1),wkt+1);
				int run1=0,ball2=0;
				// Not-out batters draw choose from 60 to 99, which always lands in the two gaining
				// branches.
				if(i==longplay || i==wkts){choose=UnityEngine.Random.Range(60,100);}
				// Below 26, batter i gives up 50–99% of its own runs and balls; below 51 it gives
				// up 0–49%; below 75 it takes 50–99% of tail's; otherwise it takes 0–49%. With one
				// ball or fewer the whole amount moves. Example: runs[i]=24 and per=50 give
				// run1=-12, so i drops to 12 and tail gains 12.
				if(choose<26){
					int per=UnityEngine.Random.Range(50,100);
					if(ball[i]>1){
						run1=(runs[i]*per/100)*-1;
						ball2=(ball[i]*per/100)*-1;
					}else{
						run1=(runs[i]*-1);
						ball2=(ball[i]*-1);
					}
				}else if(choose<51){
					int per=UnityEngine.Random.Range(0,50);
					if(ball[i]>1){
						run1=(runs[i]*per/100)*-1;
						ball2=(ball[i]*per/100)*-1;
					}else{
						run1=(runs[i]*-1);
						ball2=(ball[i]*-1);
					}
				}else if(choose<75){
					int per=UnityEngine.Random.Range(50,100);
					if((i-1)>wkt){per=UnityEngine.Random.Range(80,100);}
					if(ball[tail]>1){
						run1=(runs[tail]*per/100);
						ball2=(ball[tail]*per/100);
					}else{
						run1=(runs[tail]);
						ball2=(ball[tail]);
					}
				}else{
					int per=UnityEngine.Random.Range(0,50);
					if((i-1)>wkt){per=UnityEngine.Random.Range(80,100);}
					if(ball[tail]>1){
						run1=(runs[tail]*per/100);
						ball2=(ball[tail]*per/100);
					}else{
						run1=(runs[tail]);
						ball2=(ball[tail]);
					}
				}
				// The same amounts are applied with opposite signs to i and tail, so the sum of
				// runs and balls stays what the first loop gave.
				ball[i]=ball[i]+ball2;
				runs[i]=runs[i]+run1;
				ball[tail]=ball[tail]-ball2;
				runs[tail]=runs[tail]-run1;
			}
		}

        for(int i=0;i<11;i++){
			detailObj.seasonObj.playerRuns[inn][i]=detailObj.seasonObj.playerRuns[inn][i]+runs[i];
		}
		return true;
    }


	/// <summary>
	/// Decides a match at random and returns the description and the winner's name, crediting
	/// per-player runs through simulateScores. team1 wins when chance exceeds adj1: with adj1=85
	/// and adj2=90, chance runs 0 to 174 and team1 wins on 86 to 174, which is 89 of 175 draws.
	/// </summary>
	public string[] featchResult(string team1, string team2, int team1_id, int team2_id)
	{
		int adj1=UnityEngine.Random.Range(80,94);
		int adj2=UnityEngine.Random.Range(80,94);
		int chance=UnityEngine.Random.Range(0,adj1+adj2);
		int team1_runs=0,team1_ball=0,team1_wkt=0,team2_runs=0,team2_ball=0,team2_wkt=0;
		
		string[] result=new string[2];

		if(chance>adj1)
		{
			// Range(0,20)>10 holds for 11 to 19, 9 of 20 draws, and gives a win by 10–39 runs;
			// otherwise the win is by 1 or 2 wickets, with a chase total 1–3 runs above the
			// target.
			if(UnityEngine.Random.Range(0,20)>10){
				team2_runs=UnityEngine.Random.Range(160,220);
				team2_ball=120;
				team2_wkt=UnityEngine.Random.Range(4,7);
				int adj=UnityEngine.Random.Range(10,40);
				team1_runs=team2_runs-adj;
				team1_ball=120;
				team1_wkt=UnityEngine.Random.Range(7,10);
				if(team1_wkt==10){
					team1_ball=UnityEngine.Random.Range(110,120);
				}
				result[0]=team1+" win by "+adj+" runs";
				result[1]=team1;
			}else{
				team1_runs=UnityEngine.Random.Range(140,190);
				team1_ball=120;
				team1_wkt=UnityEngine.Random.Range(4,9);
				int temp=UnityEngine.Random.Range(1,3);
				team2_runs=team1_runs+UnityEngine.Random.Range(1,4);
				team2_ball=UnityEngine.Random.Range(110,120);
				team2_wkt=10-temp;
				result[0]=team1+" win by "+temp+" wickets";
				result[1]=team1;
			}

		}
		else
		{
			if(UnityEngine.Random.Range(0,20)>10){
				team1_runs=UnityEngine.Random.Range(160,220);
				team1_ball=120;
				team1_wkt=UnityEngine.Random.Range(4,7);
				int adj=UnityEngine.Random.Range(10,40);
				team2_runs=team1_runs-adj;
				team2_ball=120;
				team2_wkt=UnityEngine.Random.Range(7,10);
				if(team2_wkt==10){
					team2_ball=UnityEngine.Random.Range(110,120);
				}
				result[0]=team2+" win by "+adj+" runs";
				result[1]=team2;
			}else{
				team2_runs=UnityEngine.Random.Range(140,190);
				team2_ball=120;
				team2_wkt=UnityEngine.Random.Range(4,9);
				int temp=UnityEngine.Random.Range(1,3);
				team1_runs=team2_runs+UnityEngine.Random.Range(1,4);
				team1_ball=UnityEngine.Random.Range(110,120);
				team1_wkt=10-temp;
				result[0]=team2+" win by "+temp+" wickets";
				result[1]=team2;
			}
		}
		// Runs held in team2_* are credited to team1_id and those in team1_* to team2_id, so in
		// every branch the winner's row receives the larger total.
		bool isSimulated=simulateScores(team2_runs,team2_ball,team2_wkt,team1_id);
		isSimulated=simulateScores(team1_runs,team1_ball,team1_wkt,team2_id);
		return result;
	}
}
