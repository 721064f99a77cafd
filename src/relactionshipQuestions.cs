/*
 * Runs a relationship quiz panel: each time the panel is enabled, OnEnable picks one relationship
 * slot and fills the question, the two answers, the icon, the energy bar and that slot's
 * relationship meter. The question comes from the matching get…Quest method. Each of those methods
 * keeps a shuffled deck and a cursor in PlayerPrefs, so the order of questions survives between
 * sessions, and each writes its result into the shared returnVal array. When the player answers,
 * validateQuest compares the choice with the answer key in returnVal, shows the matching reaction
 * text, moves the slot's score and the energy, and saves through MatchDetail. OnEnable must run
 * before validateQuest, because validateQuest reuses the photoId and returnVal that OnEnable left
 * behind. OnEnable can also show a girlfriend alert, and Response later applies whatever that
 * alert offered.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Inherits IntArraytostring and stringToIntArray from stringFunctions. The quest getters use them
/// to store a shuffled deck in PlayerPrefs as one string and to read it back by splitting on
/// commas.
/// </summary>
public class relactionshipQuestions : stringFunctions {

	/// <summary>
	/// The slot picked by OnEnable, from 0 to 6. validateQuest switches on the same value, so it
	/// must still describe the question on screen when an answer arrives. It is also saved as
	/// "currentQuestId" so the next visit can move on from it.
	/// </summary>
	int photoId;
    /// <summary>
    /// Sprites are indexed by slot: slots 0–2 use photos[0]–photos[2] and slots 3–6 use
    /// photos[4]–photos[7]. photos[3] is the icon for the lifestyle warnings, so the array needs at
    /// least eight entries.
    /// </summary>
    public Sprite[] photos;
    public Image icon;
    public Text Question;
    public Text option1;
    public Text option2;
	/// <summary>
	/// Found by name on first use in OnEnable or validateQuest and then kept. It supplies the
	/// inventory, the relationship scores, the current tournament and the player profile that this
	/// panel reads and changes.
	/// </summary>
	MatchDetail _detailObj;
	public Slider energyBar;
	public Slider activitybar;
	/// <summary>
	/// The current slot's relationship score. It drives the bar (value / 100), the number shown and
	/// the Horrible/Ok/Good/Excellent label.
	/// </summary>
	int activityVal;
	public TMP_Text activityval_txt;
	public TMP_Text energytxt;
	public TMP_Text activityScope;
	public TMP_Text responceHeader;
	public TMP_Text responcetxt;

    /// <summary>
    /// The shared quest record written by every get…Quest method: [0] question, [1] first answer,
    /// [2] second answer, [3] the answer number ("1" or "2") that counts as good, [4] reaction text
    /// for that answer, [5] reaction text for the other. It stays filled after OnEnable so that
    /// validateQuest can grade against it.
    /// </summary>
    string[] returnVal = new string[6];

	/// <summary>
	/// The popup used for girlfriend events. OnEnable fills its header, message and button text.
	/// Response later acts on the type that was set when the popup was shown.
	/// </summary>
	public GameObject Alort_obj;
    public Image alert_icons;
	public Text header;
	public Text msg;
	public Text option;
	
	/// <summary>
	/// Records which girlfriend alert was shown last. Response turns "girl_1" into a relationship
	/// and "girl_2" or "girl_3" into no relationship.
	/// </summary>
	public string type = "girl_1";
	/// <summary>
	/// Activated with the lifestyle warnings that offer a store link. It is not activated for the
	/// "girl_1" offer or for the second lifestyle warning.
	/// </summary>
	public GameObject gotoStore;

	int temp = -1;

	/// <summary>
	/// Applies the outcome of the last girlfriend alert to the relationship data and saves it with
	/// updateRelaction. Any type other than the three known values changes nothing.
	/// </summary>
	public void Response(){
		if(type=="girl_1"){
			_detailObj._relaction.isGirlfriendAvailable = true;
			_detailObj._relaction.updateRelaction();
		}else if(type=="girl_2"){
			_detailObj._relaction.isGirlfriendAvailable = false;
			_detailObj._relaction.updateRelaction();
		}else if(type=="girl_3"){
			_detailObj._relaction.isGirlfriendAvailable = false;
			_detailObj._relaction.updateRelaction();
		}
	}

	/// <summary>
	/// Chooses the slot in a fixed order of steps: refresh energy, pick photoId (with tournament
	/// rules, the locked offer and girlfriend events), save it, fill the texts from the slot's
	/// quest getter, then draw the slot's meter.
	/// </summary>
	void OnEnable () {
		// The lookup uses the scene object named "MatchDetail". If no active object has that name,
		// GameObject.Find returns null and the GetComponent call throws.
		if(!_detailObj){
			_detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
		}
		// Energy is treated as a 0–100 value, so 65 becomes a bar value of 0.65.
		energyBar.value = _detailObj.myInventry.energyCount/100f;
		// In these four tours the panel only alternates between fans (2) and coach (0), and the
		// girlfriend and sponsor rules further down are skipped entirely.
		if(_detailObj.Scores.getTournameforsave()=="div3" || _detailObj.Scores.getTournameforsave()=="div2" || _detailObj.Scores.getTournameforsave_save() == "div_u19" ||_detailObj.Scores.getTournameforsave_save() == "div_u19_wc" ){
			// Alternation example: a stored 0 (or no key) gives fans and saves 2. Any other stored
			// value gives coach and saves 0.
			if(PlayerPrefs.GetInt("currentQuestId",0)==0){
				photoId = 2;
				PlayerPrefs.SetInt("currentQuestId",2);
			}else{
				photoId = 0;
				PlayerPrefs.SetInt("currentQuestId",0);
			}
		}else{
			// In other tours the slot advances by one from the last saved value. The default of -1
			// makes the first visit start at 0.
			photoId = PlayerPrefs.GetInt("currentQuestId",-1);
			photoId++;
			// Wraps the cycle, so this path only produces slots 0–5. For example, a stored 5 gives
			// 6 and then 0.
			if(photoId >= 6){
				photoId = 0;
			}
			// The match-fixer slot (5) falls back to the coach while the offer is locked outside the
			// "country" and "ipl" tours.
			if(PlayerPrefs.GetString("creepyPersonUnlocked","no")=="no" && (_detailObj.Scores.getTournameforsave()!="country" && _detailObj.Scores.getTournameforsave()!="ipl")){
				if(photoId==5){
					photoId = 0;
				}
			}else{	
				// In a "country" or "ipl" tour (or once unlocked) the slot is kept and the offer
				// unlocked.
				PlayerPrefs.SetString("creepyPersonUnlocked","yes");
			}
			// The girlfriend events run when the flag is 0 (never set) or above 5. Each alert
			// shown here writes 1, and that routes later visits to the sponsor check in the else
			// branch.
			if(PlayerPrefs.GetInt("showGirlfrdReq",0)==0 || PlayerPrefs.GetInt("showGirlfrdReq",0)>5){
				// Without a girlfriend, the player's life points decide between a dating offer and
				// a lifestyle warning.
				if(!_detailObj._relaction.isGirlfriendAvailable){
					// The threshold is strict, so exactly 3000 life points still gets the warning.
					if(_detailObj.myInventry.mylifePoints>3000){
						Alort_obj.SetActive(true);
						type = "girl_1";
						header.text = "CONGRATULATIONS !";
						msg.text = "A girl finds you interesting! would you like to start dating";
						icon.sprite = photos[1];
						option.text = "Accept";
						photoId = 2;
						PlayerPrefs.SetInt("showGirlfrdReq",1);
						// The panel hides itself so the alert takes its place. The method keeps
						// running, though, and still saves photoId 2 and fills the fans question.
						// Because the next visit adds one to the stored value, it will start at
						// slot 3.
						this.gameObject.SetActive(false);
					}else{
						photoId++;
						PlayerPrefs.SetInt("showGirlfrdReq",1);
						Alort_obj.SetActive(true);
						type = "girl_3";
						header.text = "warning !";
						msg.text = "You need to increase your lifestyle if you want to date girls";
						icon.sprite = photos[3];
						gotoStore.SetActive(true);
						option.text = "";
						// Saving 1 means the next visit adds one and starts at fans (2).
						photoId = 1;
						this.gameObject.SetActive(false);
					}
				}else{
					// With a girlfriend, every visit counts up "times". A lifestyle check fires
					// only when that count reaches a multiple of 10.
					if(_detailObj._relaction.isGirlfriendAvailable){
						bool	labelShow = false;
						int totalTimes = PlayerPrefs.GetInt("times");
						totalTimes++;
						PlayerPrefs.SetInt("times",totalTimes);
						// Walks the owned lifestyle items. Every true entry can record itself and
						// add to "isShown", so owning three items on a tenth visit adds 3.
						for( int i =0;i < _detailObj.myInventry.lifeStyle.Length;i++){
							if(_detailObj.myInventry.lifeStyle[i]){
								// Only during the first two counted visits is the index of the
								// last owned item stored as "availLifeStyle".
								if(totalTimes<3){
									PlayerPrefs.SetString("availLifeStyle",i+"");
								}
								// On a count such as 10 or 20, any owned item sets labelShow. With
								// no owned items, no alert is raised.
								if(totalTimes%10==0 && PlayerPrefs.GetString("availLifeStyle")==PlayerPrefs.GetString("availLifeStyle")){
									labelShow = true;
									PlayerPrefs.SetInt("isShown",PlayerPrefs.GetInt("isShown",0)+1);
								}
							}
						}
							if(labelShow){
								Debug.Log("test 10");
								// While "isShown" is below 3 the milder break-up warning with a
								// store link is used; after that the stronger warning without the
								// store link is used. Both reset "times" to 0, so the count of ten
								// starts over.
								if(PlayerPrefs.GetInt("isShown",0)<3){
									Alort_obj.SetActive(true);
									type = "girl_2";
									header.text = "warning !";
									msg.text = "You meet a girl, but she doesn’t want to hang out with you as she thinks you need to improve your lifestyle";
									icon.sprite = photos[3];
									option.text = "Break Up";
									gotoStore.SetActive(true);
									photoId = 1;
									PlayerPrefs.SetInt("times", 0);
									this.gameObject.SetActive(false);
								}else{
									Debug.Log("test 11");
									Alort_obj.SetActive(true);
									type = "girl_3";
									header.text = "warning !";
									msg.text = "You need to increase your lifestyle if you want to date girls, more over the lifestyle also sends a statement out to potential sponsors";
									icon.sprite = photos[3];
									option.text = "Break Up";
									photoId = 1;
									PlayerPrefs.SetInt("times", 0);
									this.gameObject.SetActive(false);
								}
							}
					}
				}
			}else{
				// Once the girlfriend events are not due, the sponsor slot (3) moves on to
				// teammates (4) when no sponsors are available.
				if(photoId==3){
					if(!_detailObj._relaction.isSponsersAvailable){
						photoId++;
					}
				}
			}
			// Stores the final choice, including values forced by the alerts above. The next visit
			// reads it back to decide where to continue.
			PlayerPrefs.SetInt("currentQuestId",photoId);
		}
        // Each case fetches its quest, sets the slot icon and texts, and loads the matching score
        // into activityVal. A value outside 0–6 leaves the texts unchanged.
        switch(photoId){
            case 0: 
            returnVal = getCoachQuest();
            icon.sprite = photos[0]; 
            Question.text = returnVal[0];
            option1.text = returnVal[1]; 
            option2.text = returnVal[2];
			activityVal = _detailObj._relaction.coach;
			// "#NK" in the question is replaced with field 13 of the active profile from
			// selectProfile. Cases 0–4 and 6 do this. Case 5 does not, since its texts never
			// contain the placeholder.
			Question.text = Question.text.Replace("#NK",_detailObj.selectProfile(_detailObj.profileId)[13]);
            break;
            case 1:
            returnVal = getGirlfriendQuest();
            icon.sprite = photos[1];
            Question.text = returnVal[0]; 
            option1.text = returnVal[1]; 
            option2.text = returnVal[2]; 
			activityVal = _detailObj._relaction.GF;
			Question.text = Question.text.Replace("#NK",_detailObj.selectProfile(_detailObj.profileId)[13]);
            break;
            case 2:
            returnVal = getFansQuest();
            // The integer overload of Random.Range excludes its upper bound, so this always picks
            // photos[2].
            icon.sprite = photos[UnityEngine.Random.Range(2,3)]; 
            Question.text = returnVal[0]; 
            option1.text = returnVal[1]; 
            option2.text = returnVal[2]; 
			activityVal = _detailObj._relaction.fans;
			Question.text = Question.text.Replace("#NK",_detailObj.selectProfile(_detailObj.profileId)[13]);
            break;
            case 3:
            returnVal = getSponsersQuest();
            icon.sprite = photos[4]; 
            Question.text = returnVal[0]; 
            option1.text = returnVal[1]; 
            option2.text = returnVal[2];
			activityVal = _detailObj._relaction.sponser;
			Question.text = Question.text.Replace("#NK",_detailObj.selectProfile(_detailObj.profileId)[13]);
            break;
            case 4:
            returnVal = getTeammatesQuest();
            icon.sprite = photos[5]; 
            Question.text = returnVal[0]; 
            option1.text = returnVal[1]; 
            option2.text = returnVal[2];
			activityVal = _detailObj._relaction.team;
			Question.text = Question.text.Replace("#NK",_detailObj.selectProfile(_detailObj.profileId)[13]);
            break;
            case 5:
            returnVal = getCreepyPersonQuest();
            icon.sprite = photos[6]; 
            Question.text = returnVal[0]; 
            option1.text = returnVal[1]; 
            option2.text = returnVal[2];
			// The offer slot has no score of its own, so its meter shows the coach score.
			activityVal = _detailObj._relaction.coach;
            break;
            case 6:
			returnVal = getPrTeamQuest();
			Question.text = returnVal[0];	
			icon.sprite = photos[7];
			option1.text = returnVal[1]; 
			option2.text = returnVal[2];
			activityVal = _detailObj._relaction.team;
			Question.text = Question.text.Replace("#NK",_detailObj.selectProfile(_detailObj.profileId)[13]);
            break;
        }
		// For example, a score of 45 gives a bar value of 0.45 and the label "Ok". The bands are
		// below 30, 30–49, 50–74, and 75 or above.
		activitybar.value = (float)activityVal/100;
		activityval_txt.text = ""+activityVal;
		energytxt.text = ""+_detailObj.myInventry.energyCount;
		if(activityVal<30){
			activityScope.text = "Horrible";
		}else if(activityVal<50){
			activityScope.text = "Ok";
		}else if(activityVal<75){
			activityScope.text = "Good";
		}else{
			activityScope.text = "Excellent";
		}

    }

	/// <summary>
	/// Grades the player's choice against returnVal[3] and updates the score for photoId. It then
	/// redraws the bars and saves energy and relationships. val is expected to be "1" or "2",
	/// matching the answer numbers in returnVal.
	/// </summary>
	public void validateQuest(string val){
		if(!_detailObj){
			_detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
		}
		// Fixed at 1, so each 20 / reducer below is a change of 20, 5 / reducer is 5, and 10 /
		// reducer is 10.
		int reducer = 1;
		// The reaction text is picked first. Only a good answer gets a header; otherwise the
		// header is cleared.
		if(val==returnVal[3]){
			responcetxt.text =returnVal[4];
			responceHeader.text = "Relationship Improves";
		}else{
			responceHeader.text = "";
			responcetxt.text =returnVal[5];
		}
		if(val==returnVal[3]){
			// A good answer costs 20 energy only while energyMatchBending is below 1. It is taken
			// from inventry_list, while the bars below read myInventry.
			if(_detailObj.myInventry.energyMatchBending<1){
				_detailObj.inventry_list.energyCount-=(20/reducer);
			}
			// Good answers raise the slot's score by 20, or by 5 for sponsors. activityVal is
			// refreshed so the redraw shows the new score.
			switch(photoId){
				case 0:
					_detailObj._relaction.coach+=(20/reducer);
					activityVal = _detailObj._relaction.coach;
					break;
				case 1:
					_detailObj._relaction.GF+=(20/reducer);
					activityVal = _detailObj._relaction.GF;
					break;
				case 2:
					_detailObj._relaction.fans+=(20/reducer);
					activityVal = _detailObj._relaction.fans;
					break;
				case 3:
					_detailObj._relaction.sponser+=(5/reducer);
					activityVal = _detailObj._relaction.sponser;
					break;
				case 4:
					_detailObj._relaction.team+=(20/reducer);
					activityVal = _detailObj._relaction.team;
					break;
				case 5:
					// Accepting the offer records the deal and locks the slot again. OnEnable then
					// skips slot 5 until the tour rules unlock it.
					PlayerPrefs.SetString("creepyPersonDeal","yes");
					PlayerPrefs.SetString("creepyPersonUnlocked","no");
					break;
				case 6:
					_detailObj._relaction.team+=(20/reducer);
					activityVal = _detailObj._relaction.team;
					break;
			}
		}else{
			// Declines lower the slot's score by 20, or by 10 for sponsors, so a sponsor decline
			// costs twice what a sponsor acceptance gains.
			switch(photoId){
				case 0:
					_detailObj._relaction.coach-=(20/reducer);
					activityVal = _detailObj._relaction.coach;
					break;
				case 1:
					_detailObj._relaction.GF-=(20/reducer);
					activityVal = _detailObj._relaction.GF;
					break;
				case 2:
					_detailObj._relaction.fans-=(20/reducer);
					activityVal = _detailObj._relaction.fans;
					break;
				case 3:
					_detailObj._relaction.sponser-=(10/reducer);
					activityVal = _detailObj._relaction.sponser;
					break;
				case 4:
					_detailObj._relaction.team-=(20/reducer);
					activityVal = _detailObj._relaction.team;
					break;
				case 5:
					// Reporting records that there is no deal, and the slot is locked again just
					// as after accepting.
					PlayerPrefs.SetString("creepyPersonDeal","no");
					PlayerPrefs.SetString("creepyPersonUnlocked","no");
					break;
				case 6:
					// activityVal is not reloaded here, so the meter keeps showing the score that
					// was loaded when the panel opened.
					_detailObj._relaction.team-=(20/reducer);
					break;
			}
		}
		// Redraws with the same scaling and label bands as OnEnable, so a coach score going from
		// 45 to 65 moves the label from "Ok" to "Good".
		energyBar.value = _detailObj.myInventry.energyCount/100f;
		activitybar.value = (float)activityVal/100;
		activityval_txt.text = ""+activityVal;
		energytxt.text = ""+_detailObj.myInventry.energyCount;
		if(activityVal<30){
			activityScope.text = "Horrible";
		}else if(activityVal<50){
			activityScope.text = "Ok";
		}else if(activityVal<75){
			activityScope.text = "Good";
		}else{
			activityScope.text = "Excellent";
		}
		// Saves the energy change to the career data and then the relationship scores. Both calls
		// run for every answer, including the offer slot.
		_detailObj.inventry_list.updateCurrentEnergytoCareer();
		_detailObj._relaction.updateRelaction();
	}

	/// <summary>
	/// Serves coach questions from a ten-card deck stored in "coachQuestIds", with a cursor in
	/// "coachCurrentQuestId". The deck is shuffled when empty and cleared after the tenth draw, so
	/// each round of ten draws a new order.
	/// </summary>
	public string[] getCoachQuest(){
		// The cursor says which deck position to read next; it defaults to 0.
		int id = PlayerPrefs.GetInt("coachCurrentQuestId",0);
		string ids = PlayerPrefs.GetString("coachQuestIds");
		// An empty string means no deck exists yet or the last round finished, so a new one is
		// built holding 0–9.
		if(ids==""){
			int[] x = new int[10];
			int rand = 0;
			int temp = 0;
			for(int i=0;i<10;i++){
				x[i] = i;
			}
			// Swaps each position with a random one. The integer Range excludes 9, so the partner
			// index is always 0–8.
			for(int i=0;i<10;i++){
				rand = UnityEngine.Random.Range(0,9);
				temp = x[rand];
				x[rand] = x[i];
				x[i] = temp;
			}
			PlayerPrefs.SetString("coachQuestIds",IntArraytostring(x));
		}
		// Reads the card at the cursor. For example, a deck starting "4,0,9" with cursor 1 gives q
		// = 0.
		int q = stringToIntArray(PlayerPrefs.GetString("coachQuestIds"),",")[id];
		// After the tenth draw the deck string is cleared and the cursor goes back to 0, which
		// forces a reshuffle on the next call.
		id++;
		if(id>=10){
			PlayerPrefs.SetString("coachQuestIds","");
			id=0;
		}
		// Deck values run 0–9, so this catches the 0 card and replaces it with a random 5–9. In
		// the example above, q = 0 becomes, say, 7.
		if(q>10 || q<1){
			q = UnityEngine.Random.Range(5,10);
		}
		PlayerPrefs.SetInt("coachCurrentQuestId",id);
		// Each case fills all six returnVal entries. The answer key varies: case 1 expects answer
		// "1" and case 3 expects answer "2".
		switch(q){
			case 1: 
			returnVal[0] = "I want you to put in some extra sessions";
			returnVal[1] = "Yeh will do it coach?";
			returnVal[2] = "I can handle what comes my way";
			returnVal[3] = "1";
			returnVal[4] = "Coach is beaming and pats you on your back, you feel special";
			returnVal[5] = "Coach just shakes his head and walks out of the room , he is very disappointed";
			break;
			case 2:
			returnVal[0] = "I want a private meeting with you";
			returnVal[1] = "Anytime coach! Anytime";
			returnVal[2] = "Sorry coach I need to focus on my game!";
			returnVal[3] = "1";
			returnVal[4] = "Coach is very happy with your attitude";
			returnVal[5] = "Coach shakes his head disapprovingly and moves on";
			break;
			case 3:
			returnVal[0] = "I want you to motivate the younger players in the side";
			returnVal[1] = "I don’t have time for this";
			returnVal[2] = "Anything for the team coach";
			returnVal[3] = "2";
			returnVal[4] = "Coach beams at you and says you are setting a great example for others to follow";
			returnVal[5] = "The coach is not impressed with your attitude and turns to one of the seniors who obliges his request";
			break;
			case 4:
			returnVal[0] = "let’s have a strategy meeting for our next game?";
			returnVal[1] = "Simple I score we win!";
			returnVal[2] = "We need to put our heads together to make this work";
			returnVal[3] = "2";
			returnVal[4] = "Coach and you go over the plans for the game and in a few hours you guys come up with a brilliant plan to take on the opposition";
			returnVal[5] = "Coach shakes his head and reminds you that this is a team sport";
			break;
			case 5:
			returnVal[0] = "I want to pick your thoughts on the next game?";
			returnVal[1] = "I was just going to ask the same !";
			returnVal[2] = "What’s their to think I m the one to beat the rest !";
			returnVal[3] = "1";
			returnVal[4] = "You give your thoughts but it take more time than you realised and both of you are exhausted but also relieved that you are on the same page";
			returnVal[5] = "Coach just shakes his head disapprovingly and moves on to another senior who makes some very important points";
			break;
			case 6:
			returnVal[0] = "I feel we can get your weakness out before the next game but it requires a little bit of extra dedication!";
			returnVal[1] = "Weakness? Are you kidding , I will slaughter anyone who comes my way with a bat!";
			returnVal[2] = "Yup coach don’t want to have any weaknesses when it counts for the team!";
			returnVal[3] = "2";
			returnVal[4] = "You and coach head to the nets and the next few hours you both sort out your batting flow in the end your confidence in your batting increases";
			returnVal[5] = "Coach appreciates your confidence but says that there is major flaw in your game";
			break;
			case 7:
			returnVal[0] = "Our analyst has found a weakness in your game , would you like me to help you get over it?";
			returnVal[1] = "Please ask him to go and get glasses! What weakness ?";
			returnVal[2] = "Yeh let’s get together and sort this out";
			returnVal[3] = "2";
			returnVal[4] = "Coach calls the analyst over and you are glad that the flaw was detected before the opposition exploits it against you";
			returnVal[5] = "Coach just shakes his head and leaves the changing rooms";
			break;
			case 8:
			returnVal[0] = "Would you like to hang out and try and make a new strategy for the upcoming game?";
			returnVal[1] = "It’s simple coach - I go out and give my best and the team wins , simple ain’t it?";
			returnVal[2] = "Get the coffee burning coach let’s get started!";
			returnVal[3] = "2";
			returnVal[4] = "A few coffees and a few hours later you both seem to have come up with a winning strategy";
			returnVal[5] = "Coach says only if it was that easy and is disappointed in your attitude";
			break;
			case 9:
			returnVal[0] = "Need to talk to you about the upcoming 11 for the next game !";
			returnVal[1] = "What do you have in mind coach?";
			returnVal[2] = "Aren’t you supposed to be the coach?";
			returnVal[3] = "1";
			returnVal[4] = "The coach appreciates your cricket intelligence and gives you a big hug";
			returnVal[5] = "Coach just walks away with his face showing a lot of disappointment";
			break;
			case 10:
			returnVal[0] = "Need a closed door meeting on how we can execute our plan for the next game!";
			returnVal[1] = "Let’s make it open door, I bat and we win , I don’t and we loose !";
			returnVal[2] = "Shall we get some of the other players get involved?";
			returnVal[3] = "2";
			returnVal[4] = "Coach nods his head approvingly and calls a few of the senior players for a meeting that last for a few hours but the team comes with a solid plan for the match";
			returnVal[5] = "The coach just shakes his head and walks up to another senior";
			break;
		}
		return returnVal;
	}

	/// <summary>
	/// Works like getCoachQuest with a twenty-card deck in "GirlfriendQuestIds" and its own cursor.
	/// Only cases 2, 3 and 6 have "2" as the good answer.
	/// </summary>
	public string[] getGirlfriendQuest(){
		int id = PlayerPrefs.GetInt("GirlfriendCurrentQuestId",0);
		string ids = PlayerPrefs.GetString("GirlfriendQuestIds");
		if(ids==""){
			int[] x = new int[20];
			int rand = 0;
			int temp = 0;
			for(int i=0;i<20;i++){
				x[i] = i;
			}
			// The shuffle partner comes from the integer Range(0,19), so it is an index from 0 to
			// 18.
			for(int i=0;i<20;i++){
				rand = UnityEngine.Random.Range(0,19);
				temp = x[rand];
				x[rand] = x[i];
				x[i] = temp;
			}
			PlayerPrefs.SetString("GirlfriendQuestIds",IntArraytostring(x));
		}
		int q = stringToIntArray(PlayerPrefs.GetString("GirlfriendQuestIds"),",")[id];
		id++;
		if(id>=20){
			PlayerPrefs.SetString("GirlfriendQuestIds","");
			id=0;
		}
		// Deck values are 0–19, so the 0 card is replaced with a random 5–19.
		if(q>20 || q<1){
			q = UnityEngine.Random.Range(5,20);
		}
		PlayerPrefs.SetInt("GirlfriendCurrentQuestId",id);
		switch(q){
			case 1: 
			returnVal[0] = "I want you to spend some time with me";
			returnVal[1] = "What do you have in mind ?";
			returnVal[2] = "Baby anytime you spend with me is a god given gift!";
			returnVal[3] = "1";
			returnVal[4] = "She smiles and you both head to a new joint for dinner";
			returnVal[5] = "Her smile disappears and she just leave you to your own";
			break;
			case 2:
			returnVal[0] = "I want you to meet my parents";
			returnVal[1] = "Didn’t I meet them last week?";
			returnVal[2] = "Sure ask them to drop by anytime would love to spend some time them!";
			returnVal[3] = "2";
			returnVal[4] = "She looks at you with a big smile and loving eyes, you both head to meet her parents for dinner";
			returnVal[5] = "Her smile fades and she looks at you with disappointment";
			break;
			case 3:
			returnVal[0] = "I want you to go shopping with me";
			returnVal[1] = "I am a little tired rain check?";
			returnVal[2] = "Sure I have also been wanting to ask you to go shopping with me?";
			returnVal[3] = "2";
			returnVal[4] = "She grabs your hand before you realise you are both at the mall";
			returnVal[5] = "She’s looks a tad disappointed but understands that maybe next time you will want to go with her.";
			break;
			case 4:
			returnVal[0] = "I want you to take me to the movies";
			returnVal[1] = "Sure want to watch the latest flick! I will handle the game tom not a big deal";
			returnVal[2] = "I have an important game coming up! Can’t do it tonight maybe another time";
			returnVal[3] = "1";
			returnVal[4] = "She hugs you and both of you head to the theatre to catch the latest flick";
			returnVal[5] = "She looks at you a bit disappointed but understands that you need you keep your in the game and fun can come later";
			break;
			case 5:
			returnVal[0] = "I want to you to take me on a long drive";
			returnVal[1] = "Let’s go for spin and make it count";
			returnVal[2] = "Sorry I need to be ready for the next game";
			returnVal[3] = "1";
			returnVal[4] = "You both take a long drive and hold hands making it a perfect night";
			returnVal[5] = "She’s a little irritated and slams the door while walking out";
			break;
			case 6:
			returnVal[0] = "I want you to help me move in with you";
			returnVal[1] = "Move in? Isn’t it a bit to early for that more over I need to keep travelling";
			returnVal[2] = "Sure sounds like fun!";
			returnVal[3] = "2";
			returnVal[4] = "She jumps into your arms and gives you a huge hug";
			returnVal[5] = "She’s irritated with you and walks away without turning back";
			break;
			case 7:
			returnVal[0] = "I want to go out to this exclusive night club with you";
			returnVal[1] = "Let’s party babyyyyyyy";
			returnVal[2] = "Not tonight , got to be ready for tommorows game";
			returnVal[3] = "1";
			returnVal[4] = "Both of you dance the night away with a lot of intimate moments";
			returnVal[5] = "She rolls her eyes over and goes to the other room to sleep";
			break;
			case 8:
			returnVal[0] = "I want to go to the concert with you";
			returnVal[1] = "Hell yeah! Let’s rock and roll baby";
			returnVal[2] = "What concert? Sorry would have loved to accompany you but I need to focus on my game tommorow";
			returnVal[3] = "1";
			returnVal[4] = "You both have the time of your lives but you feel exhausted at the end of it";
			returnVal[5] = "You head to bed early while your girlfriend and her friends go and have the time of their lives";
			break;
			case 9:
			returnVal[0] = "I want to watch a play with you";
			returnVal[1] = "I don’t mind shall we hit it?";
			returnVal[2] = "Come and watch me play tommorow it will be better than the one you want to go for!";
			returnVal[3] = "1";
			returnVal[4] = "You both get cozy with each other and watch the phantom of the opera and you are moved by the play, at the end of the night you feel exhausted";
			returnVal[5] = "Girl friend pushes you away and calls a mysterious Friend who comes to pick her up and watch the phantom of the opera with her";
			break;
			case 10:
			returnVal[0] = "Let’s go the ski resort this weekend";
			returnVal[1] = "Done! Can’t wait to race you down the hill !";
			returnVal[2] = "Hmmm, sorry not happening need to get my A game for the match";
			returnVal[3] = "1";
			returnVal[4] = "You trip and hurt your leg in the process ,";
			returnVal[5] = "Your girlfriend shrugs and goes to the resort with her friends while you are all alone";
			break;
			case 11:
			returnVal[0] = "Let’s go and get some drinks tonight";
			returnVal[1] = "You just stole the words from my mouth , come on";
			returnVal[2] = "Uhmmm need to be ready for the match , can we do it some other time";
			returnVal[3] = "1";
			returnVal[4] = "You both hit the bar near your place and have a great time, both of you stumble back and it looks like you are going to have a big hangover";
			returnVal[5] = "Her face becomes sad but she understands that the match is more important at the moment";
			break;
			case 12:
			returnVal[0] = "I want you to come out with my Friends tonight";
			returnVal[1] = "Hey I love hanging out with your friends let’s do it";
			returnVal[2] = "Sorry can you head on your own , I need to be ready for the big game";
			returnVal[3] = "1";
			returnVal[4] = "Her friends come over and you guys have a great time chatting the night away";
			returnVal[5] = "She looks a little sad but a friend calls her over so she leaves you to your own while she goes to her friends place and has a great time";
			break;
			case 13:
			returnVal[0] = "My friends organising an event and she asked me if you would be the guest of honour for the event";
			returnVal[1] = "Wow really? Sure I m, I like your friends";
			returnVal[2] = "Hmmm, pls ask her to talk to my agent !";
			returnVal[3] = "1";
			returnVal[4] = "She hugs you tightly and looks at you with loving eyes";
			returnVal[5] = "A huge frown appears on her face and she just walks away from you";
			break;
			case 14:
			returnVal[0] = "I want a romantic evening with you";
			returnVal[1] = "I was just going to ask you whether you were on for going to the most romantic restaurant in town?";
			returnVal[2] = "Awwww, why don’t we just have a glass of wine and order in some food?";
			returnVal[3] = "1";
			returnVal[4] = "Both of you have a great time, she holds hands with you and you both seem to be in a very happy place together";
			returnVal[5] = "She gets irritated with you and slams the room door on you leaving you to the couch for the night";
			break;
			case 15:
			returnVal[0] = "Let’s hit the latest restaurant and have some fun ?";
			returnVal[1] = "Get ready, I can’t wait to get that favourite dish of mine in my mouth!";
			returnVal[2] = "Oh! Really sorry babe but I can’t do it tonight , need to tuck in early";
			returnVal[3] = "1";
			returnVal[4] = "Both of you have some yummy curry but it doesn’t agree with your stomach";
			returnVal[5] = "She looks sad, her friends call her and she heads with them to the restaurant";
			break;
			case 16:
			returnVal[0] = "Would you like to do an activity with me?";
			returnVal[1] = "What do you have in mind? I m game";
			returnVal[2] = "Sorry can’t do tonight! Can we do it another time";
			returnVal[3] = "1";
			returnVal[4] = "Both of you decide to hit the spa together for a nice relaxed massage";
			returnVal[5] = "She’s irritated at you not wanting to spend time with her and walks away with a huff";
			break;
			case 17:
			returnVal[0] = "I have always wanted to go scuba diving, want to join me?";
			returnVal[1] = "Wow ! I m on baby let’s do it";
			returnVal[2] = "Scuba! I need to actually focus on my game";
			returnVal[3] = "1";
			returnVal[4] = "You both go down to the beach and have a great time diving, you realise it’s a very relaxing experience under the water";
			returnVal[5] = "Your girl friends shrugs and goes on her own leaving you to think if you have missed out on an unbelievable experience";
			break;
			case 18:
			returnVal[0] = "My mum wants to spend a few days in our house, will that be ok ?";
			returnVal[1] = "Sure she will make it easier to handle the house";
			returnVal[2] = "Didn’t she just spend time last week";
			returnVal[3] = "1";
			returnVal[4] = "Your girlfriend smiles and gives you a big hug, her mother comes over and you have a great week as you bond with her family";
			returnVal[5] = "The smile on her face disappears as makes plans to meet her at her place";
			break;
			case 19:
			returnVal[0] = "Hey my friends from work want to hang out with us tonight, you ok with it?";
			returnVal[1] = "Sounds fun so where do you want to go?";
			returnVal[2] = "I need to focus on my game can it wait?";
			returnVal[3] = "1";
			returnVal[4] = "Sure I have been in the house all day I have been wanting to step out";
			returnVal[5] = "She tells you she’s heading with them anyways and hoped that you would be making a little more effort with her friends";
			break;
			case 20:
			returnVal[0] = "Do you want to get some alone time in the new exclusive resort that just opened?";
			returnVal[1] = "You just took the words right out of my mind !";
			returnVal[2] = "I wish I could do it but can we try doing it next week";
			returnVal[3] = "1";
			returnVal[4] = "Both of you have a lovely weekend together and you make the little time that you guys get together count";
			returnVal[5] = "Your girl friend leaves a big sigh and looks dejected that you don’t want to spend more time with her";
			break;
		}
		return returnVal;
	}

	/// <summary>
	/// Works like the other decks with ten cards in "FansQuestIds". Every fans question treats
	/// answer "1" as good.
	/// </summary>
	public string[] getFansQuest(){
		int id = PlayerPrefs.GetInt("FansCurrentQuestId",0);
		string ids = PlayerPrefs.GetString("FansQuestIds");
		if(ids==""){
			int[] x = new int[10];
			int rand = 0;
			int temp = 0;
			for(int i=0;i<10;i++){
				x[i] = i;
			}
			for(int i=0;i<10;i++){
				rand = UnityEngine.Random.Range(0,9);
				temp = x[rand];
				x[rand] = x[i];
				x[i] = temp;
			}
			PlayerPrefs.SetString("FansQuestIds",IntArraytostring(x));
		}
		int q = stringToIntArray(PlayerPrefs.GetString("FansQuestIds"),",")[id];
		id++;
		if(id>=10){
			PlayerPrefs.SetString("FansQuestIds","");
			id=0;
		}
		// The cursor is saved before the range check. This changes nothing, since the check only
		// rewrites q.
		PlayerPrefs.SetInt("FansCurrentQuestId",id);
		// The 0 card is replaced with a random 1–9, the widest fallback of the getters.
		if(q<1 || q>10){
			q = UnityEngine.Random.Range(1,10);
		}
		switch(q){
			case 1: 
			returnVal[0] = "A fan stops her car as soon as she sees you in her rear view mirror, she looks like she wants you to take a selfie with her";
			returnVal[1] = "You oblige and sign it";
			returnVal[2] = "Don’t you see how dangerous it is to stop people on the road";
			returnVal[3] = "1";
			returnVal[4] = "She turns out to be a little crazy and you make a run for it at the first chance you get";
			returnVal[5] = "She looks all sad but she understands that what she did was very dangerous indeed";
			break;
			case 2:
			returnVal[0] = "A crowd gathers outside your house and they are demanding to see you otherwise they are threatening they will not leave";
			returnVal[1] = "You step outside to meet them";
			returnVal[2] = "Call the cops I want them out of here";
			returnVal[3] = "1";
			returnVal[4] = "A few turned out to be more than a few and the mob goes out of control due to their excitement in meeting you, you feel exhausted in the end";
			returnVal[5] = "It looks like your call was the right thing, as the few turned out to be a small mob who were really excited to meet you";
			break;
			case 3:
			returnVal[0] = "Mob gathers outside the practice area and they are looking eagerly to meet you";
			returnVal[1] = "You finish practice and head to meet them";
			returnVal[2] = "You ignore them and go towards the changing changing rooms";
			returnVal[3] = "1";
			returnVal[4] = "The fans love you more, they loved the fact that you made an effort even though you looked tired already";
			returnVal[5] = "They all look disappointed and many of them were children, it doesn’t go down well with the fans and the media";
			break;
			case 4:
			returnVal[0] = "A car is broken down on the road will you stop and help the owner";
			returnVal[1] = "You stop and offer help";
			returnVal[2] = "You keep driving";
			returnVal[3] = "1";
			returnVal[4] = "Turns out the she’s the anchor of a very popular talk show and the viewers are now even more in love with you than they were before";
			returnVal[5] = "The person whose car broke down turns out to be a very famous talk show host and she brings up the subject in her next show which brings down your popularity";
			break;
			case 5:
			returnVal[0] = "An old lady has been waiting outside your place for hours, she refuses to budge and says she will only speak to you";
			returnVal[1] = "Ok I will meet her";
			returnVal[2] = "Ignore her she will eventually leave";
			returnVal[3] = "1";
			returnVal[4] = "The old lady turns out to be a very influential media tycoon and her media group signs your praises, your popularity rises";
			returnVal[5] = "Turns out she was a media tycoon and her media group have made it their agenda do show you in bad light";
			break;
			case 6:
			returnVal[0] = "A few fans mob you when you are out for dinner , what do you do";
			returnVal[1] = "It’s the price of being a celebrity";
			returnVal[2] = "You ask the staff to help you and you walk inside";
			returnVal[3] = "1";
			returnVal[4] = "A lot of people keep clicking pictures but eventually they let you go and they are all extremely delighted but it drains all the energy out of you";
			returnVal[5] = "Staff are in no way equipped to handle the small crowd and they force themselves to your table, eventually they leave but only after a few hundred snaps";
			break;
			case 7:
			returnVal[0] = "Your fan club invites you to grace their anniversary meeting";
			returnVal[1] = "I agree , it’s my fan club after all";
			returnVal[2] = "I am busy, let’s do it next year";
			returnVal[3] = "1";
			returnVal[4] = "All your fans throng to the fan meeting and the press show you in good light , more people join your fan club";
			returnVal[5] = "Your fans approach another senior player who attends the meeting, at the end of the meeting your fans become his name , turns out your fan club becomes his fan club";
			break;
			case 8:
			// "#NK" is a placeholder that OnEnable replaces with the profile field once this text
			// is on screen.
			returnVal[0] = "Fans want to coin a #NK for you, which one would you like to choose";
			returnVal[1] = "The destroyer";
			returnVal[2] = "God of cricket";
			returnVal[3] = "1";
			returnVal[4] = "Destroyer has a nice ring to it and the people start chanting the name whenever you walk out to bat";
			returnVal[5] = "The press has a laugh and they remind you that only a very few arre even considered a god, you become the butt of a lot of jokes";
			break;
			case 9:
			returnVal[0] = "There is a huge mob to welcome the team at the hotel, what do you do?";
			returnVal[1] = "I will meet them and then head to my room";
			returnVal[2] = "I m exhausted and I m going straight to my room";
			returnVal[3] = "1";
			returnVal[4] = "The fans many of whom are children are delighted to see you, they appreciate that you took the time even though you were tired";
			returnVal[5] = "A lot of fans go home disappointed and this turns out to be a hate campaign instigated by one of your fans";
			break;
			case 10:
			returnVal[0] = "A bunch of drunk fans seems to be abusing you at a pub";
			returnVal[1] = "Ignore them continue chatting with your friends";
			returnVal[2] = "Hey you bunch of …?";
			returnVal[3] = "1";
			returnVal[4] = "The owner of the bar has them thrown out and the news spreads about how you handled yourself with responsibility , you gain a lot of fans";
			returnVal[5] = "Turns out to be bar brawl which is captured and posted on all social media websites, you loose a lot of fans and your are fined 10,000 $ for your behaviour";
			break;
		}
		return returnVal;
	}

	/// <summary>
	/// Works like the other decks with fifteen cards in "SponsersQuestIds". validateQuest grades
	/// these with +5 and −10 rather than ±20.
	/// </summary>
	public string[] getSponsersQuest(){
		int id = PlayerPrefs.GetInt("SponsersCurrentQuestId",0);
		string ids = PlayerPrefs.GetString("SponsersQuestIds");
		if(ids==""){
			int[] x = new int[15];
			int rand = 0;
			int temp = 0;
			for(int i=0;i<15;i++){
				x[i] = i;
			}
			for(int i=0;i<15;i++){
				rand = UnityEngine.Random.Range(0,14);
				temp = x[rand];
				x[rand] = x[i];
				x[i] = temp;
			}
			PlayerPrefs.SetString("SponsersQuestIds",IntArraytostring(x));
		}
		int q = stringToIntArray(PlayerPrefs.GetString("SponsersQuestIds"),",")[id];
		id++;
		if(id>=15){
			PlayerPrefs.SetString("SponsersQuestIds","");
			id=0;
		}
		PlayerPrefs.SetInt("SponsersCurrentQuestId",id);
		// Deck values are 0–14, so the 0 card becomes a random 5–14.
		if(q>15 || q<1){
			q = UnityEngine.Random.Range(5,15);
		}
		switch(q){
			case 1: 
			returnVal[0] = "We would like you to shoot an ad for a magazine";
			returnVal[1] = "Yes let’s do it";
			returnVal[2] = "Nope I am busy at the moment";
			returnVal[3] = "1";
			returnVal[4] = "Sponsors are happy and you gain a lot more fans as your popularity surges";
			returnVal[5] = "Sponsors are unhappy and it turns out the shoot was a hit with another cricketer, now his popularity surges instead of yours";
			break;
			case 2:
			returnVal[0] = "We would like you to meet some of our star clients over dinner?";
			returnVal[1] = "Sure let’s do that";
			returnVal[2] = "Clients I ain’t your employee I’m just the guy you pay for the posters";
			returnVal[3] = "1";
			returnVal[4] = "A few clients turn out to be a lot more than you expected, the sponsors are delighted and your popularity surges";
			returnVal[5] = "Your sponsors are unhappy although they seemed to have gotten over it quickly as they had another senior cricketer attend it in your place and their clients seemed thrilled after the party";
			break;
			case 3:
			returnVal[0] = "We would like you to be the face for the launch of our latest product?";
			returnVal[1] = "Will you be making a 100 ft poster of mine?";
			returnVal[2] = "Sorry I m actually focusing on my game at the moment don’t have time for this";
			returnVal[3] = "1";
			returnVal[4] = "Sponsors are thrilled and they actually erect an 100 ft poster of yourself that makes creates a surge in the no.of selfies and your popularity surges";
			returnVal[5] = "Sponsors are not to thrilled and they are forced to sign another senior cricketer who now takes the Limelight";
			break;
			case 4: 
			returnVal[0] = "We would like you to attend a press interaction for our latest product?";
			returnVal[1] = "Make sure only questions are asked around your brand cos I won’t answer any questions on cricket";
			returnVal[2] = "Not another press interaction , it gets really exhausting and the press keeps hounding me on things that have never happened!";
			returnVal[3] = "1";
			returnVal[4] = "Sponsors are happy and they make sure the press sticks to the script";
			returnVal[5] = "Sponsors are unhappy and their product doesn’t get the exposure they were expecting if you had been part of the press interaction";
			break;
			case 5:
			returnVal[0] = "We would like you to shoot a tv commercial for our latest product";
			returnVal[1] = "I will do it only if it’s a big director and a full professional team to assist as I don’t want the shoot to be delayed under any circumstance";
			returnVal[2] = "I don’t have the time for an ad at the moment maybe some other time when my schedule allows it";
			returnVal[3] = "1";
			returnVal[4] = "Sponsors sign a hot shot director and the entire team is professional and you also have a great time shooting , more over your face is all over prime time and your popularity only surges";
			returnVal[5] = "Sponsors are forced to sign another cricketer who is only to happy that his face is being beamed on prime time, your loss";
			break;
			case 6:
			returnVal[0] = "We would like you to join the board of directors for a closed door lunch?";
			returnVal[1] = "I will do it, would like to know what you big guys do behind closed doors";
			returnVal[2] = "Sorry maybe another time currently I m busy";
			returnVal[3] = "1";
			returnVal[4] = "The board is delighted to host you, and they go all out moreover you are now their go to celebrity for any kind of promotion";
			returnVal[5] = "The board is unhappy as they wanted to show their gratitude but now it looks like you might have to make sure you don’t slip as the board is no more going to give you a long rope";
			break;
			case 7:
			returnVal[0] = "We would like you to visit our factory to motivate our employees?";
			returnVal[1] = "Alright I m in, will be nice to see how the products are made with the company I m endorsing";
			returnVal[2] = "Nope it’s not possible at the current time, I m busy with practice";
			returnVal[3] = "1";
			returnVal[4] = "Sponsors are thrilled and you motivate all the employees who end up changing your name at the end of the speech, your popularity surges";
			returnVal[5] = "The sponsors are unhappy and the employees are heart broken , after all you were their idol and they were looking forward in this event. Your popularity comes down";
			break;
			case 8:
			returnVal[0] = "We would like you to inaugurate our latest plant?";
			returnVal[1] = "Sure let’s do it";
			returnVal[2] = "Sorry can’t do , busy with practice at the moment";
			returnVal[3] = "1";
			returnVal[4] = "Sponsors are extremely happy and a lot of attention is focused on you as you become very popular with other companies who are now looking to sign you up";
			returnVal[5] = "Sponsors are unhappy but they quickly find a replacement in the form of your colleague who is happy to inaugurate the plant instead of you";
			break;
			case 9:
			returnVal[0] = "We would like you to shoot a promotion for our latest product?";
			returnVal[1] = "I need to see the script and I want a good team to back me up at the shoot";
			returnVal[2] = "Maybe another time I m currently busy with my cricket";
			returnVal[3] = "1";
			returnVal[4] = "You have a look and you give the green signal, the promo turns out to be very popular and you become trending on social media and your sponsors are excited that their brand is now recognisable as well";
			returnVal[5] = "Sponsors are unhappy as the promo doesn’t have that X factor which could have been you and the promo fails miserably";
			break;
			case 10:
			returnVal[0] = "We would like you to have a fan interaction over cricbook?";
			returnVal[1] = "Love to, I want to answer my fans questions";
			returnVal[2] = "Cricbook are you for real? I want some privacy from my fans";
			returnVal[3] = "1";
			returnVal[4] = "The interactive session turns out to be a huge success although you are now exhausted from answering all types of questions including the weird ones";
			returnVal[5] = "Turns out that the fans have already forgotten about you as a hot shot new young star takes your place in the interactive session";
			break;
			case 11:
			returnVal[0] = "How would you like to be the face of our app?";
			returnVal[1] = "Sure but I have a few features that are not seen in any other apps";
			returnVal[2] = "Nope the more I apps I see I get more disillusioned by technology";
			returnVal[3] = "1";
			returnVal[4] = "You and the sponsors brain storm and a cool new app has been designed with you in mind, it’s a success and your popularity grows as well as the company’s brand appeal";
			returnVal[5] = "Sponsors are unhappy but they understand that you don’t want to build a new app just for the sake of it";
			break;
			case 12:
			returnVal[0] = "We would like you to be the guest in a popular tv show?";
			returnVal[1] = "Sure I m on, sounds like fun";
			returnVal[2] = "What if the talk tv host puts in a spot";
			returnVal[3] = "1";
			returnVal[4] = "Turns out that the host is delighted but they ask you to many personal questions and you storm off, however any type of coverage is good coverage right?";
			returnVal[5] = "Sponsors are unhappy that you dint want to take part and that post went to a competitor with another cricketer who steals the limelight";
			break;
			case 13:
			returnVal[0] = "We would like you to attend our party for the launch of our new product?";
			returnVal[1] = "Launch party , let’s make it rock";
			returnVal[2] = "Sorry I m busy with my cricket can’t deviate my focus";
			returnVal[3] = "1";
			returnVal[4] = "Your sponsors are delighted that you attend their launch party, but it seems like a dull one with only the employees and the company board";
			returnVal[5] = "Sponsors are slightly sad but they do understand that partying is not the reason they signed you and they don’t take your actions to heart";
			break;
			case 14:
			returnVal[0] = "Would you be willing to face the press today on a few questions on our latest product?";
			returnVal[1] = "Alright but I have no clue on what your new product does";
			returnVal[2] = "No way, I have absolutely nothing to do with this product";
			returnVal[3] = "1";
			returnVal[4] = "Sponsors try and explain it to you in 10 mins while it should have taken them 10 hours, in the end you talk utter nonsense in from the press and the sponsors are left red faced";
			returnVal[5] = "You were right and the sponsors paid the heavy price as it turns out their product was very inferior to their competitor and it’s not looking good for the future of your sponsors";
			break;
			case 15:
			returnVal[0] = "We need you to post a promotional message on a popular social media platform?";
			returnVal[1] = "Sure pass me the message word for word and I will post it";
			returnVal[2] = "No way, my fans are there for my inputs and ideas, i m not going to bombard them with a bunch of promotional messages";
			returnVal[3] = "1";
			returnVal[4] = "The message turns out to be viral and your sponsors are delighted";
			returnVal[5] = "Sponsors are angry and they get another big shot cricketer who posts their message that turns out to be viral";
			break;
		}
		return returnVal;
	}

	/// <summary>
	/// Uses a twenty-card deck in "PrTeamQuestIds" like the girlfriend deck, but with no range
	/// fallback. A drawn 0 matches no case, so returnVal keeps the texts of whichever quest filled
	/// it before.
	/// </summary>
	public string[] getPrTeamQuest(){
		int id = PlayerPrefs.GetInt("PrTeamCurrentQuestId",0);
		string ids = PlayerPrefs.GetString("PrTeamQuestIds");
		if(ids==""){
			int[] x = new int[20];
			int rand = 0;
			int temp = 0;
			for(int i=0;i<20;i++){
				x[i] = i;
			}
			for(int i=0;i<20;i++){
				rand = UnityEngine.Random.Range(0,19);
				temp = x[rand];
				x[rand] = x[i];
				x[i] = temp;
			}
			PlayerPrefs.SetString("PrTeamQuestIds",IntArraytostring(x));
		}
		int q = stringToIntArray(PlayerPrefs.GetString("PrTeamQuestIds"),",")[id];
		id++;
		if(id>=20){
			PlayerPrefs.SetString("PrTeamQuestIds","");
			id=0;
		}
		PlayerPrefs.SetInt("PrTeamCurrentQuestId",id);
		// In every case the reaction texts [4] and [5] repeat the wording of answers [1] and [2],
		// so the response echoes the chosen line.
		switch(q){
			case 1: 
			returnVal[0] = "A popular tv show has asked us if you can make a guest appearance";
			returnVal[1] = "Sure but make sure only certain type of questions can be asked";
			returnVal[2] = "No not interested more over that host is known to put you in a spot when";
			returnVal[3] = "1";
			returnVal[4] = "Sure but make sure only certain type of questions can be asked";
			returnVal[5] = "No not interested more over that host is known to put you in a spot when";
			break; 
			case 2:
			returnVal[0] = "A popular tv channel wants to do a documentary on your life?";
			returnVal[1] = "Sure , I m excited when do we start";
			returnVal[2] = "How much more will they be willing to pay for it";
			returnVal[3] = "1";
			returnVal[4] = "Sure , I m excited when do we start";
			returnVal[5] = "How much more will they be willing to pay for it";
			break;
			case 3:
			returnVal[0] = "A big publishing house would like to publish your autobiography with a ghost writer?";
			returnVal[1] = "My life is so exciting! Make sure the ghost writer is a go do one who can make my life more interesting than it seems";
			returnVal[2] = "I don’t want my story told yet, maybe some other time";
			returnVal[3] = "1";
			returnVal[4] = "My life is so exciting! Make sure the ghost writer is a go do one who can make my life more interesting than it seems";
			returnVal[5] = "I don’t want my story told yet, maybe some other time";
			break;
			case 4:
			returnVal[0] = "A big game development house wants you to be the face of their game?";
			returnVal[1] = "Sure but I want a sit down with the entire team before I give the green signal";
			returnVal[2] = "I m not interested in any games, the only game I m interested in is cricket";
			returnVal[3] = "1";
			returnVal[4] = "Sure but I want a sit down with the entire team before I give the green signal";
			returnVal[5] = "I m not interested in any games, the only game I m interested in is cricket";
			break;
			case 5:
			returnVal[0] = "A popular blogger wants to do a detailed blog on your life?";
			returnVal[1] = "Cool ask him to join me for week for him to understand how I live, without knowing my life he will not be able to give the readers the truth";
			returnVal[2] = "Hmmm, get me something bigger than a couch blogger";
			returnVal[3] = "1";
			returnVal[4] = "Cool ask him to join me for week for him to understand how I live, without knowing my life he will not be able to give the readers the truth";
			returnVal[5] = "Hmmm, get me something bigger than a couch blogger";
			break;
			case 6:
			returnVal[0] = "A big time movie production house wants to make a Bollywood film based on your life";
			returnVal[1] = "I want a sit down with the production house before I green light the project";
			returnVal[2] = "Bollywood? Come on I m all Hollywood baby";
			returnVal[3] = "1";
			returnVal[4] = "I want a sit down with the production house before I green light the project";
			returnVal[5] = "Bollywood? Come on I m all Hollywood baby";
			break;
			case 7:
			returnVal[0] = "One of the worlds largest movie production house wants to produce a Hollywood movie based on your story";
			returnVal[1] = "Great but I want a sit down with both the production team and the director before I give the green signal";
			returnVal[2] = "I m an athlete and I want the world to know that I m not interested in just getting my story told in some fake way";
			returnVal[3] = "1";
			returnVal[4] = "Great but I want a sit down with both the production team and the director before I give the green signal";
			returnVal[5] = "I m an athlete and I want the world to know that I m not interested in just getting my story told in some fake way";
			break;
			case 8:
			returnVal[0] = "The worlds most followed cricket website wants to do an one on one interview with you?";
			returnVal[1] = "Cool when do we start?";
			returnVal[2] = "Hmmm I m not interested in having my personal life being scrutinised";
			returnVal[3] = "1";
			returnVal[4] = "Cool when do we start?";
			returnVal[5] = "Hmmm I m not interested in having my personal life being scrutinised";
			break;
			case 9:
			returnVal[0] = "The worlds largest sports channel wants to do an exclusive with you?";
			returnVal[1] = "Cool but I want certain restrictions in place";
			returnVal[2] = "Nope I ain’t going to agree to all the questions more over it’s my private life we are talking about";
			returnVal[3] = "1";
			returnVal[4] = "Cool but I want certain restrictions in place";
			returnVal[5] = "Nope I ain’t going to agree to all the questions more over it’s my private life we are talking about";
			break;
			case 10:
			returnVal[0] = "Let’s do a live mybook video cast to increase your popularity?";
			returnVal[1] = "Great idea, let’s do it I want my fans to get to know the true me!";
			returnVal[2] = "Nope I can’t be answering all kinds of nosy questions aimed at my personal life !";
			returnVal[3] = "1";
			returnVal[4] = "Great idea, let’s do it I want my fans to get to know the true me!";
			returnVal[5] = "Nope I can’t be answering all kinds of nosy questions aimed at my personal life !";
			break;
			case 11:
			returnVal[0] = "Let’s put out a video to our social media fans to increase your awareness?";
			returnVal[1] = "Let’s do it and I have picked a great spot, I just want to show how cool I to my fans";
			returnVal[2] = "Nope are you mad! If I post a video all I will ever get in return is a bunch of trollers";
			returnVal[3] = "1";
			returnVal[4] = "Let’s do it and I have picked a great spot, I just want to show how cool I to my fans";
			returnVal[5] = "Nope are you mad! If I post a video all I will ever get in return is a bunch of trollers";
			break;
			case 12:
			returnVal[0] = "You need to attend the hottest red carpet event to increase your popularity";
			returnVal[1] = "Great idea! I have picked out the right suit for the occasion";
			returnVal[2] = "Don’t have time for all fake nonsense, I much rather chill and have a great time in my house";
			returnVal[3] = "1";
			returnVal[4] = "Great idea! I have picked out the right suit for the occasion";
			returnVal[5] = "Don’t have time for all fake nonsense, I much rather chill and have a great time in my house";
			break;
			case 13:
			returnVal[0] = "Let’s post a picture on pictogram and let’s increase your fans?";
			returnVal[1] = "Let’s do it, how’s this pout looking";
			returnVal[2] = "Don’t want an invasion of privacy";
			returnVal[3] = "1";
			returnVal[4] = "Let’s do it, how’s this pout looking";
			returnVal[5] = "Don’t want an invasion of privacy";
			break;
			case 14:
			returnVal[0] = "A close celebrity friend has just been exposed in a big scandal what would like to do with it?";
			returnVal[1] = "Come in support of him and squash all rumours ,";
			returnVal[2] = "Just stay away from the entire episode and keep mum the whole time";
			returnVal[3] = "1";
			returnVal[4] = "Come in support of him and squash all rumours ,";
			returnVal[5] = "Just stay away from the entire episode and keep mum the whole time";
			break;
			case 15:
			returnVal[0] = "Tsunami hits one of the coastal towns in your country, would you like to do something about it?";
			returnVal[1] = "Donate 10k dollars as a small token to ease the suffering";
			returnVal[2] = "Offer your condolences but don’t donate any money";
			returnVal[3] = "1";
			returnVal[4] = "Donate 10k dollars as a small token to ease the suffering";
			returnVal[5] = "Offer your condolences but don’t donate any money";
			break;
			case 16:
			returnVal[0] = "The leader of your country wants to have a one on one meeting, would you be willing to attend?";
			returnVal[1] = "It is an honour to be invited , I have been waiting to ask him a few questions";
			returnVal[2] = "Sorry I m just busy at the moment , don’t want to disturb a very busy man who needs to run a country";
			returnVal[3] = "1";
			returnVal[4] = "It is an honour to be invited , I have been waiting to ask him a few questions";
			returnVal[5] = "Sorry I m just busy at the moment , don’t want to disturb a very busy man who needs to run a country";
			break;
			case 17:
			returnVal[0] = "An ex cricket legend with a popular show wants to have you over for an exclusive interview?";
			returnVal[1] = "It’s an honour to be invited by the legend , I will make sure the people watching will have great entertainment";
			returnVal[2] = "Sorry I need to focus on my cricket at the moment can’t be wasting time in a studio when I could be practising";
			returnVal[3] = "1";
			returnVal[4] = "It’s an honour to be invited by the legend , I will make sure the people watching will have great entertainment";
			returnVal[5] = "Sorry I need to focus on my cricket at the moment can’t be wasting time in a studio when I could be practising";
			break;
			case 18:
			returnVal[0] = "A massive earthquake strikes and causes unimaginable destruction in your country, would you like to take part in the support ?";
			returnVal[1] = "You make a donation of 10k dollars to ease the pain of the victims";
			returnVal[2] = "You send your condolences and forget about it";
			returnVal[3] = "1";
			returnVal[4] = "You make a donation of 10k dollars to ease the pain of the victims";
			returnVal[5] = "You send your condolences and forget about it";
			break;
			case 19:
			returnVal[0] = "A huge mob gathers outside the cricket board on their latest scandal ! What would you like to do?";
			returnVal[1] = "Support the board and say the press is making it a lot bigger than what it seems";
			returnVal[2] = "Support the press and say the board should be more responsible for their actions and they should come out in the open on the entire scandal";
			returnVal[3] = "1";
			returnVal[4] = "Support the board and say the press is making it a lot bigger than what it seems";
			returnVal[5] = "Support the press and say the board should be more responsible for their actions and they should come out in the open on the entire scandal";
			break;
			case 20:
			returnVal[0] = "The press has snooped around and found out a close family member has ties to a shady person! What do you do";
			returnVal[1] = "Say that your family member is innocent and he didn’t know of the activities of the concerned person";
			returnVal[2] = "Keep quiet and keep your distance from the family member";
			returnVal[3] = "1";
			returnVal[4] = "Say that your family member is innocent and he didn’t know of the activities of the concerned person";
			returnVal[5] = "Keep quiet and keep your distance from the family member";
			break;
		}
		return returnVal;
	}

	/// <summary>
	/// Serves the offer questions in a fixed rising order, not from a shuffled deck. Each case also
	/// stores the offer's salary multiple and its score condition in PlayerPrefs for use outside
	/// this panel.
	/// </summary>
	public string[] getCreepyPersonQuest(){
		// The cursor defaults to 1, so the first offer is the 3× one.
		int id = PlayerPrefs.GetInt("CreepyPersonCurrentQuestId",1);
		// Steps through 1–5 and then starts over: a stored 4 serves the 20× offer and saves 5,
		// then 5 serves 30× and saves 1. Any stored value of 5 or more is treated as 5.
		if(id>=5){
			PlayerPrefs.SetInt("CreepyPersonCurrentQuestId",1);
			id=5;
		}else{
			PlayerPrefs.SetInt("CreepyPersonCurrentQuestId",id+1);
		}
		switch(id){
			case 1: 
			returnVal[0] = "Creepy person offers you (3 times match salaries) for you to score below 20 the next game";
			returnVal[1] = "Accept";
			returnVal[2] = "Report";
			returnVal[3] = "1";
			returnVal[4] = "You get paid for the action";
			returnVal[5] = "You report the incident to the authorities and they are looking out for the person";
			// Every offer stores a condition of 20, matching the "score below 20" text. Only the
			// salary multiple grows: 3, 5, 10, 20, 30.
			PlayerPrefs.SetInt("creepyPersonSalary",3);
			PlayerPrefs.SetInt("creepyPersonCondition",20);
			break;
			case 2:
			returnVal[0] = "Creepy person offers you (5 times match salaries) for you to score below 20 the next game";
			returnVal[1] = "Accept";
			returnVal[2] = "Report";
			returnVal[3] = "1";
			returnVal[4] = "You get paid for the action";
			returnVal[5] = "You report the incident to the authorities and they are looking out for the person";
			PlayerPrefs.SetInt("creepyPersonSalary",5);
			PlayerPrefs.SetInt("creepyPersonCondition",20);
			break;
			case 3:
			returnVal[0] = "Creepy person offers you (10 times match salaries) for you to score below 20 the next game";
			returnVal[1] = "Accept";
			returnVal[2] = "Report";
			returnVal[3] = "1";
			returnVal[4] = "You get paid for the action";
			returnVal[5] = "You report the incident to the authorities and they are looking out for the person";
			PlayerPrefs.SetInt("creepyPersonSalary",10);
			PlayerPrefs.SetInt("creepyPersonCondition",20);
			break;
			case 4:
			returnVal[0] = "Creepy person offers you (20 times match salaries) for you to score below 20 the next game";
			returnVal[1] = "Accept";
			returnVal[2] = "Report";
			returnVal[3] = "1";
			returnVal[4] = "You get paid for the action";
			returnVal[5] = "You report the incident to the authorities and they are looking out for the person";
			PlayerPrefs.SetInt("creepyPersonSalary",20);
			PlayerPrefs.SetInt("creepyPersonCondition",20);
			break;
			case 5:
			returnVal[0] = "Creepy person offers you (30 times match salaries) for you to score below 20 the next game";
			returnVal[1] = "Accept";
			returnVal[2] = "Report";
			returnVal[3] = "1";
			returnVal[4] = "You get paid for the action";
			returnVal[5] = "You report the incident to the authorities and they are looking out for the person";
			PlayerPrefs.SetInt("creepyPersonSalary",30);
			PlayerPrefs.SetInt("creepyPersonCondition",20);
			break;
			// Reached only for a stored cursor of 0 or less, and it repeats the first offer.
			default:
			returnVal[0] = "Creepy person offers you (3 times match salaries) for you to score below 20 the next game";
			returnVal[1] = "Accept";
			returnVal[2] = "Report";
			returnVal[3] = "1";
			returnVal[4] = "You get paid for the action";
			returnVal[5] = "You report the incident to the authorities and they are looking out for the person";
			PlayerPrefs.SetInt("creepyPersonSalary",3);
			PlayerPrefs.SetInt("creepyPersonCondition",20);
			break;
		}
		
		return returnVal;
	}

	/// <summary>
	/// Works like the other decks with eighteen cards in "TeammatesQuestIds". OnEnable reaches it
	/// through slot 4, including when slot 3 is skipped for lack of sponsors.
	/// </summary>
	public string[] getTeammatesQuest(){
		int id = PlayerPrefs.GetInt("TeammatesCurrentQuestId",0);
		string ids = PlayerPrefs.GetString("TeammatesQuestIds");
		if(ids==""){
			int[] x = new int[18];
			int rand = 0;
			int temp = 0;
			for(int i=0;i<18;i++){
				x[i] = i;
			}
			// The shuffle partner comes from the integer Range(0,17), an index from 0 to 16.
			for(int i=0;i<18;i++){
				rand = UnityEngine.Random.Range(0,17);
				temp = x[rand];
				x[rand] = x[i];
				x[i] = temp;
			}
			PlayerPrefs.SetString("TeammatesQuestIds",IntArraytostring(x));
		}
		int q = stringToIntArray(PlayerPrefs.GetString("TeammatesQuestIds"),",")[id];
		id++;
		if(id>=18){
			PlayerPrefs.SetString("TeammatesQuestIds","");
			id=0;
		}
		// Deck values are 0–17, so the 0 card becomes a random 4–14.
		if(q>18 || q<1){
			q = UnityEngine.Random.Range(4,15);
		}
		PlayerPrefs.SetInt("TeammatesCurrentQuestId",id);
		switch(q){
			// Every teammate question uses answer "1" as the good answer and shares the same two
			// reaction lines.
			case 1: 
			returnVal[0] = "Hey #NK do you want to go to bowling with us?";
			returnVal[1] = "Yeh let’s do it";
			returnVal[2] = "Sorry mate maybe next time";
			returnVal[3] = "1";
			returnVal[4] = "Standing among your team mates improve";
			returnVal[5] = "Your relationship with your mates comes down a bit";
			break;
			case 2:
			returnVal[0] = "Hey #NK do you want to join some of us for the new action blockbuster just out?";
			returnVal[1] = "I m on I have been waiting to watch that flick";
			returnVal[2] = "Sorry maybe the next time";
			returnVal[3] = "1";
			returnVal[4] = "Standing among your team mates improve";
			returnVal[5] = "Your relationship with your mates comes down a bit";
			break;
			case 3:
			returnVal[0] = "Hey #NK some of us are planning to hit the club tonight you want to join?";
			returnVal[1] = "I m in , I have been waiting to hit the nightclub and loosen up a bit";
			returnVal[2] = "Sorry I need my good nights sleep";
			returnVal[3] = "1";
			returnVal[4] = "Standing among your team mates improve";
			returnVal[5] = "Your relationship with your mates comes down a bit";
			break;
			case 4:
			returnVal[0] = "Hey #NK you want to hit the beach with us, we are going down there for a sundowner!";
			returnVal[1] = "Come on boys let’s partyyyyyyyyyyyyy!";
			returnVal[2] = "Rain check guys I need my rest";
			returnVal[3] = "1";
			returnVal[4] = "Standing among your team mates improve";
			returnVal[5] = "Your relationship with your mates comes down a bit";
			break;
			case 5:
			returnVal[0] = "#NK want to head to our local pub and have a good time?";
			returnVal[1] = "Yeh I m on for a few, let’s hit it";
			returnVal[2] = "Sorry I need to head back home as I m already exhausted from practice";
			returnVal[3] = "1";
			returnVal[4] = "Standing among your team mates improve";
			returnVal[5] = "Your relationship with your mates comes down a bit";
			break;
			case 6:
			returnVal[0] = "#NK want to hit my party tonight with some of the guys?";
			returnVal[1] = "What the hell let’s do it, I m on will see you at your place";
			returnVal[2] = "Tonight ? It’s going to be very difficult as I m really not in the mood mate !";
			returnVal[3] = "1";
			returnVal[4] = "Standing among your team mates improve";
			returnVal[5] = "Your relationship with your mates comes down a bit";
			break;
			case 7:
			returnVal[0] = "Hey #NK want to head to the casino with a few of our mates tonight?";
			returnVal[1] = "Come on let’s go and make some money at the tables !";
			returnVal[2] = "Nah I have never been lucky at the tables so I m out";
			returnVal[3] = "1";
			returnVal[4] = "Standing among your team mates improve";
			returnVal[5] = "Your relationship with your mates comes down a bit";
			break;
			case 8:
			returnVal[0] = "Hey #NK wanna hit an underground pub with us, it’s kind of scary and cool?";
			returnVal[1] = "Let’s do it, we live only once right?, what’s the worst that can happen?";
			returnVal[2] = "Nah it’s not my scene, moreover you guys shouldn’t be going to such places as well";
			returnVal[3] = "1";
			returnVal[4] = "Standing among your team mates improve";
			returnVal[5] = "Your relationship with your mates comes down a bit";
			break;
			case 9:
			returnVal[0] = "#NK we are gonna go for a mates girlfriends party, wanna join us?";
			returnVal[1] = "Sure I m in , and it’s also a great place to meet new people";
			returnVal[2] = "Sounds tempting but don’t we have a game tommorow !";
			returnVal[3] = "1";
			returnVal[4] = "Standing among your team mates improve";
			returnVal[5] = "Your relationship with your mates comes down a bit";
			break;
			case 10:
			returnVal[0] = "Hey #NK want to join the boys for a game of golf and a few after that?";
			returnVal[1] = "Sounds fun let’s do it";
			returnVal[2] = "Nope l need to plan for the game ahead";
			returnVal[3] = "1";
			returnVal[4] = "Standing among your team mates improve";
			returnVal[5] = "Your relationship with your mates comes down a bit";
			break;
			case 11:
			returnVal[0] = "Hey #NK a friend of ours has just opened a new restaurant want to join us?";
			returnVal[1] = "Can’t wait to taste the curry let’s go";
			returnVal[2] = "I m not sure if it’s going to agree it’s my stomach , no thanks";
			returnVal[3] = "1";
			returnVal[4] = "Standing among your team mates improve";
			returnVal[5] = "Your relationship with your mates comes down a bit";
			break;
			case 12:
			returnVal[0] = "Hey #NK all of us are heading to a game of pool want to join?";
			returnVal[1] = "I want to shoot a few balls, Come on let’s go ahead";
			returnVal[2] = "I need to focus on the game sorry boys!";
			returnVal[3] = "1";
			returnVal[4] = "Standing among your team mates improve";
			returnVal[5] = "Your relationship with your mates comes down a bit";
			break;
			case 13:
			returnVal[0] = "Hey #NK we all going to hit the arcade want to join?";
			returnVal[1] = "Come on I can’t wait to teach you guys a lesson !";
			returnVal[2] = "Arcade !!! Are you like 10 mate, grow up !";
			returnVal[3] = "1";
			returnVal[4] = "Standing among your team mates improve";
			returnVal[5] = "Your relationship with your mates comes down a bit";
			break;
			case 14:
			returnVal[0] = "Hey #NK we all planning to have a drag race want to participate?";
			returnVal[1] = "The only thing you are going to be seeing is the dust from my tyres";
			returnVal[2] = "Drag race? Are you guys out of your minds, we have an important game tom";
			returnVal[3] = "1";
			returnVal[4] = "Standing among your team mates improve";
			returnVal[5] = "Your relationship with your mates comes down a bit";
			break;
			case 15:
			returnVal[0] = "Hey #NK we all hitting our friend who is a big rock star want to hang out with us in his studio?";
			returnVal[1] = "Sounds great love his music let’s jam it’s him";
			returnVal[2] = "Rock star ? Don’t they have crazy lifestyles";
			returnVal[3] = "1";
			returnVal[4] = "Standing among your team mates improve";
			returnVal[5] = "Your relationship with your mates comes down a bit";
			break;
			case 16:
			returnVal[0] = "Hey nick name how about we all just chill at your new place?";
			returnVal[1] = "Sure come on, I will order some food and we can chill playing the console or watch a movie";
			returnVal[2] = "Sorry mate can we do it another time!";
			returnVal[3] = "1";
			returnVal[4] = "Standing among your team mates improve";
			returnVal[5] = "Your relationship with your mates comes down a bit";
			break;
			case 17:
			returnVal[0] = "Hey #NK we all hitting the hot spot in town, wanna join us ?";
			returnVal[1] = "Sure why not ! I have heard some, great stuff about this place";
			returnVal[2] = "Sorry mate can we do it another time?";
			returnVal[3] = "1";
			returnVal[4] = "Standing among your team mates improve";
			returnVal[5] = "Your relationship with your mates comes down a bit";
			break;
			case 18:
			returnVal[0] = "Hey #NK some of us head to sky diving this weekend wanna join?";
			returnVal[1] = "I have always wanted to try it! What the hell let’s go for it !";
			returnVal[2] = "Skydiving ! You guys are out of your minds we have a match tom!";
			returnVal[3] = "1";
			returnVal[4] = "Standing among your team mates improve";
			returnVal[5] = "Your relationship with your mates comes down a bit";
			break;
		}
		return returnVal;
	}

}
