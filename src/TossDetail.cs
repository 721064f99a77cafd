/*
 * Runs the pre-match toss screen and prepares the scorecard for the innings the player starts in.
 * Start either skips the toss for the "procricket" and "dailyChallenge" modes or opens the
 * heads/tails selection. In the skip modes, Manager.simulateScores fabricates the part of the
 * match already played and an alert is shown. On the interactive path, SelectToss_wait or tossChk
 * takes the call and tossCheckingStart decides the winner; batBowlSelection then shows the
 * bat/bowl buttons or lets selectToss pick, and startMatch records who bats first before starting
 * the first innings or simulationToss. The private flags isMyBatSelect and isMySelection carry the
 * toss outcome between these steps, and alerts freeze play through Time.timeScale until msgskip or
 * hideAlortMenu restores it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Cinemachine;
using UnityEngine.UI;
using Firebase.Analytics;

public class TossDetail : MonoBehaviour {
    
    /// <summary>
    /// Root of the toss UI; it is hidden when the first innings starts or when the alert is
    /// dismissed in hideAlortMenu.
    /// </summary>
    public GameObject tossPannel;
    public GameManager Manager;
    /// <summary>
    /// Cleared in Start and not written anywhere else in this class.
    /// </summary>
    public Text RightText;
    public Text LeftText;
    /// <summary>
    /// Main status line: it says whose turn it is to call or choose and then gives the final toss
    /// result; its text is saved into toosInfo and, on the simulated path, copied into
    /// alortSkipTxt.
    /// </summary>
    public Text TopText;
    

    /// <summary>
    /// These four buttons are also clicked from code through onClick.Invoke, so whatever listeners
    /// they carry run for automatic picks as well as for player taps.
    /// </summary>
    public GameObject head;
    public GameObject tail;
    public GameObject bat;
    public GameObject bowl;
    public GameObject ingameUI;
    /// <summary>
    /// Holds a TossTimer and an Animator whose isShow bool is set opposite to infoPannel's whenever
    /// the player must pick.
    /// </summary>
    public GameObject selectionPannel;
    public GameObject infoPannel;
    /// <summary>
    /// Active whenever the local player must not tap the selection buttons, such as while waiting
    /// for the captain or the opponent.
    /// </summary>
    public GameObject clickBlocker;

    /// <summary>
    /// cap1 wears the player's team textures and cap2 the opponent's; both are set in Start.
    /// </summary>
    public GameObject cap1;
    public GameObject cap2;



    /// <summary>
    /// True when this player makes the bat/bowl choice; it is set in SelectToss_wait and
    /// tossCheckingStart for a home-play captain and never set back to false in this class.
    /// </summary>
    private bool isMySelection;
    /// <summary>
    /// True once the player's team has won the toss in tossCheckingStart; false means the opponent
    /// won and makes the bat/bowl choice.
    /// </summary>
    private bool isMyBatSelect;
    /// <summary>
    /// Temporary label for the pick being made (Heads, Tails, Bat or Bowl); each toss step resets
    /// it to "Toss".
    /// </summary>
    public Text currentSelection;

    /// <summary>
    /// Alert shown when the toss is skipped or simulated; alortSkipTxt holds the toss-result
    /// sentence that is also saved into toosInfo.
    /// </summary>
    public GameObject alortSkiptoss;
    public Text alortSkipTxt;

    /// <summary>
    /// msgskip shows one of these two summaries, chosen by ScoreCard.currentInn.
    /// </summary>
    public GameObject inn1Summary;
    public GameObject inn2Summary;


    /// <summary>
    /// Displays goalMsg, the target text for the match, which is also stored on MatchDetail.
    /// </summary>
    public Text dialog;

    public GameObject tossAlert;

    public GameObject krish_Goal;

    public GameObject continueBtn;

    /// <summary>
    /// Set when the toss is skipped in Start or simulated in simulationToss; together with a false
    /// isTargetshow it makes msgskip go straight into play.
    /// </summary>
    private bool isSkipToss = false;
    private bool isResume = false;
    /// <summary>
    /// When true, msgskip first shows the innings summary and a continue button instead of hiding
    /// the alert.
    /// </summary>
    private bool isTargetshow = false;
    /// <summary>
    /// Read from Manager in Start; some methods use this field and others use
    /// Manager.MatchDetail_val directly.
    /// </summary>
    private MatchDetail MatchDetail_val;

    /// <summary>
    /// Resets the scorecard and dresses both avatars, then branches on lastClicked: "procricket"
    /// and "dailyChallenge" skip the toss and preset the scorecard, and any other value opens the
    /// heads/tails selection.
    /// </summary>
    void Start () {
        isTargetshow = false;
        string goalMsg = "Score maximum runs to get to the top";
        LeftText.text = string.Empty;
        RightText.text = string.Empty;
        Manager.ScoreCard.resetAll();

        MatchDetail_val = Manager.MatchDetail_val;
        // Cleared here so that only the branches below that set it mark this match as a goal
        // match.
        Manager.MatchDetail_val.isgoalMatch = false;

        cap1.GetComponent<AvatarInfo>().changeJersy(MatchDetail_val.getMyTexture());
        // Props textures are optional; changePropsTexture is called only when a non-null texture
        // is returned.
        if (MatchDetail_val.getMyTexture_props() != null)
        {
            cap1.GetComponent<AvatarInfo>().changePropsTexture(MatchDetail_val.getMyTexture_props());
        }


        cap2.GetComponent<AvatarInfo>().changeJersy(MatchDetail_val.getOppTexture());
        if (MatchDetail_val.getOppTexture_props() != null)
        {
            cap2.GetComponent<AvatarInfo>().changePropsTexture(MatchDetail_val.getOppTexture_props());
        }

        cap1.GetComponent<AvatarInfo>().setMeAsFielder(true,false);
        cap2.GetComponent<AvatarInfo>().setMeAsFielder(true,false);
        Manager.isGoalPlay();
        // The player's team bowls first. The opponent's innings is simulated to one run below
        // target_pro over ball_pro balls, so the player starts needing exactly target_pro.
        // Example: target_pro 120 and ball_pro 60 give oppTotal 119 from 60 balls.
        if (MatchDetail_val.lastClicked == "procricket")
        {
            goalMsg = "Score " + PlayerPrefs.GetInt("target_pro") + " Runs to win the challenge";
            Manager.MatchDetail_val.isgoalMatch = true;
            alortSkipTxt.text = Manager.MatchDetail_val.getMyteamName() + " Won the Toss and Elected to Bowl First";
            Manager.MatchDetail_val.myInnings = 2;
            Manager.ScoreCard.myInn = 2;
            // The scorecard is set to innings 1 while myInn says the player bats second; the
            // opponent's figures are filled in by simulation just below.
            Manager.ScoreCard.setCurrentInnings(1,Manager);
            // Unity's integer Random.Range excludes its upper bound, so the opponent is given 1 or
            // 2 wickets.
            int wkt = UnityEngine.Random.Range(1, 3);
            // The result's first two elements are int arrays, which become the team's Score and
            // BallCount tables through the casts below.
            var simResults = Manager.simulateScores(PlayerPrefs.GetInt("target_pro") - 1, PlayerPrefs.GetInt("ball_pro"), wkt, 1);
            Manager.ScoreCard.oppTotal = PlayerPrefs.GetInt("target_pro") - 1;
            Manager.ScoreCard.oppWkt = wkt;
            Manager.ScoreCard.opptotalBall = PlayerPrefs.GetInt("ball_pro");
            Manager.ScoreCard.Score_oppteam = (int[])simResults[0];
            Manager.ScoreCard.BallCount_oppteam = (int[])simResults[1];

            // The player's innings starts from 0 for 0 with batsman 1 on strike and batsman2Id one
            // below it, which is 0.
            MatchDetail_val.myBat_id = 1;
            Manager.ScoreCard.myTotal = 0;
            Manager.ScoreCard.myWkt = 0;
            Manager.ScoreCard.mytotalBall = 0;
            // Fresh zeroed tables of 12 entries replace any tables left from a previous match.
            Manager.ScoreCard.Score_myteam = new int[12];
            Manager.ScoreCard.BallCount_myteam = new int[12];
            Manager.ScoreCard.strikerId = MatchDetail_val.myBat_id;
            Manager.ScoreCard.batsman1Id = MatchDetail_val.myBat_id;
            Manager.ScoreCard.batsman2Id = MatchDetail_val.myBat_id - 1;
            // Shows the skip alert, cuts the toss cutscene and turns on the animation camera;
            // pausegame then freezes play half a second later until msgskip resumes it.
            alortSkiptoss.SetActive(true);
            Manager.PlayerInfoShow.GetComponent<playerInfoCutscene>().cutToss();
            Manager.changeJersy();
            isSkipToss = true;
           
            Manager.animCam.SetActive(true);
            tossAlert.SetActive(true);
            StartCoroutine(pausegame());
            // toosInfo and goalMsg are stored on MatchDetail so they outlive this screen.
            Manager.MatchDetail_val.toosInfo = alortSkipTxt.text.ToString();
            dialog.text = goalMsg;
            Manager.MatchDetail_val.goalMsg = goalMsg;
        }

        
       else if (MatchDetail_val.lastClicked == "dailyChallenge")
        {
            // Without a target, the challenge is a fresh batting innings from 0 for 0, and goalMsg
            // adds the overs left and the wickets in hand to the challenge text. Only this branch
            // activates tossAlert.
            if (!MatchDetail_val.challenge_istarget)
            {
                goalMsg = Manager.MatchDetail_val.chalangeDetail + ". Overs Left: " + Manager.MatchDetail_val.getMaxOver() + "  Wickets in hand: " + Manager.MatchDetail_val.dailychallenge.maxwicket;
                tossAlert.SetActive(true);
                Manager.MatchDetail_val.isgoalMatch = true;
                alortSkipTxt.text = Manager.MatchDetail_val.getMyteamName() + " Won the Toss and Elected to Bat First";
                Manager.MatchDetail_val.myInnings = 1;
                Manager.ScoreCard.myInn = 1;
                MatchDetail_val.myBat_id = 1;
                Manager.ScoreCard.myTotal = 0;
                Manager.ScoreCard.myWkt = 0;
                Manager.ScoreCard.mytotalBall = 0;
                Manager.ScoreCard.Score_myteam = new int[12];
                Manager.ScoreCard.BallCount_myteam = new int[12];
                Manager.ScoreCard.strikerId = MatchDetail_val.myBat_id;
                Manager.ScoreCard.batsman1Id = MatchDetail_val.myBat_id;
                Manager.ScoreCard.batsman2Id = MatchDetail_val.myBat_id - 1;
                Manager.ScoreCard.setCurrentInnings(1,Manager);
            }
            else
            {
                // With a target, the player resumes a partly played match described by
                // challenge_entrydetail: [0] equal to 1 means batting first, [1] is overs (times 6
                // into mytotalBall), [2] is runs and [3] is wickets lost.
                isTargetshow = true;
                if (MatchDetail_val.challenge_entrydetail[0] == 1)
                {
                    alortSkipTxt.text = Manager.MatchDetail_val.getMyteamName() + " Won the Toss and Elected to Bat First";
                    Manager.MatchDetail_val.myInnings = 1;
                    Manager.ScoreCard.myInn = 1;
                    Manager.ScoreCard.setCurrentInnings(1, Manager);
                    var simResults = Manager.simulateScores(MatchDetail_val.challenge_entrydetail[2], MatchDetail_val.challenge_entrydetail[1]*6, MatchDetail_val.challenge_entrydetail[3], 1);
                    Manager.ScoreCard.myTotal = MatchDetail_val.challenge_entrydetail[2];
                    Manager.ScoreCard.myWkt = MatchDetail_val.challenge_entrydetail[3];
                    Manager.ScoreCard.mytotalBall = MatchDetail_val.challenge_entrydetail[1]*6;
                    Manager.ScoreCard.Score_myteam = (int[])simResults[0];
                    Manager.ScoreCard.BallCount_myteam = (int[])simResults[1];
                    // The next batsman is one past the wickets lost. With 3 wickets down, myBat_id
                    // is 4 and batsman2Id is 3, and hideAlortMenu then plays the single-batsman
                    // entry because myBat_id is above 1.
                    MatchDetail_val.myBat_id = Manager.ScoreCard.myWkt + 1;
                    Manager.ScoreCard.strikerId = MatchDetail_val.myBat_id;
                    Manager.ScoreCard.batsman1Id = MatchDetail_val.myBat_id;
                    Manager.ScoreCard.batsman2Id = MatchDetail_val.myBat_id - 1;
                goalMsg = Manager.MatchDetail_val.chalangeDetail;
                }
                else
                {
                    // The player's team bowled first. The opponent's innings is simulated to
                    // challengeTargetRun - 1 over the full getMaxOver()*6 balls with 7 or 8
                    // wickets. The player's partial chase is then simulated from
                    // challenge_entrydetail in the same way as the bat-first case.
                    alortSkipTxt.text = Manager.MatchDetail_val.getMyteamName() + " Won the Toss and Elected to Bowl First";
                    Manager.MatchDetail_val.myInnings = 2;
                    Manager.ScoreCard.myInn = 2;
                    Manager.ScoreCard.setCurrentInnings(1,Manager);
                    int oppwkt = UnityEngine.Random.Range(7,9);
                    int oppmaxovers = MatchDetail_val.getMaxOver();
                    int runtoChase = MatchDetail_val.challengeTargetRun;
                    var simResults = Manager.simulateScores(runtoChase - 1, oppmaxovers * 6 , oppwkt, 1);
                    Manager.ScoreCard.oppTotal = runtoChase - 1;
                    Manager.ScoreCard.oppWkt = oppwkt;
                    Manager.ScoreCard.opptotalBall = oppmaxovers * 6;
                    Manager.ScoreCard.Score_oppteam = (int[])simResults[0];
                    Manager.ScoreCard.BallCount_oppteam = (int[])simResults[1];

                    simResults = Manager.simulateScores(MatchDetail_val.challenge_entrydetail[2], MatchDetail_val.challenge_entrydetail[1] * 6, MatchDetail_val.challenge_entrydetail[3], 1);
                    Manager.ScoreCard.myTotal = MatchDetail_val.challenge_entrydetail[2];
                    Manager.ScoreCard.myWkt = MatchDetail_val.challenge_entrydetail[3];
                    Manager.ScoreCard.mytotalBall = MatchDetail_val.challenge_entrydetail[1] * 6;
                    Manager.ScoreCard.Score_myteam = (int[])simResults[0];
                    Manager.ScoreCard.BallCount_myteam = (int[])simResults[1];
                    MatchDetail_val.myBat_id = Manager.ScoreCard.myWkt + 1;
                    Manager.ScoreCard.strikerId = MatchDetail_val.myBat_id;
                    Manager.ScoreCard.batsman1Id = MatchDetail_val.myBat_id;
                    Manager.ScoreCard.batsman2Id = MatchDetail_val.myBat_id - 1;
                    // currentInn moves to 2 after the setCurrentInnings(1) call above, so play
                    // resumes in the chase and msgskip shows inn2Summary.
                    Manager.ScoreCard.currentInn = 2;
                    goalMsg = Manager.MatchDetail_val.chalangeDetail;
                }

            }
            // Steps shared by every daily-challenge case: show the alert, cut the toss cutscene,
            // swap the camera and pause.
            alortSkiptoss.SetActive(true);
            Manager.PlayerInfoShow.GetComponent<playerInfoCutscene>().cutToss();
            Manager.changeJersy();
            isSkipToss = true;
            Manager.animCam.SetActive(true);
            StartCoroutine(pausegame());
            Manager.MatchDetail_val.toosInfo = alortSkipTxt.text.ToString();
            dialog.text = goalMsg;
            Manager.MatchDetail_val.goalMsg = goalMsg;
           
        } 
        else
        {
             
            // Any other mode plays the toss interactively.
            selectYourToss();
        }

    }
        
    /// <summary>
    /// WaitForSeconds runs on scaled time, so the 0.5 s delay passes before timeScale is set to 0.
    /// While it is 0, the other scaled-time waits in this class stall until msgskip or
    /// hideAlortMenu sets it back to 1.
    /// </summary>
    IEnumerator pausegame()
    {
       
        yield return new WaitForSeconds(0.5f);
        Time.timeScale = 0;
    
    }


    /// <summary>
    /// Opens the selection panel with its timer running; only the captain can tap it, and everyone
    /// else sees the click blocker.
    /// </summary>
    public void selectYourToss()
    {
        TopText.text = "waiting for Captain";
        infoPannel.SetActive(true);
        selectionPannel.SetActive(true);
        infoPannel.GetComponent<Animator>().SetBool("isShow", false);
        selectionPannel.GetComponent<Animator>().SetBool("isShow", true);
        selectionPannel.GetComponent<TossTimer>().startTimer(true);
        if (Manager.MatchDetail_val.isCap)
        {
            clickBlocker.SetActive(false);

        }
        else
        {
            clickBlocker.SetActive(true);
        }
    }

    /// <summary>
    /// Away play or a non-captain gets an automatic call through auto_tossWindow. A home-play
    /// captain gets the heads and tails buttons with the timer restarted.
    /// </summary>
    public void SelectToss_wait()
    {
        if (!Manager.MatchDetail_val.ishomePlay)
        {

            clickBlocker.SetActive(true);
            TopText.text = "Please wait till Opponent select the Toss";
            StartCoroutine(auto_tossWindow());
        }
        else if (!Manager.MatchDetail_val.isCap)
        {
            clickBlocker.SetActive(true);
            TopText.text = "Please wait till your captain select the Toss";
            StartCoroutine(auto_tossWindow());
        }
        else
        {
            isMySelection = true;
            infoPannel.GetComponent<Animator>().SetBool("isShow", false);
            selectionPannel.GetComponent<Animator>().SetBool("isShow", true);
            head.SetActive(true);
            tail.SetActive(true);
            clickBlocker.SetActive(false);
            // The countdown is reset to 11 before the timer starts again.
            selectionPannel.GetComponent<TossTimer>().setCurrentTime(11);
            selectionPannel.GetComponent<TossTimer>().startTimer(true);
        }
    }

    /// <summary>
    /// After 2 s it clicks heads or tails on someone else's behalf. Random.Range(0, 10) &gt; 5
    /// holds for 6 to 9, so heads is called 4 times in 10 and tails 6 times in 10.
    /// </summary>
    IEnumerator auto_tossWindow()
    {
        clickBlocker.SetActive(true);
        infoPannel.GetComponent<Animator>().SetBool("isShow", true);
        yield return new WaitForSeconds(2f);
        if (Random.Range(0, 10) > 5)
        {
            head.GetComponent<Button>().onClick.Invoke();
            currentSelection.text = "Heads";
        }
        else
        {
            tail.GetComponent<Button>().onClick.Invoke();
            currentSelection.text = "Tails";
        }

        // Outside home play the call is credited to the player's team; in home play it is credited
        // to the opponent.
        if (!Manager.MatchDetail_val.ishomePlay)
        {
            TopText.text = Manager.MatchDetail_val.getMyteamName() + " Called " + currentSelection.text;
        }
        else
        {
            TopText.text = Manager.MatchDetail_val.getOppTeamName() + " Called  " + currentSelection.text;
        }
        currentSelection.text = "Toss";
    }

    /// <summary>
    /// Records the local player's call (1 for heads, any other value for tails), swaps the two
    /// panels and logs the call under the ToosDecisions analytics event.
    /// </summary>
    public void tossChk(int val)
    {
        infoPannel.GetComponent<Animator>().SetBool("isShow", true);
        selectionPannel.GetComponent<Animator>().SetBool("isShow", false);
        if (val == 1)
        {
            TopText.text = " You Called Heads";
            FirebaseAnalytics.LogEvent("ToosDecisions", "toss", "Heads");
        }
        else
        {
            TopText.text = " You Called Tails";
            FirebaseAnalytics.LogEvent("ToosDecisions", "toss", "Tails") ;
        }
        currentSelection.text = "Toss";
    }

    /// <summary>
    /// Decides the toss independently of the call: the same &gt; 5 test gives the player's team a
    /// 40% chance to win. After a win, the buttons stay open only for the choosing captain; after a
    /// loss the blocker is shown. The bat/bowl step follows 2 s later.
    /// </summary>
    public void tossCheckingStart()
    {
        if (Random.Range(0, 10) > 5)
        {
            TopText.text = "You Won the Toss Select Bat or Bowl";
            clickBlocker.SetActive(false);

            // Only a home-play captain chooses. The flag is never lowered, so a true value set
            // earlier in SelectToss_wait also counts.
            if (Manager.MatchDetail_val.isCap)
            {
                if (Manager.MatchDetail_val.ishomePlay)
                {
                    isMySelection = true;
                }
                
            }
            if (!isMySelection)
            {
                clickBlocker.SetActive(true);
                TopText.text = Manager.MatchDetail_val.getMyteamName() + " Won the Toss, wait till your captain selects Bat or Bowl";
            }
            isMyBatSelect = true;

        }
        else
        {
            clickBlocker.SetActive(true);
           
            TopText.text = Manager.MatchDetail_val.getOppTeamName() + " Won the Toss,  wait till Opponent selects Bat or Bowl";
        }
        // The 2 s wait lets the result text be read before the bat/bowl step runs.
        StartCoroutine(delayedBatBowlSelect());
    }

    IEnumerator delayedBatBowlSelect()
    {
        yield return new WaitForSeconds (2f);
        batBowlSelection();
    }

    

    /// <summary>
    /// The bat and bowl buttons appear only when the player's team won and this player chooses;
    /// every other case hands the pick to selectToss. The timer is restarted at 11 and given
    /// selection 1.
    /// </summary>
    public void batBowlSelection()
    {

        if (!isMyBatSelect || !isMySelection)
        {
            infoPannel.GetComponent<Animator>().SetBool("isShow", true);
            selectToss();
        }
        else
        {

            infoPannel.GetComponent<Animator>().SetBool("isShow", false);
            selectionPannel.GetComponent<Animator>().SetBool("isShow", true);
            head.SetActive(false);
            tail.SetActive(false);
            bat.SetActive(true);
            bowl.SetActive(true);
            selectionPannel.GetComponent<TossTimer>().setCurrentTime(11);
            selectionPannel.GetComponent<TossTimer>().startTimer(true);
            selectionPannel.GetComponent<TossTimer>().setCurrentSelection(1);
        }
    }

    /// <summary>
    /// Makes the bat/bowl pick by clicking a button for whoever is not the local chooser. Outside
    /// all-play, the "selection" tour and goal matches force the pick so that the intended team
    /// bats first. Otherwise the pick is random, with bat chosen 4 times in 10.
    /// </summary>
    public void selectToss()
    {
        // In all-play mode the pick is random whenever the player cannot choose, except in the
        // tutorial, whose steps are batting steps: its team bats first. If both flags are true,
        // nothing is invoked.
        if (MatchDetail_val.isAllPlay)
        {
            // The opponent is picking here, so picking bowl is what lets the tutorial team bat;
            // this is why the tutorial test is negated here but not in the branch below.
            if (!isMyBatSelect)
            {
                if (!MatchDetail_val.isTutorialPlay && Random.Range(0, 10) > 5)
                {
                    bat.GetComponent<Button>().onClick.Invoke();
                    currentSelection.text = "Bat";
                }
                else
                {
                    bowl.GetComponent<Button>().onClick.Invoke();
                    currentSelection.text = "Bowl";

                }
               
            }
            else if (!isMySelection )
            {
            
                 if (MatchDetail_val.isTutorialPlay || Random.Range(0, 10) > 5)
                {
                    bat.GetComponent<Button>().onClick.Invoke();
                    currentSelection.text = "Bat";
                }
                else
                {
                    bowl.GetComponent<Button>().onClick.Invoke();
                    currentSelection.text = "Bowl";

                }
            }
        }
        else if (MatchDetail_val.getCurrentTour()[1] == "selection")
        {
            // Selection tour: the player's team bats first in both cases, either by picking bat
            // after winning or by the opponent picking bowl after losing.
            if (isMyBatSelect)
            {
                bat.GetComponent<Button>().onClick.Invoke();
                currentSelection.text = "Bat";
            }
            else
            {
                bowl.GetComponent<Button>().onClick.Invoke();
                currentSelection.text = "Bowl";
            }
        }
        else if (Manager.isGoalShown)
        {
            // A non-zero innings goal from _goalObj means the player's team bats first and zero
            // means it bowls first. startMatch and simulationToss repeat the same test so the text
            // and the scorecard agree with this pick.
            if (MatchDetail_val._goalObj.getmyInnGoal(MatchDetail_val.getCurrentTour()[1], MatchDetail_val.myCurrentMatch) != 0)
            {
                if (isMyBatSelect)
                {
                    bat.GetComponent<Button>().onClick.Invoke();
                    currentSelection.text = "Bat";
                }
                else
                {
                    bowl.GetComponent<Button>().onClick.Invoke();
                    currentSelection.text = "Bowl";
                }
            }
            else
            {
                if (!isMyBatSelect)
                {
                    bat.GetComponent<Button>().onClick.Invoke();
                    currentSelection.text = "Bat";
                }
                else
                {
                    bowl.GetComponent<Button>().onClick.Invoke();
                    currentSelection.text = "Bowl";
                }
            }
            
        }
        else if (!isMyBatSelect)
        {
            if (Random.Range(0, 10) > 5)
            {
                bat.GetComponent<Button>().onClick.Invoke();
                currentSelection.text = "Bat";
            }
            else
            {
                bowl.GetComponent<Button>().onClick.Invoke();
                currentSelection.text = "Bowl";
                    
            }
        }
        else if (!isMySelection)
        {
            if (Random.Range(0, 10) > 5)
            {
                
                bat.GetComponent<Button>().onClick.Invoke();
                currentSelection.text = "Bat";
            }
            else
            {
                bowl.GetComponent<Button>().onClick.Invoke();
                currentSelection.text = "Bowl";

            }

        }
    }

    /// <summary>
    /// val is the bat/bowl pick, with 1 meaning bat, and it is logged to analytics first. If the
    /// player's team chose, val becomes myInnings unchanged. If the opponent chose, the player gets
    /// the other innings: an opponent picking bat (1) gives myInnings 2.
    /// </summary>
    public void startMatch(int val)
    {
        FirebaseAnalytics.LogEvent("PlayerDecisions", "batOrBowl", val);
        infoPannel.GetComponent<Animator>().SetBool("isShow", true);
        selectionPannel.GetComponent<Animator>().SetBool("isShow", false);
        // Default text; every branch below replaces it.
        TopText.text = Manager.MatchDetail_val.getMyteamName() + " Won the Toss and Elected to Bowl First";
        int firstInnings = val;
        if (isMyBatSelect)
        {
            if (val == 1)
            {
                TopText.text = Manager.MatchDetail_val.getMyteamName() + " Won the Toss and Elected to Bat First";
                
            }
            else
            {
                TopText.text = Manager.MatchDetail_val.getMyteamName() + " Won the Toss and Elected to Bowl First";
                
            }
            // val is stored unchanged, so a pick of 2 puts the player in the second innings.
            Manager.MatchDetail_val.myInnings = firstInnings;
            Manager.ScoreCard.myInn = firstInnings;
        }
        else
        {
            if (val == 1)
            {
                TopText.text = Manager.MatchDetail_val.getOppTeamName() + " Won the Toss and Elected to Bat First";
                Manager.MatchDetail_val.myInnings = 2;
                Manager.ScoreCard.myInn = 2;
            }
            else
            {
                TopText.text = Manager.MatchDetail_val.getOppTeamName() + " Won the Toss and Elected to Bowl First";
                Manager.MatchDetail_val.myInnings = 1;
                Manager.ScoreCard.myInn = 1;
            }
        }
        // toosInfo is saved from the text as chosen. The selection and goal paths below may
        // rewrite TopText, and simulationToss then saves it again.
        Manager.MatchDetail_val.toosInfo = TopText.text.ToString();
        currentSelection.text = "Toss";
        
        if (Manager.MatchDetail_val.isAllPlay)
        {
           
            StartCoroutine(startFirstInn());
        }
        else if (Manager.MatchDetail_val.getCurrentTour()[1] == "selection")
        {
            
            // Selection tour: the text is rewritten so that the player's team bats first, matching
            // what selectToss forces.
            if (isMyBatSelect)
            {
                TopText.text = Manager.MatchDetail_val.getMyteamName() + " Won the Toss and Elected to Bat First";
            }
            else
            {
                TopText.text = Manager.MatchDetail_val.getOppTeamName() + " Won the Toss and Elected to Bowl First";
            }
            StartCoroutine(simulationToss());
        }
        else if (Manager.isGoalShown)
        {
            //goal play toss winner

            if (MatchDetail_val._goalObj.getmyInnGoal(MatchDetail_val.getCurrentTour()[1], MatchDetail_val.myCurrentMatch) != 0)
            {
               
                // Non-zero innings goal: the text says the player's team bats first whichever team
                // won, regardless of val.
                if (isMyBatSelect)
                {
                    TopText.text = Manager.MatchDetail_val.getMyteamName() + " Won the Toss and Elected to Bat First";
                }
                else
                {
                    TopText.text = Manager.MatchDetail_val.getOppTeamName() + " Won the Toss and Elected to Bowl First";
                }


            }
            else {
                
                // Zero innings goal: the text says the player's team bowls first.
                if (isMyBatSelect)
                {
                    TopText.text = Manager.MatchDetail_val.getMyteamName() + " Won the Toss and Elected to Bowl First";
                }
                else
                {
                    TopText.text = Manager.MatchDetail_val.getOppTeamName() + " Won the Toss and Elected to Bat First";
                }


            }

            StartCoroutine(simulationToss());


        }
        else
        {
            // Ordinary matches go straight to the first innings.
            StartCoroutine(startFirstInn());
        }
    }

    /// <summary>
    /// After 3 s it hides the toss panel, sets up innings 1 and plays the team-entry cutscene for
    /// country, ipl and bbl searches and for all-play; every other search gets the two-batsman
    /// entry.
    /// </summary>
    IEnumerator startFirstInn()
    {
        yield return new WaitForSeconds(3);
        tossPannel.SetActive(false);
        // The scorecard is given its manager before setCurrentInnings, which receives the manager
        // as well.
        Manager.ScoreCard.manager = Manager;
        Manager.ScoreCard.setCurrentInnings(1, Manager);
        Manager.changeJersy();
        Manager.writeNames();
        Manager.PlayerInfoShow.SetActive(true);
        if (Manager.MatchDetail_val.search_id == "country" || Manager.MatchDetail_val.search_id == "ipl" || Manager.MatchDetail_val.search_id == "bbl" ||Manager.MatchDetail_val.isAllPlay)
        {
            Manager.PlayerInfoShow.GetComponent<playerInfoCutscene>().teamEntryStart();
        }
        else
        {
            Manager.PlayerInfoShow.GetComponent<playerInfoCutscene>().twobatsmanEntryStart();
        }
    }

    /// <summary>
    /// Hides the alert through hideAlortMenu after 3 s of scaled time, so it waits while the game
    /// is paused.
    /// </summary>
    IEnumerator hidetossScreen()
    {
        yield return new WaitForSeconds(3);
        hideAlortMenu();
    }

    /// <summary>
    /// Resumes time first, because the earlier pause set timeScale to 0. A skipped toss with no
    /// target goes straight into play. Otherwise the summary for currentInn and the continue button
    /// are shown, and play pauses again half a second later.
    /// </summary>
    public void msgskip()
    {
        Time.timeScale = 1;
        if (isSkipToss && !isTargetshow)
        {
            hideAlortMenu();

        }
        else
        {
            
            if (Manager.ScoreCard.currentInn == 1)
            {
                inn1Summary.SetActive(true);
            }
            else
            {
                inn2Summary.SetActive(true);
            }
            krish_Goal.SetActive(false);
            continueBtn.SetActive(true);
            StartCoroutine(pausegame());
        }
    }

    IEnumerator tossSimulate()
    {
        yield return new WaitForSeconds(2);
    }

    /// <summary>
    /// Ends the alert: it restores time, hides the camera, panels and replay, and starts the entry
    /// cutscene. A myBat_id above 1, which is set from wickets already lost, brings in one batsman;
    /// otherwise two batsmen walk in.
    /// </summary>
    public void hideAlortMenu()
    {
        Time.timeScale = 1;
        isResume = true;
        Manager.animCam.SetActive(false);
        tossPannel.SetActive(false);
        alortSkiptoss.SetActive(false);
        Manager.hideReplay();
        if (Manager.MatchDetail_val.myBat_id > 1)
        {
            Manager.PlayerInfoShow.GetComponent<playerInfoCutscene>().onebatsmanEntryStart();
        }
        else
        {
            Manager.PlayerInfoShow.GetComponent<playerInfoCutscene>().twobatsmanEntryStart();
        }
    }

    /// <summary>
    /// Reached from startMatch for the selection tour and goal matches. After 3 s it copies the
    /// final toss text into the alert, hides the selection UI, then presets the scorecard for the
    /// match type and pauses on the alert.
    /// </summary>
    IEnumerator simulationToss()
    {
        yield return new WaitForSeconds(3);

        string goalMsg = string.Empty;
        alortSkipTxt.text = TopText.text;
        selectionPannel.SetActive(false);
        infoPannel.SetActive(false);
        //simulate and  startgame
        if (MatchDetail_val.getCurrentTour()[1] == "selection")
        {
            // Selection tour: a fresh first innings for the player with a 50-run goal. The striker
            // is batsman2Id, which is 0 here, whereas the other paths put myBat_id on strike.
            goalMsg = "Score 50 runs to Impress Div3 clubs";
            Manager.MatchDetail_val.isgoalMatch = true;
            Manager.MatchDetail_val.myInnings = 1;
            Manager.ScoreCard.myInn = 1;
            MatchDetail_val.myBat_id = 1;
            Manager.ScoreCard.myTotal = 0;
            Manager.ScoreCard.myWkt = 0;
            Manager.ScoreCard.mytotalBall = 0;
            Manager.ScoreCard.Score_myteam = new int[12];
            Manager.ScoreCard.BallCount_myteam = new int[12];
            Manager.ScoreCard.batsman1Id = MatchDetail_val.myBat_id;
            Manager.ScoreCard.batsman2Id = MatchDetail_val.myBat_id - 1;
            Manager.ScoreCard.strikerId = Manager.ScoreCard.batsman2Id;
            Manager.ScoreCard.setCurrentInnings(1,Manager);
            alortSkiptoss.SetActive(true);
            Manager.PlayerInfoShow.GetComponent<playerInfoCutscene>().cutToss();

            Manager.changeJersy();
            tossAlert.SetActive(true);
            isSkipToss = true;
            Manager.animCam.SetActive(true);
            Manager.MatchDetail_val.toosInfo = alortSkipTxt.text.ToString();
            StartCoroutine(pausegame());
        }
        else if (Manager.isGoalShown)
        {
            isSkipToss = true;
            // Goal match: _goalObj supplies the entry state for the current tour and match, with
            // runs from getWalkinGoal, balls from getOverEnter times 6 and wickets from
            // getWicketLoss.
            if (MatchDetail_val._goalObj.getmyInnGoal(MatchDetail_val.getCurrentTour()[1], MatchDetail_val.myCurrentMatch) != 0)
            {
                Manager.MatchDetail_val.myInnings = 1;
                Manager.ScoreCard.myInn = 1;
                Manager.ScoreCard.setCurrentInnings(1, Manager);
                var simResults = Manager.simulateScores(MatchDetail_val._goalObj.getWalkinGoal(MatchDetail_val.getCurrentTour()[1], MatchDetail_val.myCurrentMatch), MatchDetail_val._goalObj.getOverEnter(MatchDetail_val.getCurrentTour()[1], MatchDetail_val.myCurrentMatch) * 6, MatchDetail_val._goalObj.getWicketLoss(MatchDetail_val.getCurrentTour()[1], MatchDetail_val.myCurrentMatch) - 1, 1);

                Manager.ScoreCard.myTotal = MatchDetail_val._goalObj.getWalkinGoal(MatchDetail_val.getCurrentTour()[1], MatchDetail_val.myCurrentMatch);
                Manager.ScoreCard.myWkt = MatchDetail_val._goalObj.getWicketLoss(MatchDetail_val.getCurrentTour()[1], MatchDetail_val.myCurrentMatch);
                Manager.ScoreCard.mytotalBall = MatchDetail_val._goalObj.getOverEnter(MatchDetail_val.getCurrentTour()[1], MatchDetail_val.myCurrentMatch) * 6;
                Manager.ScoreCard.Score_myteam = (int[])simResults[0];
                Manager.ScoreCard.BallCount_myteam = (int[])simResults[1];
                Manager.ScoreCard.strikerId = MatchDetail_val.myBat_id;
                Manager.ScoreCard.batsman1Id = MatchDetail_val.myBat_id;
                Manager.ScoreCard.batsman2Id = MatchDetail_val.myBat_id - 1;

                goalMsg = MatchDetail_val._goalObj.getGoalMsg(MatchDetail_val.getCurrentTour()[1], MatchDetail_val.myCurrentMatch);
            }
            else
            {
                // Zero goal: the player chases. The opponent's innings is simulated over a fixed
                // 120 balls to getTeamGoal - 1 runs with 7 or 8 wickets; a team goal of 160 leaves
                // 159 to beat. The player's partial innings follows, and currentInn becomes 2.
                Manager.MatchDetail_val.myInnings = 2;
                Manager.ScoreCard.myInn = 2;
                Manager.ScoreCard.setCurrentInnings(1, Manager);
                int oppwkt = UnityEngine.Random.Range(7, 9);
               var simResults = Manager.simulateScores(MatchDetail_val._goalObj.getTeamGoal(MatchDetail_val.getCurrentTour()[1], MatchDetail_val.myCurrentMatch) - 1, 120, oppwkt, 1);
                Manager.ScoreCard.oppTotal = MatchDetail_val._goalObj.getTeamGoal(MatchDetail_val.getCurrentTour()[1], MatchDetail_val.myCurrentMatch) - 1;
                Manager.ScoreCard.oppWkt = oppwkt;
                Manager.ScoreCard.opptotalBall = 120;
                Manager.ScoreCard.Score_oppteam = (int[])simResults[0];
                Manager.ScoreCard.BallCount_oppteam = (int[])simResults[1];

                 simResults = Manager.simulateScores(MatchDetail_val._goalObj.getWalkinGoal(MatchDetail_val.getCurrentTour()[1], MatchDetail_val.myCurrentMatch), MatchDetail_val._goalObj.getOverEnter(MatchDetail_val.getCurrentTour()[1], MatchDetail_val.myCurrentMatch) * 6, MatchDetail_val._goalObj.getWicketLoss(MatchDetail_val.getCurrentTour()[1], MatchDetail_val.myCurrentMatch) - 1, 1);

                Manager.ScoreCard.myTotal = MatchDetail_val._goalObj.getWalkinGoal(MatchDetail_val.getCurrentTour()[1], MatchDetail_val.myCurrentMatch);
                Manager.ScoreCard.myWkt = MatchDetail_val._goalObj.getWicketLoss(MatchDetail_val.getCurrentTour()[1], MatchDetail_val.myCurrentMatch);
                Manager.ScoreCard.mytotalBall = MatchDetail_val._goalObj.getOverEnter(MatchDetail_val.getCurrentTour()[1], MatchDetail_val.myCurrentMatch) * 6;
                Manager.ScoreCard.Score_myteam = (int[])simResults[0];
                Manager.ScoreCard.BallCount_myteam = (int[])simResults[1];
                Manager.ScoreCard.strikerId = MatchDetail_val.myBat_id;
                Manager.ScoreCard.batsman1Id = MatchDetail_val.myBat_id;
                Manager.ScoreCard.batsman2Id = MatchDetail_val.myBat_id - 1;
                Manager.ScoreCard.currentInn = 2;
                goalMsg = MatchDetail_val._goalObj.getGoalMsg(MatchDetail_val.getCurrentTour()[1], MatchDetail_val.myCurrentMatch);
            }
            Manager.MatchDetail_val.toosInfo = alortSkipTxt.text.ToString();
            
            // isTargetshow makes msgskip show the innings summary before play, and the
            // notification fields put the batting message in Manager's notification box.
            isTargetshow = true;
            Manager.isNotiAvailable = true;
            Manager.notificationBox.text = Manager.myBatNotification;
            Manager.isBatNotiShown = true;
            alortSkiptoss.SetActive(true);
            Manager.PlayerInfoShow.GetComponent<playerInfoCutscene>().cutToss();
            Manager.changeJersy();
            Manager.animCam.SetActive(true);
            StartCoroutine(pausegame());
        }
        else
        {
            // Any other case shows the alert with the continue button and without tossAlert or a
            // goal.
            Manager.MatchDetail_val.toosInfo = alortSkipTxt.text.ToString();
           
            alortSkiptoss.SetActive(true);
            Manager.PlayerInfoShow.GetComponent<playerInfoCutscene>().cutToss();
            krish_Goal.SetActive(false);
            tossAlert.SetActive(false);
            continueBtn.SetActive(true);
            Manager.changeJersy();
            Manager.animCam.SetActive(true);
            StartCoroutine(pausegame());
        }
        // goalMsg is empty unless one of the branches above set it.
        dialog.text = goalMsg;
        Manager.MatchDetail_val.goalMsg = goalMsg;
    }

}
