/*
 * Holds the league, semifinal and final fixtures as parallel string arrays, one per column, and
 * loads and saves them through the database tables fixture, semifinal and final. Each stored row
 * keeps a whole column as one comma-joined string, which the getfixture callbacks split and the
 * update methods join back. Loading is asynchronous: a request sets detailObj's callback name and
 * object and starts SingleSelectWhere. The callback then messages tourStartObj either to generate
 * a new fixture or to start the stored one. Values changed through the updateValues methods stay
 * in memory until the matching update call writes them.
 */
using System;
using System.Collections;
using UnityEngine;

public class fixtureandCallender:stringFunctions {
	/////fixture details

	public ArrayList semiFinalist=new ArrayList();
	/// <summary>
	/// Raw rows of the final table, or the rows handed to setFixture_final; the tour reads the
	/// final match from element 0.
	/// </summary>
	public ArrayList finalist=new ArrayList();

	public MatchDetail detailObj;
    	/// <summary>
    	/// League fixture columns, which stay the same length and are indexed by fixture position;
    	/// NxtFixtureId points into them.
    	/// </summary>
    	public string[] Profile_id,tour_id,match_id,team1,team2,result,winner,mom;
	
	/// <summary>
	/// Receives the SendMessage calls; it is set by GeneratefixtureAndStartTour, so that call must
	/// come before any load callback.
	/// </summary>
	public GameObject tourStartObj;

	public int NxtFixtureId=0;

	/// <summary>
	/// Marks that the league fixture has been loaded or requested on this instance; removeFixture
	/// clears it.
	/// </summary>
	public bool isFixtureGenerate=false;
	
	
	public string[] Profile_id_semi,tour_id_semi,match_id_semi
	,team1_semi,team2_semi,result_semi,winner_semi,mom_semi;
	
	public string[] Profile_id_final,tour_id_final,match_id_final
	,team1_final,team2_final,result_final,winner_final,mom_final;

	/// <summary>
	/// With the fixture already loaded, it messages fixtureStart at once; otherwise it sets the
	/// flag first and queries the fixture table for this profile, continuing in getfixture.
	/// </summary>
	public void GeneratefixtureAndStartTour(GameObject val)
	{
		tourStartObj=val;
		if(isFixtureGenerate){
			tourStartObj.SendMessage("fixtureStart",this.gameObject.GetComponent<fixtureandCallender>());
		}else{
			isFixtureGenerate=true;
			detailObj.CallBackFn="getfixture";
			detailObj.CallBackObj=this.gameObject;
			StartCoroutine(detailObj.SingleSelectWhere("fixture","*",detailObj.profileId));
		}
	}

    /// <summary>
    /// Forces the next getfixture to regenerate even when rows exist; it is cleared when used.
    /// </summary>
    public bool isforceGen=false;
	public void getfixture( ArrayList list){
		// No row, an empty first cell or a forced regeneration each lead to generateFixture;
		// otherwise each column string is split on commas.
		if(list.Count==0 || ((string[])list[0])[0] == string.Empty || isforceGen){ 
            isforceGen = false;
			tourStartObj.SendMessage("generateFixture",this.gameObject.GetComponent<fixtureandCallender>());
		}else{
			string[] finalGame=(string[])list[0];
			Profile_id = stringtoarray(finalGame[0],",");
			tour_id = stringtoarray(finalGame[1],",");
			match_id = stringtoarray(finalGame[2],",");
			team1 = stringtoarray(finalGame[3],",");
			team2 = stringtoarray(finalGame[4],",");
			result = stringtoarray(finalGame[5],",");
			winner = stringtoarray(finalGame[6],",");
			mom = stringtoarray(finalGame[7],",");
			tourStartObj.SendMessage("fixtureStart",this.gameObject.GetComponent<fixtureandCallender>());
		}
	}

	/// <summary>
	/// Rebuilds rows from the columns, assuming every column has Profile_id's length; it returns an
	/// empty list when Profile_id is null, as after removeFixture.
	/// </summary>
	public ArrayList getUpdatedfixture(){
		ArrayList list = new ArrayList();
		if(Profile_id!=null){
			for(int i = 0; i<Profile_id.Length; i++){
				list.Add(new string[]{Profile_id[i],tour_id[i],match_id[i],team1[i],team2[i],result[i],winner[i],mom[i]});
			}
		}
		return list;
	}

	/// <summary>
	/// Each row needs at least eight entries, in the column order that updateFixture writes.
	/// </summary>
	public void setFixture(ArrayList list){
		Profile_id=new string[list.Count];tour_id=new string[list.Count];match_id=new string[list.Count];team1=new string[list.Count];team2=new string[list.Count];
		result=new string[list.Count];winner=new string[list.Count];mom=new string[list.Count];
		for(int i = 0; i<list.Count; i++){
			string[] match=(string[])list[i];
			Profile_id[i]=match[0]; 
			tour_id[i]=match[1]; 
			match_id[i]=match[2];
			team1[i]=match[3]; 
			team2[i]=match[4]; 
			result[i]=match[5];
			winner[i]=match[6]; 
			mom[i]=match[7];
		}
	}

	/// <summary>
	/// id is the fixture position; the change reaches the database only through updateFixture.
	/// </summary>
	public void updateValues(string resultVal,string winnerVal,string momVal, int id){
		result[id]=resultVal;winner[id]=winnerVal;mom[id]=momVal;
	}

	/// <summary>
	/// Writes every column as one joined string into the fixture table.
	/// </summary>
	public void updateFixture(){
		detailObj.UpdateTable("fixture",string.Empty,string.Empty,
		new string[]{"Profile_id","tour_id","match_id","team1","team2","result","winner","mom"},
		new string[]{stringArraytostring(Profile_id),stringArraytostring(tour_id),stringArraytostring(match_id),stringArraytostring(team1),stringArraytostring(team2),stringArraytostring(result),stringArraytostring(winner),stringArraytostring(mom)});
	}


	/////semi final details
	public void getSemifinalistFromOnline()
	{
		detailObj.CallBackFn="getfixture_semifinalist";
		detailObj.CallBackObj=this.gameObject;
		StartCoroutine(detailObj.SingleSelectWhere("semifinal","*",detailObj.profileId));
	}

	/// <summary>
	/// Any returned row counts as a stored semifinal; with none, tourStartObj is asked to generate
	/// one.
	/// </summary>
	public void getfixture_semifinalist( ArrayList list){
		if(list.Count==0){ 
			tourStartObj.SendMessage("generateFixture_semifinalist",this.gameObject.GetComponent<fixtureandCallender>());
		}else{
			string[] finalGame=(string[])list[0];
			Profile_id_semi = stringtoarray(finalGame[0],",");
			tour_id_semi = stringtoarray(finalGame[1],",");
			match_id_semi = stringtoarray(finalGame[2],",");
			team1_semi = stringtoarray(finalGame[3],",");
			team2_semi = stringtoarray(finalGame[4],",");
			result_semi = stringtoarray(finalGame[5],",");
			winner_semi = stringtoarray(finalGame[6],",");
			mom_semi = stringtoarray(finalGame[7],",");
			tourStartObj.SendMessage("fixtureStart_semifinal",this.gameObject.GetComponent<fixtureandCallender>());
		}
	}

	/////tour final details
	public void getfinalistFromOnline(){
		detailObj.CallBackFn="getfixture_finalist";
		detailObj.CallBackObj=this.gameObject;
		StartCoroutine(detailObj.SingleSelectWhere("final","*",detailObj.profileId));
	}

	public void getfixture_finalist( ArrayList list){
		Debug.Log(list.Count+" finalist");
		// finalist keeps the raw rows either way; with no row the final is generated, otherwise
		// the columns are split and the stored final is started.
		finalist=list;
		if(list.Count<1){
			tourStartObj.SendMessage("generateFixture_finalist",this.gameObject.GetComponent<fixtureandCallender>());
		}else{
			string[] finalGame=(string[])list[0];
			Profile_id_final = stringtoarray(finalGame[0],",");
			tour_id_final = stringtoarray(finalGame[1],",");
			match_id_final = stringtoarray(finalGame[2],",");
			team1_final = stringtoarray(finalGame[3],",");
			team2_final = stringtoarray(finalGame[4],",");
			result_final = stringtoarray(finalGame[5],",");
			winner_final = stringtoarray(finalGame[6],",");
			mom_final = stringtoarray(finalGame[7],",");
			tourStartObj.SendMessage("fixtureStart_final",this.gameObject.GetComponent<fixtureandCallender>());
		}
	}

	/// <summary>
	/// Clears the league columns, lets the next GeneratefixtureAndStartTour query again, and drops
	/// all three tables.
	/// </summary>
	public void removeFixture(){
		Profile_id=null;tour_id=null;match_id=null;team1=null;team2=null;result=null;winner=null;mom=null;
		isFixtureGenerate=false;
		detailObj.DropTable("fixture");
		detailObj.DropTable("semifinal");
		detailObj.DropTable("final");
	}

	/////semi final details
	public void setFixture_semifinal(ArrayList list){
		Profile_id_semi = new string[list.Count];tour_id_semi = new string[list.Count];match_id_semi = new string[list.Count];
		team1_semi = new string[list.Count];team2_semi = new string[list.Count];result_semi = new string[list.Count];
		winner_semi = new string[list.Count];mom_semi = new string[list.Count];

		for(int i = 0; i<list.Count; i++){
			string[] match=(string[])list[i];
			Profile_id_semi[i]=match[0]; tour_id_semi[i]=match[1]; match_id_semi[i]=match[2];
			team1_semi[i]=match[3]; team2_semi[i]=match[4]; result_semi[i]=match[5];
			winner_semi[i]=match[6]; mom_semi[i]=match[7];
		}
	}

	public void updateValues_semiFinal(string resultVal,string winnerVal,string momVal, int id){
		result_semi[id]=resultVal;winner_semi[id]=winnerVal;mom_semi[id]=momVal;
	}

	public void updateFixture_semifinal(){
		detailObj.UpdateTable("semifinal",string.Empty,string.Empty,
		new string[]{"Profile_id","tour_id","match_id","team1","team2","result","winner","mom"},
		new string[]{stringArraytostring(Profile_id_semi),stringArraytostring(tour_id_semi),
		stringArraytostring(match_id_semi),stringArraytostring(team1_semi),
		stringArraytostring(team2_semi),stringArraytostring(result_semi),
		stringArraytostring(winner_semi),stringArraytostring(mom_semi)});
	}

	public ArrayList getUpdatedfixture_semifinal(){
		ArrayList list = new ArrayList();
		for(int i = 0; i<Profile_id_semi.Length; i++){
			list.Add(new string[]{Profile_id_semi[i],tour_id_semi[i],match_id_semi[i],team1_semi[i],team2_semi[i],result_semi[i],winner_semi[i],mom_semi[i]});
		}
		return list;
	}

	/////tour final details
	public void setFixture_final(ArrayList list){
		// The rows are kept in finalist as well, so fixtureStart_final can read them without a
		// reload.
		finalist=list;
		Profile_id_final = new string[list.Count];tour_id_final = new string[list.Count];match_id_final = new string[list.Count];
		team1_final = new string[list.Count];team2_final = new string[list.Count];result_final = new string[list.Count];
		winner_final = new string[list.Count];mom_final = new string[list.Count];
		for(int i = 0; i<list.Count; i++){
			string[] match=(string[])list[i];
			Profile_id_final[i]=match[0]; tour_id_final[i]=match[1]; match_id_final[i]=match[2];
			team1_final[i]=match[3]; team2_final[i]=match[4]; result_final[i]=match[5];
			winner_final[i]=match[6]; mom_final[i]=match[7];
		}
	}

	/// <summary>
	/// Stays in memory until updateFixture_final runs.
	/// </summary>
	public void updateValues_Final(string resultVal,string winnerVal,string momVal, int id){
		result_final[id]=resultVal;winner_final[id]=winnerVal;mom_final[id]=momVal;
	}

	public void updateFixture_final(){
		detailObj.UpdateTable("final",string.Empty,string.Empty,
		new string[]{"Profile_id","tour_id","match_id","team1","team2","result","winner","mom"},
		new string[]{stringArraytostring(Profile_id_final),stringArraytostring(tour_id_final),
		stringArraytostring(match_id_final),stringArraytostring(team1_final),
		stringArraytostring(team2_final),stringArraytostring(result_final),
		stringArraytostring(winner_final),stringArraytostring(mom_final)});
	}
}
