/*
 * Drives the in-match batting tutorial as a 14-step script held in three index-matched arrays:
 * each step's text, the action its continue button takes, and the run target it checks. Each time
 * the panel is enabled, OnEnable either shows the arrow or hand prompt and freezes the ball, shows
 * the running prompt, or grades the last delivery and moves tut_id to praise or retry text, then
 * shows that text. nextScreen, bound to the continue button, places the bowling marker for the
 * current lesson and advances, rewinds or hands control back to the game. sweepArrow then plays
 * the chosen shot and releases the ball.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorial : MonoBehaviour
{
    public int tut_id;
    private string[] tutText = new string[14] { "Let's get you off to a good start, the way to play is simple,swipe in the direction of the ball at the right time and your timing will be perfect", 
        "I have a feeling he's going to bowl a ball that can be cover driven, get ready to swipe the ball", "Awesome, you seem to have it in you to have a great career in front of you", 
        "It's alright, let's try again, I'm sure you will get it this time", 
        "Now it time to try something more daring, I have a feeling the bowler is going to bowl a full-length delivery, it's time to try and hit it out of the ground", 
        "Choose the Aggressive mode and swipe down at the right time when the ball is delivered", 
        "Whoa that came out right of the middle of the bat. Super shot", 
        "Let's try it again, wait for the delivery at the right time and go for it straight ", 
        "finally, to the most important part, Cricket is not about only dealing in 4's and sixes, its all about working in the gaps and running hard, its time to test your athletic skills", 
        "Wonderful, though you are starting out , you seem to have what it takes ", 
        "You need to run properly XXXXX", 
        "Alright you are set to go, remember the scouts and fans have come to see who can become the next Cricket super star. Try and get a 50 and impress everyone.",
        "What a performance, that was truly promising, I hear you have 3 offers on the table, choose the one that you like",
        "That was a good opportunity, but no worries I still hear there is a team that is interested in your services for the season "};
    /// <summary>
    /// "next" advances one step, "isresult" grades the following delivery, "skip" marks the praise
    /// and retry texts, and "final" ends the match.
    /// </summary>
    private string[] isTut_end = new string[14] { "next", "isresult", "skip", "skip", "next", "isresult", "skip", "skip", "isresult", "skip", "skip", "isresult", "final","final" };

    public bool isResult;
    public Text tut_info;
    /// <summary>
    /// Run target per step: a target of 6 or less is compared with the last ball's runs, and a
    /// larger one with the batter's total score.
    /// </summary>
    private int[] run = new int[14] { 0, 4, 0, 0, 0, 6, 0, 0, 1, 0, 0, 50, 0, 0 };
    public GameManager _gameManager;
    public GameObject Bowlmarker;
    public GameObject Box;
    public GameObject hand;
    public GameObject run_hand;
    public bool isHand;
    public bool isArraw;
    public GameObject Arrow;
    private bool isTutSplit;
    public Sprite[] Arrow_Sprites;
    private int arrowId;
    public GameObject taptoplay;
    public GameObject sweepHand;
    public GameObject Ball;
    private bool isEndCurrentTut;

    private Vector3 savedVelocity;
    private Vector3 savedAngularVelocity;

    private void OnEnable()
    {
        taptoplay.SetActive(false);
        Box.SetActive(true);
        hand.SetActive(false);
        Arrow.SetActive(false);
        run_hand.SetActive(false);

        // Outside tutorial play the panel disables itself at once, after the prompts above have
        // already been hidden.
        if (!_gameManager.MatchDetail_val.isTutorialPlay)
        {
            gameObject.SetActive(false);
            return;
        }

        // isTutSplit is set by nextScreen, so this branch shows the prompt while the next delivery
        // is on its way.
        if (isTutSplit)
        {
            Box.SetActive(false);
            if (isHand)
            {
                hand.SetActive(true);
                isHand = false;
            }
            else
            {
                Arrow.GetComponent<Image>().sprite = Arrow_Sprites[arrowId];
                Arrow.SetActive(true);

                // For a left-handed batter, arrows 0 and 2 use sprites 3 and 4, and the swipe
                // animation ids become 1, 2 and 4 instead of 0, 2 and 3; arrowId 1 is the same for
                // both hands.
                if (!_gameManager.isRightHandBat)
                {
                    if (arrowId == 0)
                    {
                        Arrow.GetComponent<Image>().sprite = Arrow_Sprites[3];
                    }
                    else if (arrowId == 2)
                    {
                        Arrow.GetComponent<Image>().sprite = Arrow_Sprites[4];
                    }
                    if (arrowId == 0)
                    {
                        sweepHand.GetComponent<Animator>().SetFloat("animId", 1);
                    }
                    else if (arrowId == 1)
                    {
                        sweepHand.GetComponent<Animator>().SetFloat("animId", 2);
                    }
                    else if (arrowId == 2)
                    {
                        sweepHand.GetComponent<Animator>().SetFloat("animId", 4);
                    }
                }
                else
                {
                    if (arrowId == 0)
                    {
                        sweepHand.GetComponent<Animator>().SetFloat("animId", 0);
                    }
                    else if (arrowId == 1)
                    {
                        sweepHand.GetComponent<Animator>().SetFloat("animId", 2);
                    }
                    else if (arrowId == 2)
                    {
                        sweepHand.GetComponent<Animator>().SetFloat("animId", 3);
                    }
                }

            }
            // Freezes the ball until sweepArrow resumes it.
            OnPauseGame();
        }
        else
        {
            if (_gameManager.isRunTut)
            {
                Box.SetActive(false);
                hand.SetActive(false);
                Arrow.SetActive(false);
                run_hand.SetActive(true);
                // Stops scaled time entirely while the running prompt shows; the isresult branch
                // and sweepArrow both set timeScale back to 1.
                Time.timeScale = 0;
            }
            else
            {
                if (isTut_end[tut_id] == "isresult")
                {
                    Time.timeScale = 1;
                    isResult = false;
                    // Example: at step 1 the target is 4, so a last ball worth 4 or more sets
                    // isResult and moves to step 2 (praise), while anything less moves to step 3
                    // (retry). At step 11 the target of 50 is checked against the batter's score,
                    // leading to step 12 or 13.
                    if (run[tut_id] <= 6)
                    {
                        if (run[tut_id] <= _gameManager.LastRun)
                        {
                            isResult = true;
                        }
                    }
                    else
                    {
                        if (run[tut_id] <= _gameManager.ScoreCard.Score_myteam[_gameManager.MatchDetail_val.myBat_id])
                        {
                            isResult = true;
                        }
                    }

                    // isResult is kept for nextScreen, whose skip branch reads it on the following
                    // tap.
                    if (isResult)
                    {
                        tut_id++;
                    }
                    else
                    {
                        tut_id += 2;
                    }
                }
            }
        }
        showTut();
    }

    /// <summary>
    /// XXXXX becomes the current batter's name and YYYYY the team name.
    /// </summary>
    private void showTut()
    {
        tut_info.text = tutText[tut_id];
        tut_info.text = tut_info.text.Replace("XXXXX", _gameManager.ScoreCard.playerName_myteam[_gameManager.MatchDetail_val.myBat_id]);
        tut_info.text = tut_info.text.Replace("YYYYY", _gameManager.MatchDetail_val.getMyteamName());
    }

    /// <summary>
    /// Steps 0 to 3 set up the cover-drive lesson (arrow 0), steps 4 to 6 the aggressive lesson
    /// (hand and arrow 1, with set1_bat shown), and step 7 onward the running lesson (arrow 2). For
    /// left-handed batters the marker's z offset is negated.
    /// </summary>
    public void nextScreen()
    {
        if (tut_id <= 3)
        {
            if (_gameManager.isRightHandBat)
            {
                Bowlmarker.transform.localPosition = new Vector3(2.04f, 0.02f, 0.57f);
            }
            else
            {
                Bowlmarker.transform.localPosition = new Vector3(2.04f, 0.02f, -0.57f);
            }
            _gameManager.isArrow = true;
            arrowId = 0;
            _gameManager.isTutHand = false;
            isTutSplit = true;
            _gameManager.set1_bat.SetActive(false);
        }
        else   if (tut_id <= 6)
        {
            if (_gameManager.isRightHandBat)
            {
                Bowlmarker.transform.localPosition = new Vector3(2.04f, 0.02f, 0.1f);
            }
            else
            {
                Bowlmarker.transform.localPosition = new Vector3(2.04f, 0.02f, -0.1f);
            }
            _gameManager.set1_bat.SetActive(true);
            isTutSplit = true;
            isHand = true;
            _gameManager.isArrow = true;
            arrowId = 1;
            _gameManager.isTutHand = true;
        }          
        else
        {
            if (_gameManager.isRightHandBat)
            {
                Bowlmarker.transform.localPosition = new Vector3(2.04f, 0.02f, 0f);
            }
            else
            {
                Bowlmarker.transform.localPosition = new Vector3(2.04f, 0.02f, 0f);
            }
            isTutSplit = true;
            _gameManager.isArrow = true;
            isHand = false;
            arrowId = 2;
            _gameManager.isTutHand = false;
            _gameManager.set1_bat.SetActive(false);
        }

        if (isTut_end[tut_id] == "next")
        {
            tut_id++;
            showTut();
        }
        else if (isTut_end[tut_id] == "skip")
        {
            // After praise the step jumps two ahead to the next lesson, for example from 2 to 4.
            // After retry text it goes back two to the graded step, for example from 3 to 1, and
            // the ball is rolled back for another attempt.
            if (isResult)
            {
                tut_id += 2;
                showTut();
            }
            else
            {
                tut_id -= 2;
                _gameManager.rolebackBall_tut();
            }
        }
        else if (isTut_end[tut_id] == "isresult")
        {
            // Step 11, the 50-run challenge, is the last graded step: instead of another prompted
            // delivery, all tutorial modes are cleared and the match carries on with isFinalTut
            // set.
            if (tut_id >= 11)
            {
                isTutSplit = false;
                _gameManager.isArrow = false;
                _gameManager.isRunTut = false;
                _gameManager.isTutHand = false;
                _gameManager.isFinalTut = true;
                gameObject.SetActive(false);
                _gameManager.resetAllObj();
            }
            else
            {
                gameObject.SetActive(false);
                taptoplay.SetActive(true);
                // Clicking the tap-to-play button from code starts the next delivery without the
                // player tapping.
                taptoplay.GetComponent<Button>().onClick.Invoke();
            }

        }
        else if (isTut_end[tut_id] == "final")
        {
            gameObject.SetActive(false);
            _gameManager.nextScreen_matchEnd();
        }
    }

    /// <summary>
    /// Called when the player makes the prompted swipe. It restores time and clears the prompt
    /// state so the next OnEnable grades instead of prompting. It then plays shot 1, 2 or 3 for
    /// arrowId 0, 1 or 2.
    /// </summary>
    public void sweepArrow()
    {
        Time.timeScale = 1;
        isTutSplit = false;
        // The boundary steps' shots run to the rope unfielded; the running step's is fielded.
        _gameManager._fieldingManager.isTutStopField = arrowId < 2;

        if (arrowId == 0)
        {
            _gameManager.striker.GetComponent<BattingAnimations>().TutorialShortDesider(1);
        }
        else if (arrowId == 1)
        {
            _gameManager.striker.GetComponent<BattingAnimations>().TutorialShortDesider(2);
        }
        else
        {
            _gameManager.striker.GetComponent<BattingAnimations>().TutorialShortDesider(3);
        }

        OnResumeGame();
    }

    /// <summary>
    /// Saves the ball's motion and makes the ball kinematic so physics stops moving it.
    /// </summary>
    private void OnPauseGame()
    {
        savedVelocity = Ball.GetComponent<Rigidbody>().velocity;
        savedAngularVelocity = Ball.GetComponent<Rigidbody>().angularVelocity;
        Ball.GetComponent<Rigidbody>().isKinematic = true;
    }

    /// <summary>
    /// ForceMode.VelocityChange applies the saved values as an instant change that ignores mass;
    /// without an earlier pause both saved vectors are zero and the ball gets no push.
    /// </summary>
    private void OnResumeGame()
    {
        Ball.GetComponent<Rigidbody>().isKinematic = false;
        Ball.GetComponent<Rigidbody>().AddForce(savedVelocity, ForceMode.VelocityChange);
        Ball.GetComponent<Rigidbody>().AddTorque(savedAngularVelocity, ForceMode.VelocityChange);
    }
}
