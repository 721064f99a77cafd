/*
 * Runs the social-media style posts a cricket game shows before and after a match in the div3 and
 * div2 tours. Fixed tables of post texts hold tokens such as #PN, #PTN, #OTN, #CMS, #PTRank, #DIV3
 * and #NS. showMessage either types one start post or builds a queue of end posts, choosing each
 * by match number, win count, rank and goal state, and fills the tokens from the MatchDetail
 * object. showNextMsg then steps through the queue with panel animations and a typewriter
 * coroutine. When the queue runs out, or the tour is neither div3 nor div2, it moves on to the
 * stats panel or the main menu.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class gameMessages : MonoBehaviour
{
    /// <summary>
    /// Outer container; showNextMsg_anim turns it on for each post and showstats_anim turns it off
    /// when posts end.
    /// </summary>
    public GameObject msg_parent;
    /// <summary>
    /// Inner message panel; hidden at Start and between posts, and shown only when there is a post
    /// to display.
    /// </summary>
    public GameObject msg_child;
    /// <summary>
    /// Sprites are picked by the queue position msg_id, so at least as many sprites as the longest
    /// queue (three, in match 10) must be assigned.
    /// </summary>
    public Sprite[] icon_messager;
    public Image image_messager;
    public Text messageBox;
    /// <summary>
    /// Mode flags read by showMessage: isStart is checked first, so the end branch runs only while
    /// isStart is false and isEnd is true.
    /// </summary>
    public bool isEnd;
    public MatchDetail _detailObj;
    public ScoreCardManager score;
    public goals goal_obj;
    public bool isStart = true;
    /// <summary>
    /// Cursor into msg; reset to 0 when an end queue is built and advanced by delyNextMsg.
    /// </summary>
    int msg_id = 0;
    public Animator msgAnimator;
    public GameObject stats;
    /// <summary>
    /// Streak of consecutive wins loaded from PlayerPrefs at each end-of-match build; used to
    /// choose some match 5 posts.
    /// </summary>
    int myConWincount;
    int oppConWincount;
    /// <summary>
    /// True once typing has finished or been cut short; setting it while startTyping runs makes the
    /// loop stop at its next character.
    /// </summary>
    bool isEndTyperating = false;
    /// <summary>
    /// One entry per match, indexed by matchId - 1, so matchId must be 1 to 10. An entry of "none"
    /// means no start post is typed for that match.
    /// </summary>
    string[] startMsg_krish_div3 =
        {
        "Very exciting times ahead  #PN , wish you the very best for your first professional game in Cricket Career, go out there and prove me right"

        ,"none","none","none","none","none","none","none","none","none"
    };

    /// <summary>
    /// Posts for a match where the team goal was missed. The row is chosen by the match number in
    /// showMessage, and several match cases reuse row 3 or row 4 entries. Tokens stay raw here and
    /// are replaced only when a post is displayed.
    /// </summary>
    string[][] endMsg_div3_fail =
        {
new[]{"I thought you were going to get there but its ok, its only the first game try and win a few matches in the upcoming games" }
,
new[]{"Really thought  #PN  would live up to his Hype! Unfortunately we have lost bragging rights over #OTN" }
,
new[]{"That was our game. How did we loose it !  I need some responsible cricket from the new boys especially  ##PN  if he wants to be a main part of our Starting XI" }
,
new[]{"Really thought our boys were going to do it again!  #PN  should have done it for us and keep our win record safe. No worries hope to win the next one #Go#PTN "
,"That was our game for the taking!  #PN  should have finished it for us. Hope #PTN wins the next one now! #PN shouldhavefinished # Go #PTN "
,"That was our game for the taking!  #PN  should have finished it for us. Hope #PTN wins the next one now! #PN shouldhavefinished # Go #PTN "
,"BOOOOOOOOOOOOOOOOOO! #PTN  are useless and it looks like  #PN  fits right in #drop #PN  #useless#PTN " }
,
//midseason fluctuation
new[]{" #PN  is consistently making a name for himself.  #PTN  is now on top all thanks to his efforts this season #yourock  #PN  #PTN @thetop ##DIV3"
,"The  #PTN  are currently at position #PTRank during the mid season. Lets see whether they can get to the top from here #Go#PTN  ##DIV3"
,"Last couple of games has been very good for  #PTN , they are currently at position #PTRank, hope they can make it to the finals from here #Go#PTN  ##DIV3"
,"The last 3 games have been terrible, we need to really buck up if he are to make it to the finals at the end of the season. #poorform#PTN  ##DIV3"
,"The season just got even worse ! Horrible team as usual losing all the games #Yousuck#PTN  #Throw#PNout"
,"The  #PTN  are currently at position #PTRank during the mid season #Go#PTN  ##DIV3"}
,
new[]{
"The  #PTN  are currently at position #PTRank during the mid season. Lets see whether they can remain at the top #Go#PTN  ##DIV3 "
,"The  #PTN  are currently at position #PTRank during the mid season. Lets see whether they can get to the top from here #Go#PTN  ##DIV3"}
     ,
new[]{
"The  #PTN  are currently at position #PTRank during the mid season. Lets see whether they can remain at the top #Go#PTN  ##DIV3 "
,"The  #PTN  are currently at position #PTRank during the mid season. Lets see whether they can get to the top from here #Go#PTN  ##DIV3"}
     ,
new[]{
"We are at the top and it feels great when you are here #Thankyoufans ##PN#DIV3Legend #Readyforthe#DIV3title"
,"we are ranked #PTRank and just one more game to go, Hope the boys are up for the challenge and its time to prepare for the next game #Go#PTN  ##DIV3"
,"Its been that type of the year, We truly need a miracle to help us qualify for the finals, one more to go ##DIV3"
,"Our players are pathetic, we are just not good enough to compete at this level and that says a lot. #forgetableseason #worst#PTNever ##DIV3"}
     ,

     //qualified
     new[]{
     "Yayyyyyyyyyyyyy! We have qualified for the finals and its all thanks to #PN and his efforts this season, finals here we come #Final2#DIV3 ##PN #Go#PTN"
     ,"Yayyyyyyyyyyyyy! We have qualified for the finals and its all thanks to #PN and his efforts this season, finals here we come #Final2#DIV3 ##PN #Go#PTN "
     ,"Yayyyyyyyyyyyyy! We have qualified for the finals and its all thanks to #PN and his efforts this season, finals here we come #Final2#DIV3 ##PN #Go#PTN "
     ,"Yayyyyyyyyyyyyy! We have qualified for the finals and its all thanks to #PN and his efforts this season, finals here we come #Final2#DIV3 ##PN #Go#PTN "
     ,"Yayyyyyyyyyyyyy! We have qualified for the finals and its all thanks to #PN and his efforts this season, finals here we come #Final2#DIV3 ##PN #Go#PTN "},


     new[]{ "Oh man! That was the last time we will see #PN in  #PTN  colours and it was not memorable, anyhow looking forward to his exploits in #Div2 cant wait to see who picks him #RunnersupDIV3 #Diehardfanof#PN"
     , "Oh I really thought it was going to be #PN day. Anyhow looking forward to who is going to buy this real talent in #DIV2  cant wait for the Announcements #Futurestar#PN #EndofDIV3 #Cantwaitfornewseason"}
        };
    /// <summary>
    /// Posts for a match where the team goal was reached. Rows line up with matches 1 to 10, and
    /// rows 9 and 10 are also used together for a match 9 first-place finish.
    /// </summary>
    string[][] endMsg_div3_success =
        {
            new[]{
                "Great start #PN ! You achieved your team's goals and hence helped them to bag a win well done keep it up"}

             , new[]
             {
                 "What a Knock by #PN, those guys from #OTN Didn’t know where to set the field for him "
             }

            ,
            new[]{"Wonderful ! Just loved the way  #PN  guided us to victory. This boy has got some serious talent "
                ,"That was a good finish and well played #PN! Time to focus and win the coming games #Go#PTN "
                ,"A win atlast Phew! That was a wonderful knock by  #PN , hope he continues doing that for us for the rest of the season"}
            ,
             new[]{"#PN  you beauty proving that you are becoming the next great finisher. Keep it going ##PN  #finisherontheprowl #Go#PTN "
             ,"Wonderful finish by  #PN  to help #PTN  overcome #OTN . The season is starting to look good #Go#PTN ##PN "
             ,"Wonderful finish by  #PN  to help #PTN  overcome #OTN . Need more such performances this season from Him #Go#PTN ##PN "
             ,"Atlast we have a win and all thanks to  #PN . Hes showing some promise but long way to go if we are going to get anywhere at the top #Go#PTN  #Pointsonthetableatlast"}
            ,//mid
            new[]{" #PN  is consistently making a name for himself.  #PTN  is now on top all thanks to his efforts this season #yourock#PN  ##PTN@thetop ##DIV3"
            ,"The  #PTN  are currently at position #PTRank during the mid season. Lets see whether they can get to the top from here #go##PTN  ##DIV3"
            ,"Last couple of games has been very good for  #PTN , they are currently at position #PTRank , hope they can make it to the finals from here #Go#PTN ##DIV3"
            ,"The last 3 games have been terrible, we need to really buck up if he are to make it to the finals at the end of the season. #poorform#PTN ##DIV3"
            ,"The season just got even worse ! Horrible team as usual losing all the games #Yousuck#PTN  #Throw#PNout"
            ,"The  #PTN  are currently at position #PTRank during the mid season #Go##PTN ##DIV3"
             }
            ,
            new[]{"That was a terrific Win for  #PTN  all thanks to #PN and his super knock of #CMS runs ##PN ##DIV3 "
            ,"Fantastic win for us and woohoo I am at the top of the world. A classy Innings from #PN helped us finish #OTN #ontopoftheworld#PTN  ##DIV3"
            ,"Great win for us and what a knock by #PN. We need a few more on the row if we want to win this season #Go#PTN  ##DIV3"
            ,"an Unlikely Win and it helps us! Atlast we looked like cricketers out there today and I hope to see more in the next 3 games #weplayedcrickettoday #winatlast#DIV3 "}
            ,
            new [] {"That was a terrific Win for  #PTN  all thanks to #PN and his super knock of #CMS runs ##PN ##DIV3"}
            ,
            new[]{
                "Wooohoooo! We are at the top and it feels great when you are here #Thankyoufans ##PN#DIV3Legend #Readyforthe#DIV3title"
                ,"Wow we are ranked #PTRank and just one more game to go, Hope the boys are up for the challenge and its time to prepare for the next game #Go#PTN ##DIV3"
                ,"Its been that type of the year, We truly need a miracle to help us qualify for the finals, one more to go ##DIV3"
                ,"Our players are pathetic, we are just not good enough to compete at this level and that says a lot. #forgetableseason #worst#PTNever ##DIV3"}
                ,
            new[]{"Yayyyyyyyyyyyyy! We have qualified for the finals and its all thanks to #PN and his efforts this season, finals here we come #Final2#DIV3 ##PN #GO#PTN"
                ,"Yayyyyyyyyyyyyy! We have qualified for the finals and its all thanks to #PN and his efforts this season, finals here we come #Final2#DIV3 ##PN #GO##PTN "
                ,"Yayyyyyyyyyyyyy! We have qualified for the finals and its all thanks to #PN and his efforts this season, finals here we come #Final2#DIV3 ##PN #GO#PTN "
                ,"Yayyyyyyyyyyyyy! We have qualified for the finals and its all thanks to #PN and his efforts this season, finals here we come #Final2#DIV3 ##PN #GO#PTN "
                ,"Yayyyyyyyyyyyyy! We have qualified for the finals and its all thanks to #PN and his efforts this season, finals here we come #Final2#DIV3 ##PN #GO#PTN "}
                ,

                new[]{ "YAAAAAAYYYYYYYYYY! Eh I don’t know what to say YAAAAAAAAAYYYYYYYYYYY! #Thankyou #PTN  #FutureStar#PN #Iwonatlast"
                ,"Wow! Just saw the finals and that was a magical knock of #CMS by #PN , cant wait to see him #NS and what else he can do #Futurestar#PN #PTN##DIV3WINNERS "
                , "WOOOOOOHOOOOOOO that was unforgetable, #PN just created history in #DIV3 with that match winning knock of #CMS . #Go#PTN #Willmissyou#PN #Wishyouthebest#PN"}
            };

    /// <summary>
    /// Posts queued for the current end-of-match screen, shown in order as msg_id advances; cleared
    /// at the start of each build.
    /// </summary>
    List<string> msg = new();
    List<int> avatarId = new();
    private void Start()
    {
        // The panel stays hidden until showMessage decides there is something to show.
        msg_child.SetActive(false);
    }
    /// <summary>
    /// One shared delay instance is reused by every yield in startTyping. Each character therefore
    /// takes 0.05 s, so a 100-character post types out in about 5 seconds.
    /// </summary>
    WaitForSeconds normaldelay = new(0.05f);

    /// <summary>
    /// Full text of the post being typed; delyNextMsg writes it back when the player skips ahead
    /// before typing ends.
    /// </summary>
    string orgTxt = string.Empty;
    /// <summary>
    /// Typewriter effect: takes whatever text messageBox holds, clears it and adds one character
    /// per delay. It stops early if isEndTyperating is set elsewhere.
    /// </summary>
    System.Collections.IEnumerator startTyping()
    {
        // StartCoroutine runs the body up to its first yield straight away. Waiting first means
        // the text is captured after any changes the caller makes in the same frame.
        yield return normaldelay;
         orgTxt = messageBox.text;
        // Cleared here so that a flag left true by an earlier post does not end this one at once.
        isEndTyperating = false;
        messageBox.text = string.Empty;
        for (int i = 0; i < orgTxt.Length; i++)
        {
            // Checked before every character, which is what lets delyNextMsg end the typing by
            // setting the flag.
            if (!isEndTyperating)
            {
                messageBox.text += orgTxt[i];
                yield return normaldelay;
            }
            else
            {
                break;
            }
        }
        // Set on both normal completion and early exit, so delyNextMsg does not overwrite a
        // finished post.
        isEndTyperating = true;
    }
    /// <summary>
    /// Entry point for both the start screen and the end screen. matchId indexes the start table
    /// and goal states as matchId - 1, while the end branch chooses its posts from
    /// _detailObj.myCurrentMatch instead.
    /// </summary>
    public void showMessage(int matchId)
    {
        // The second element of getCurrentTour() names the tour. Any tour other than div3 or div2
        // skips every post and goes straight to stats or the menu.
        if (_detailObj.getCurrentTour()[1]!="div3" && _detailObj.getCurrentTour()[1] !="div2")
        {
            msg_child.SetActive(false);
            showstats_anim();
            return;
        }
        msg_child.SetActive(true);
        // Refreshed before the end branch reads myTotal and player names from it.
        score = _detailObj.Scores;
        msgAnimator.SetTrigger("panelIn");
        if (isStart)
        {
            // A "none" entry still shows the panel, but nothing new is typed into it.
            if (startMsg_krish_div3[matchId - 1] != "none")
            {
                messageBox.text = startMsg_krish_div3[matchId - 1];
                StartCoroutine(startTyping());
            }
        }
        else if (isEnd)
        {
            // Both lists are emptied so that posts queued after an earlier match are not shown
            // again.
            msg.Clear();
            avatarId.Clear();
            // Local copy of the season win count; it is raised by one on success so the thresholds
            // below count this match. For example, two earlier wins plus this one gives 3.
            int wincount = _detailObj.myWinCount;
            // The goal is marked met up front; the failure branch later overwrites it with "n"
            // before updateGoal runs.
            goal_obj.getAllGoalState[matchId - 1] = "y";
            msg_id = 0;
            // Missing keys read as 0, so a fresh install behaves as if there is no streak.
            myConWincount = PlayerPrefs.GetInt("continuousMatchwin", 0);
            oppConWincount = PlayerPrefs.GetInt("continuousOppMatchwin", 0);
            // The goal is met when the team total reaches the target; a goal of 150 with a total
            // of 150 counts as success.
            if (goal_obj.getTeamGoal(_detailObj.getCurrentTour()[1], matchId) <= score.myTotal)
            {
                //success
                wincount++;
                if (_detailObj.getCurrentTour()[1] == "div3"
                    || _detailObj.getCurrentTour()[1] == "div2"
                    || _detailObj.getCurrentTour()[1] == "div1"
                    )
                {
                    // Each case queues one or more posts for the match number. A value outside 1
                    // to 10 queues nothing and leaves msg empty.
                    switch (_detailObj.myCurrentMatch)
                    {
                        case 1:
                            avatarId.Add(0);
                            msg.Add(endMsg_div3_success[0][0]);
                            break;
                        case 2:
                            avatarId.Add(2);
                            msg.Add(endMsg_div3_success[1][0]);
                            break;
                        case 3:
                            avatarId.Add(1);
                            // Uses the updated count: one earlier win makes wincount 2 and picks
                            // entry 0, while no earlier wins makes it 1 and picks entry 1.
                            if (wincount > 1)
                            {
                                msg.Add(endMsg_div3_success[2][0]);
                            }
                            else if (wincount > 0)
                            {
                                msg.Add(endMsg_div3_success[2][1]);
                            }
                            else
                            {
                                msg.Add(endMsg_div3_success[2][2]);
                            }
                            break;
                        case 4:
                            avatarId.Add(3);
                            // Checks run in priority order: more than 3 wins, then the previous
                            // goal being met, then more than 1 win, and otherwise entry 3.
                            if (wincount > 3)
                            {
                                msg.Add(endMsg_div3_success[3][0]);
                            }
                            else if (goal_obj.isLastGoalAchieve)
                            {
                                msg.Add(endMsg_div3_success[3][1]);
                            }
                            else if (wincount > 1)
                            {
                                msg.Add(endMsg_div3_success[3][2]);
                            }
                            else
                            {
                                msg.Add(endMsg_div3_success[3][3]);
                            }
                            break;
                        case 5:
                            avatarId.Add(2);
                            // First place is checked only after the more-than-4-wins case. A
                            // rank-1 team with 4 wins gets entry 5, while a team with 5 wins gets
                            // entry 0 whatever its rank.
                            if (wincount > 4)
                            {
                                msg.Add(endMsg_div3_success[4][0]);
                            }
                            else if (_detailObj.myCurrentRang == 1)
                            {
                                msg.Add(endMsg_div3_success[4][5]);
                            }
                            else if (goal_obj.isLastGoalAchieve || wincount > 3)
                            {
                                msg.Add(endMsg_div3_success[4][1]);
                            }
                            else if(myConWincount>2)
                            {
                                msg.Add(endMsg_div3_success[4][2]);
                            }
                            else if(myConWincount!=4)
                            {
                                msg.Add(endMsg_div3_success[4][3]);
                            }
                            else
                            {
                                msg.Add(endMsg_div3_success[4][3]);
                            }
                            break;
                        case 6:
                            avatarId.Add(1);
                            // Rank picks the tone: rank 7 or lower gets entry 3, ranks 4 to 6 get
                            // entry 2, and ranks 1 to 3 both get entry 1.
                            if (_detailObj.myCurrentRang > 6)
                            {
                                msg.Add(endMsg_div3_success[5][3]);
                            }
                            else if (_detailObj.myCurrentRang > 3)
                            {
                                msg.Add(endMsg_div3_success[5][2]);
                            }
                            else if (_detailObj.myCurrentRang > 1)
                            {
                                msg.Add(endMsg_div3_success[5][1]);
                            }
                            else
                            {
                                msg.Add(endMsg_div3_success[5][1]);
                            }
                            break;
                        case 7:
                            avatarId.Add(3);
                            msg.Add(endMsg_div3_success[6][0]);
                            break;
                        case 8:
                            avatarId.Add(1);
                            // Rank 4 or below gets entry 2, rank 1 gets entry 0 and ranks 2 to 3
                            // get entry 1.
                            if (_detailObj.myCurrentRang > 5)
                            {
                                msg.Add(endMsg_div3_success[7][3]);
                            }
                            if (_detailObj.myCurrentRang > 3)
                            {
                                msg.Add(endMsg_div3_success[7][2]);
                            }
                            else if (_detailObj.myCurrentRang == 1)
                            {
                                msg.Add(endMsg_div3_success[7][0]);
                            }
                            else
                            {
                                msg.Add(endMsg_div3_success[7][1]);
                            }
                            break;
                        case 9:
                            // Ranks 1 to 3 get the qualification post; rank 1 also queues the
                            // first-place post from row 7, so two posts are shown one after the
                            // other.
                            avatarId.Add(4);
                            if (_detailObj.myCurrentRang > 5)
                            {
                                msg.Add(endMsg_div3_success[8][3]);
                            }
                            if (_detailObj.myCurrentRang > 3)
                            {
                                msg.Add(endMsg_div3_success[8][2]);
                            }
                            else
                            {
                                msg.Add(endMsg_div3_success[8][1]);
                                if (_detailObj.myCurrentRang == 1)
                                {
                                    msg.Add(endMsg_div3_success[7][0]);
                                }

                            }
                            break;
                        // The final match queues three posts with no conditions; showNextMsg pages
                        // through them.
                        case 10:
                            avatarId.Add(1);
                            msg.Add(endMsg_div3_success[9][0]);

                            avatarId.Add(0);
                            msg.Add(endMsg_div3_success[9][1]);
                            avatarId.Add(2);
                            msg.Add(endMsg_div3_success[9][2]);
                            break;
                    }

                }
            }
            else
            {
                //fail
                if (_detailObj.getCurrentTour()[1] == "div3"
                    || _detailObj.getCurrentTour()[1] == "div2"
                    || _detailObj.getCurrentTour()[1] == "div1"
                    )
                {
                    // The failure branch mirrors the success switch, but from match 4 on it mostly
                    // reuses row 3 and row 4 posts rather than rows of its own.
                    switch (_detailObj.myCurrentMatch)
                    {
                        case 1:
                            avatarId.Add(0);
                            msg.Add(endMsg_div3_fail[0][0]);
                            break;
                        case 2:
                            avatarId.Add(2);
                            msg.Add(endMsg_div3_fail[1][0]);
                            break;
                        case 3:
                            avatarId.Add(1);
                            msg.Add(endMsg_div3_fail[2][0]);
                            break;
                        case 4:
                            avatarId.Add(3);
                            // Only earlier wins count here, because wincount is not raised on
                            // failure. Three earlier wins pick entry 0; one or two earlier wins
                            // with the last goal met pick entry 1.
                            if (wincount > 2)
                            {
                                msg.Add(endMsg_div3_fail[3][0]);
                            }
                            else if (goal_obj.isLastGoalAchieve && wincount>=1)
                            {
                                msg.Add(endMsg_div3_fail[3][1]);

                            }
                            else
                            {
                                msg.Add(endMsg_div3_fail[3][3]);
                            }
                            break;
                        case 5:
                            avatarId.Add(2);
                            // Priority order: more than 2 wins, first place, a streak above 2, any
                            // win at all, and otherwise the entry from row 4.
                            if (wincount > 2)
                            {
                                msg.Add(endMsg_div3_fail[3][1]);
                            }
                            else if (_detailObj.myCurrentRang == 1)
                            {
                                msg.Add(endMsg_div3_fail[4][5]);
                            }
                            else if (myConWincount > 2)
                            {
                                msg.Add(endMsg_div3_fail[3][2]);
                            }
                            else if (wincount > 0)
                            {
                                msg.Add(endMsg_div3_fail[3][3]);
                            }
                            else
                            {
                                msg.Add(endMsg_div3_fail[4][4]);
                            }
                            break;
                        case 6:
                            avatarId.Add(1);
                            // Takes its posts from the success table: entry 1 for any rank below
                            // first and entry 0 for first place.
                            if (_detailObj.myCurrentRang > 1)
                            {
                                msg.Add(endMsg_div3_success[5][1]);
                            }
                            else
                            {
                                msg.Add(endMsg_div3_success[5][0]);
                            }
                            break;
                        case 7:
                            avatarId.Add(3);
                            if (wincount > 2)
                            {
                                msg.Add(endMsg_div3_fail[3][0]);
                            }
                            else if (goal_obj.isLastGoalAchieve)
                            {
                                msg.Add(endMsg_div3_fail[3][1]);
                            }
                            else
                            {
                                msg.Add(endMsg_div3_fail[3][2]);
                            }
                            break;
                        case 8:
                            avatarId.Add(1);
                            // Rank 6 or lower picks entry 3 and ranks 4 to 5 pick entry 2. Ranks 1
                            // to 3 pick entry 0, and rank 1 also queues entry 1, giving two posts.
                            if (_detailObj.myCurrentRang > 5)
                            {
                                msg.Add(endMsg_div3_fail[3][3]);
                            }
                            else if (_detailObj.myCurrentRang > 3)
                            {
                                msg.Add(endMsg_div3_fail[3][2]);
                            }
                            else
                            {
                                msg.Add(endMsg_div3_fail[3][0]);
                                if (_detailObj.myCurrentRang == 1)
                                {
                                    msg.Add(endMsg_div3_fail[3][1]);
                                }

                            }
                            break;
                        case 9:
                            avatarId.Add(4);
                            // Same priority as case 7: more than 2 wins, then the previous goal
                            // being met, and otherwise entry 2.
                            if (wincount > 2)
                            {
                                msg.Add(endMsg_div3_fail[3][0]);
                            }
                            else if (goal_obj.isLastGoalAchieve)
                            {
                                msg.Add(endMsg_div3_fail[3][1]);
                            }
                            else
                            {
                                msg.Add(endMsg_div3_fail[3][2]);
                            }
                            break;
                        case 10:
                            // Two posts are queued for the last match; they are shown in turn
                            // through showNextMsg.
                            avatarId.Add(2);
                            msg.Add(endMsg_div3_fail[9][0]);
                            avatarId.Add(0);
                            msg.Add(endMsg_div3_fail[9][1]);
                            break;


                    }

                }

                // Overrides the "y" written earlier, so updateGoal sees this match as failed.
                goal_obj.getAllGoalState[matchId - 1] = "n";
            }


            // Called after the state for this match is written, so the goal tracker works from the
            // final y/n value.
            goal_obj.updateGoal();
            // Requires at least one queued post; an empty msg makes this index throw
            // ArgumentOutOfRangeException.
            messageBox.text = msg[msg_id];
            // The sprite follows the queue position, not the avatarId list.
            image_messager.sprite = icon_messager[msg_id];
            // #PN is replaced before #PTN, which is safe because "#PTN" does not contain "#PN".
            // "##PN" becomes a "#" followed by the player name.
            messageBox.text = messageBox.text.Replace("#OTN", _detailObj.getOppTeamName());
            messageBox.text = messageBox.text.Replace("#PN", score.playerName_myteam[_detailObj.myBat_id]);
            messageBox.text = messageBox.text.Replace("#PTN", _detailObj.getMyteamName());
            messageBox.text = messageBox.text.Replace("#CMS", _detailObj.Scores.Score_myteam[_detailObj.myBat_id].ToString());
            // myCurrentPosOnTour is zero-based, so position 0 is shown as rank 1.
            messageBox.text = messageBox.text.Replace("#PTRank", (1 + _detailObj.myCurrentPosOnTour).ToString());
            // #DIV3 becomes the current tour name, so the same text serves both div3 and div2.
            messageBox.text = messageBox.text.Replace("#DIV3", _detailObj.getCurrentTour()[1]);
            messageBox.text = messageBox.text.Replace("#NS", "div2");
            if(_detailObj.getCurrentTour()[1] == "div2")
            {
                messageBox.text = messageBox.text.Replace("#NS", "div1");

            }

        }
    }
    /// <summary>
    /// Public entry that hands off to a coroutine, because advancing needs timed waits.
    /// </summary>
    public void showNextMsg()
    {
        StartCoroutine(delyNextMsg());
    }
    /// <summary>
    /// Hides the current post, waits one second and then either shows the next queued post or ends
    /// the sequence.
    /// </summary>
    System.Collections.IEnumerator delyNextMsg()
    {
        // GameManager is looked up on this same GameObject, so both components must sit on one
        // object.
        gameObject.GetComponent<GameManager>().FinalSummary.GetComponent<sammaryshower>().hiderStart();
        msg_child.SetActive(false);
        yield return new WaitForSeconds(1);
        msg_id++;
        // More posts remain while the count exceeds the new cursor: with 3 posts and msg_id now 1,
        // 3 >= 2 shows the second post.
        if (msg.Count >= (msg_id + 1))
        {
            msgAnimator.SetTrigger("panelOut");
            StartCoroutine(showNextMsg_anim());
        }
        else
        {
            msgAnimator.SetTrigger("panelOut");
            // If the player skips while a post is still typing, the flag makes the typing loop
            // stop at its next step and the full text is restored.
            if (!isEndTyperating && orgTxt.Length>0)
            {
                StopCoroutine(startTyping());
                isEndTyperating = true;
                messageBox.text = orgTxt;
            }

            showstats_anim();
        }
    }
    /// <summary>
    /// Ends the post sequence: shows the stats object if one is assigned, or otherwise sends
    /// loadmainmenu to the components on this GameObject. Either way the message container is
    /// hidden.
    /// </summary>
    void showstats_anim()
    {
        if (stats)
        {
            gameObject.GetComponent<GameManager>().FinalSummary.GetComponent<sammaryshower>().hiderStart();
            stats.SetActive(true);
        }
        else
        {
            gameObject.SendMessage("loadmainmenu");
        }
        msg_parent.SetActive(false);
    }
    /// <summary>
    /// Waits half a second for the panel-out animation, then loads the post at msg_id, fills its
    /// tokens and starts typing it.
    /// </summary>
    System.Collections.IEnumerator showNextMsg_anim()
    {
        yield return new WaitForSeconds(0.5f);
        messageBox.text = msg[msg_id];
        image_messager.sprite = icon_messager[msg_id];
        // The player, team, score, division and next-tour tokens are filled in here. Any other
        // token left in a later post stays as raw text.
        messageBox.text = messageBox.text.Replace("#PN", score.playerName_myteam[_detailObj.myBat_id]);
        messageBox.text = messageBox.text.Replace("#PTN", _detailObj.getMyteamName());
        messageBox.text = messageBox.text.Replace("#CMS", _detailObj.Scores.Score_myteam[_detailObj.myBat_id].ToString());
        messageBox.text = messageBox.text.Replace("#DIV3", _detailObj.getCurrentTour()[1]);
        // #NS names the division after the current one: div1 during div2, and div2 otherwise.
        messageBox.text = messageBox.text.Replace("#NS", _detailObj.getCurrentTour()[1] == "div2" ? "div1" : "div2");
        msg_parent.SetActive(true);
        // The inner panel appears only for a non-empty post; the container is already active.
        if (msg[msg_id] != string.Empty)
            msg_child.SetActive(true);
        // Typing starts last, so startTyping captures the text with every token already replaced.
        StartCoroutine(startTyping());
    }
}
