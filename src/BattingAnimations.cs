/*
 * Drives one batsman: it turns swipe or joystick input, or an automatic choice for the computer
 * side, into a stroke id, foot value and step value on the Animator. It then supplies the hit
 * vector from the chosen stroke and timing, and walks the batsman between the creases when a run
 * is taken. Update is the hub: each frame it captures the delivery's aim point once per ball,
 * triggers the automatic, tutorial or leave stroke as the ball passes set x positions, and moves a
 * running batsman. For the computer batsman, readyToBat rolls attacking or defending tendencies,
 * AIBatting and the length methods pick a stroke through shortSetter, and playShortAI plays it.
 * resetBataman must run between deliveries, because isShortPlayed, fixedFootVal and the AI flags
 * otherwise block or bias the next stroke.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BattingAnimations : BattingPhysics
{
    /// <summary>
    /// Filled in Start from this object's Animator; every stroke, run, leave and reset is expressed
    /// as parameters on it.
    /// </summary>
    public Animator Anim;
    /// <summary>
    /// Taken from the game manager in Start, or found by name in playShort if still unset; the
    /// stroke deciders read its x position and getFootVal reads its markerMovements selection.
    /// </summary>
    GameObject BowlMarker;
    /// <summary>
    /// ShortVal holds the chosen stroke as a BattingAnimatorValues constant; accVal is 1 or 0, set
    /// by setAccstate or from isAccforAi, and getPower multiplies power by 1.45 when it is 1.
    /// </summary>
    public float ShortVal, accVal;
    /// <summary>
    /// True while Update is moving the batsman toward target after startRun; cleared on arrival.
    /// </summary>
    bool startRun_target;
    /// <summary>
    /// Completed runs this ball; its parity picks which crease startRun and cancelRun aim at, and
    /// resetBataman sets it back to 0.
    /// </summary>
    public int Run;
    Vector3 targetDiff;
    /// <summary>
    /// Rotation captured in Start, restored by resetBataman before it re-aims the batsman.
    /// </summary>
    Quaternion _initialRotation;

    /// <summary>
    /// When set, Update plays the stroke chosen by AIBatting instead of waiting for input, and also
    /// starts runs on its own.
    /// </summary>
    public bool isAuto;
    /// <summary>
    /// Read each frame in Update; Ball's x position times the automatic stroke, the tutorial stroke
    /// and the leave, and Ball_marker gives the aim point.
    /// </summary>
    public GameObject Ball,Ball_marker;
    /// <summary>
    /// Guards the stroke methods so that only one stroke or leave is played per delivery, until
    /// resetBataman clears it.
    /// </summary>
    bool isShortPlayed;
    /// <summary>
    /// Selects mirrored positions, rotations, stroke mappings and the z sign of the hit vector
    /// throughout.
    /// </summary>
    public bool bat_isright_hand;
    float footVal;

    /// <summary>
    /// Last timing reported through getTiming; getPower passes it to the shot functions and may
    /// promote it to "perfect" for the computer side.
    /// </summary>
    private string timing = "perfect";
    /// <summary>
    /// Base hit power before the innings bonus, the accVal factor and shot-specific scaling;
    /// TutorialShortDesider overrides it.
    /// </summary>
    public float bat_power = .4f;
    /// <summary>
    /// Cleared by startRun, and set again when the batsman reaches a crease or by resetBataman.
    /// </summary>
    public bool isreadytoRun = true;


    /// <summary>
    /// Run destination; startRun and cancelRun overwrite this starting value before Update ever
    /// reads it.
    /// </summary>
    Vector3 target = new Vector3(-8.3f, 0, 1);
    /// <summary>
    /// Set to the timing used by the most recent getPower call.
    /// </summary>
    public string bathittime = string.Empty;
    public GameManager _gameManager;

    int currentMove, MaxMovement = 85;
    bool isAutoRun, isRunDelayforAuto, isStartRun,isTutplay;
    /// <summary>
    /// Foot value getFootVal returns when joystick control is on; autoFootVal sets it and
    /// resetBataman puts it back to 2.
    /// </summary>
    float footval_auto=2;
    /// <summary>
    /// Stroke direction that Update's tutorial path feeds to playShort; set by
    /// TutorialShortDesider.
    /// </summary>
    float shortAngle;
    /// <summary>
    /// Set by cancelRun so that Update brings the batsman back without counting a run.
    /// </summary>
    bool isCancel;
    /// <summary>
    /// Set true by resetBataman and false by readyToBat.
    /// </summary>
    public bool isStrikerReady;
    /// <summary>
    /// True when the joystick preference is off; it selects DecideShort and the computed foot
    /// values instead of the joystick decider.
    /// </summary>
    public bool isSweepControl;
    /// <summary>
    /// 2 means no fixed foot. DecideShort may set 0 or 1 here for some strokes, and getFootVal then
    /// returns it unchanged until resetBataman restores 2.
    /// </summary>
    int fixedFootVal=2;

    /// <summary>
    /// Aim point of the current delivery, read from Ball_marker in Update; the length methods also
    /// read zPos directly.
    /// </summary>
    float xpos, zPos;
    /// <summary>
    /// AIShortId, AIAcc, AIFootVal and AIMoveId hold the computer's pending stroke as stored by
    /// shortSetter and used by playShortAI; AIShortId starts as Defence.
    /// </summary>
    float AIShortId, AIAcc, AIMove, AIFootVal, AIMoveId;
    /// <summary>
    /// isAIValset says shortSetter has filled the AI values; isAIValcall makes Update read the aim
    /// point only once per delivery. resetBataman clears both.
    /// </summary>
    bool isAIValset, isAIValcall;
    /// <summary>
    /// Bounce is the number each length method returns through AIBatting; backfoot, normal and air
    /// are passed to shortSetter as foot and acc values.
    /// </summary>
    float Bounce, backfoot, normal, air;
    public Vector3 markerPos;
    /// <summary>
    /// Lateral band from 1 to 4, last computed by getSwingAI.
    /// </summary>
    public int pitcharea;
    bool istestMatch;
    /// <summary>
    /// Chase figures for the computer side, filled by readyToBat in a later innings.
    /// </summary>
    int ballremain_ai, runremain_ai, wicketremainai;
    /// <summary>
    /// isAccforAi makes playShortAI use accVal 1, and isdefenceAi makes AIBatting choose Defence;
    /// readyToBat sets both, and some length rules clear isAccforAi.
    /// </summary>
    bool isAccforAi, isdefenceAi;
    public Collider bodyCollider;
    float returnVal, returnValIn;
    /// <summary>
    /// Foot and step codes handed to shortSetter; moveback 1 and moveforward 2 reach the Animator
    /// as moveId through playShortAI, using the same codes that setMovent and shortModification
    /// write.
    /// </summary>
    float frontfoot = 1, moveback = 1, moveforward = 2, movestepdown = 3;
    bool isFirstInn = true;

    void Start()
    {
        Anim = GetComponent<Animator>();
        // Without a game manager BowlMarker stays null here, and playShort later finds it by name.
        if (_gameManager)
        {
            BowlMarker = _gameManager.bowlmarker;
        }
        // Kept so that resetBataman can restore the stance rotation every ball.
        _initialRotation = transform.rotation;
        AIShortId = BattingAnimatorValues.Defence;

        // The same manager is also stored in the inherited _manager.
        _manager = _gameManager;
    }

    /// <summary>
    /// Prepares the striker for a delivery: clears isStrikerReady and sets the Animator's Ready
    /// flag. When the computer is batting (current innings not the player's), it also rolls the
    /// computer's attacking and defending tendency for the ball.
    /// </summary>
    public void readyToBat()
    {
        isStrikerReady = false;
        istestMatch = _gameManager.MatchDetail_val.isTestMatch;
        if (_gameManager.ScoreCard.currentInn != _gameManager.ScoreCard.myInn)
        {
            // In a later innings the computer is chasing, so balls left and the run gap decide the
            // odds.
            if (_gameManager.ScoreCard.currentInn > 1)
            {
                isFirstInn = false;
                // Example: 20 overs with 90 balls bowled gives 120 - 90 = 30 balls left; with a
                // gap of 40 runs, 30 < 40 selects the more aggressive branch below.
                ballremain_ai = _gameManager.MatchDetail_val.getMaxOvers() * 6 - _gameManager.ScoreCard.opptotalBall;
                runremain_ai = _gameManager.ScoreCard.myTotal - _gameManager.ScoreCard.oppTotal;
                wicketremainai = 10 - _gameManager.ScoreCard.oppWkt;
                // Reset before the rolls so that the previous ball's defensive choice does not
                // carry over.
                isdefenceAi = false;
                if (!istestMatch)
                {
                    if (ballremain_ai < runremain_ai)
                    {

                        // Random.Range with ints excludes the upper bound, so this draws 0 to 9: >
                        // 5 is a 40% chance to set isAccforAi, and otherwise < 7 gives a 70%
                        // chance of attacking and 30% of defending.
                        if (Random.Range(0, 10) > 5)
                        {
                            isAccforAi = true;
                        }
                        else
                        {
                            if (Random.Range(0, 10) < 7)
                            {
                                isdefenceAi = false;
                            }
                            else
                            {
                                isdefenceAi = true;
                            }
                        }
                    }
                    else
                    {
                        // Not behind the rate: > 7 is a 20% chance to set isAccforAi, then an even
                        // split between attack and defence.
                        if (Random.Range(0, 10) > 7)
                        {
                            isAccforAi = true;
                        }
                        else
                        {
                            if (Random.Range(0, 10) < 5)
                            {
                                isdefenceAi = false;
                            }
                            else
                            {
                                isdefenceAi = true;
                            }
                        }
                    }
                }
                else
                {
                    if (Random.Range(0, 10) > 9)
                    {
                        isAccforAi = true;
                    }
                    else
                    {
                        // Test matches: an even split between attacking and defending when the
                        // first roll leaves isAccforAi alone.
                        if (Random.Range(0, 10) < 5)
                        {
                            isdefenceAi = false;
                        }
                        else
                        {
                            isdefenceAi = true;
                        }
                    }
                }
            }
            else
            {
                // First innings: the tendency depends on wickets in hand.
                isFirstInn = true;
                wicketremainai = 10 - _gameManager.ScoreCard.oppWkt;
                if (!istestMatch)
                {
                    // More than 7 wickets left means at most two down: 40% chance to set
                    // isAccforAi, otherwise 70% attack.
                    if (wicketremainai > 7)
                    {
                        if (Random.Range(0, 10) > 5)
                        {
                            isAccforAi = true;
                        }
                        else
                        {
                            if (Random.Range(0, 10) < 7)
                            {
                                isdefenceAi = false;
                            }
                            else
                            {
                                isdefenceAi = true;
                            }
                        }
                    }
                    else if (wicketremainai > 4)
                    {
                        // Five to seven wickets left: 20% chance to set isAccforAi, otherwise 70%
                        // attack.
                        if (Random.Range(0, 10) > 7)
                        {
                            isAccforAi = true;
                        }
                        else
                        {
                            if (Random.Range(0, 10) < 7)
                            {
                                isdefenceAi = false;
                            }
                            else
                            {
                                isdefenceAi = true;
                            }
                        }
                    }
                    else
                    {
                        // Four or fewer wickets left: a 10% chance, since only 9 exceeds 8,
                        // otherwise an even split.
                        if (Random.Range(0, 10) > 8)
                        {
                            isAccforAi = true;
                        }
                        else
                        {
                            if (Random.Range(0, 10) < 5)
                            {
                                isdefenceAi = false;
                            }
                            else
                            {
                                isdefenceAi = true;
                            }
                        }
                    }
                }
                else
                {
                    if (Random.Range(0, 10) > 9)
                    {
                        isAccforAi = true;
                    }
                    else
                    {
                        if (Random.Range(0, 10) < 5)
                        {
                            isdefenceAi = false;
                        }
                        else
                        {
                            isdefenceAi = true;
                        }
                    }

                }
            }
        }

       // Set on every call, for either side.
       Anim.SetBool("Ready", true);
    }
    /// <summary>
    /// Maps the input flag to accVal 1 or 0, the only values that getPower and shortModification
    /// test.
    /// </summary>
    public void setAccstate(bool val)
    {
        if(val)
            accVal = 1;
        else
            accVal = 0;
    }

    /// <summary>
    /// Sets isSweepControl; playShort calls it before each stroke to choose the decider.
    /// </summary>
    public void isAutoPlaymodeControl(bool val)
    {
        isSweepControl = val;
    }

    /// <summary>
    /// Stores the foot value that getFootVal returns when joystick control is on.
    /// </summary>
    public void autoFootVal(float val)
    {
        footval_auto = val;
    }
    /// <summary>
    /// Returns the foot value for the chosen ShortVal. With joystick control on it returns
    /// footval_auto; otherwise a fixedFootVal set by DecideShort wins, or else val is compared with
    /// a per-stroke threshold to give 0 or 1. Call it after ShortVal is decided, since the
    /// thresholds depend on it and it may switch Hook or Pull to Flick or Sweep.
    /// </summary>
    public float getFootVal(float val)
    {
        isSweepControl = false;
        // bool.Parse throws unless the stored string is true or false in any case, so the
        // JoystrickControl preference must be saved before any stroke.
        if(!bool.Parse(PlayerPrefs.GetString("JoystrickControl")))
        { 
            isSweepControl = true;
        }       
        if (isSweepControl)
        {
            // 2 is the no-override sentinel.
            if(fixedFootVal!=2)
            {
                return fixedFootVal;
            }
            float retVal = 0f;

            // Example: CoverDrive with val 1.2 passes the threshold of 1 and returns 1; with val
            // 0.8 it returns 0.
            if (ShortVal == BattingAnimatorValues.CoverDrive)
            {
                if (val >= 1f)
                {
                    retVal = 1;
                }
            }
            else if (ShortVal == BattingAnimatorValues.SquareDrive)
            {
                retVal = 1;
            }
            else if (ShortVal == BattingAnimatorValues.SquareCut)
            {
                retVal = 0;

            }
            else if (ShortVal == BattingAnimatorValues.StrightDrive)
            {
                if (val >= 1.6f)
                {
                    retVal = 1;
                }

            }
            else if (ShortVal == BattingAnimatorValues.OnDrive)
            {
                if (val >= 1.75f)
                {
                    retVal = 1;
                }

            }
            else if (ShortVal == BattingAnimatorValues.LateCut)
            {
                if (val >= 0.36f)
                {
                    retVal = 1;
                }

            }
            else if (ShortVal == BattingAnimatorValues.Defence)
            {
                if (val >= 0.59f)
                {
                    retVal = 1;
                }

            }
            else if (ShortVal == BattingAnimatorValues.Hook)
            {
                // Hook gives 0, but if the marker's current selection is Flick or Sweep, the
                // stroke itself is swapped and the if blocks below recompute the foot for it.
                // Example: Hook with selection Flick and val 0.5 ends as Flick with 1.
                retVal = 0;
                if (BowlMarker.GetComponent<markerMovements>().currentShortSelection == BattingAnimatorValues.Flick || BowlMarker.GetComponent<markerMovements>().currentShortSelection == BattingAnimatorValues.Sweep)
                {
                    ShortVal = BowlMarker.GetComponent<markerMovements>().currentShortSelection;
                }


            }
            else if (ShortVal == BattingAnimatorValues.Pull)
            {
                // Pull gives 1 and can be swapped to Flick or Sweep in the same way.
                retVal = 1;
                if (BowlMarker.GetComponent<markerMovements>().currentShortSelection == BattingAnimatorValues.Flick || BowlMarker.GetComponent<markerMovements>().currentShortSelection == BattingAnimatorValues.Sweep)
                {
                    ShortVal = BowlMarker.GetComponent<markerMovements>().currentShortSelection;
                }

            }
            // A separate if chain, so it also catches strokes swapped in by the Hook and Pull
            // branches.
            if (ShortVal == BattingAnimatorValues.Flick)
            {
                // For Flick a low value gives 1: val 0.9 or less returns 1.
                if (val <= .9f)
                {
                    retVal = 1;
                }

                if(fixedFootVal!=2)
                {
                    retVal = fixedFootVal;
                }

            }
            else if (ShortVal == BattingAnimatorValues.Sweep)
            {
                if (val > 1)
                {
                    retVal = 1;
                }
            }

            // SquareCut is decided again here, replacing the 0 set above: any val above -1.5
            // returns 1, so -2 returns 0 and 0 returns 1.
            if (ShortVal == BattingAnimatorValues.SquareCut)
            {
                if (val > -1.5f)
                {
                    retVal = 1;
                }
                else
                {
                    retVal = 0;
                }
            }
            return retVal;
        }
        else
        {
            return footval_auto;
        }
    }

    /// <summary>
    /// Derives the Animator's moveId from val and a per-stroke window: below the back edge gives 1,
    /// above the forward edge gives 2, and inside gives 0. Right-handers shift the window by +0.17;
    /// left-handers negate both edges and compare the other way. Example, CoverDrive right-handed:
    /// the edges are 0.37 and 0.62, so 0.3 gives 1, 0.5 gives 0 and 0.7 gives 2.
    /// </summary>
    void setMovent(float val)
    {
        float retVal = 0f;
        float movement_back = 0f;
        float movement_forward = 0f;
        float offset_val = 0.17f;
        if (ShortVal == BattingAnimatorValues.CoverDrive)
        {
            movement_back = 0.20f;
            movement_forward = 0.45f;
        }
        else if (ShortVal == BattingAnimatorValues.SquareDrive)
        {
            movement_back = 0.7f;
            movement_forward = 0.9f;
        }
        else if (ShortVal == BattingAnimatorValues.SquareCut)
        {
            movement_back = 0.3f;
            movement_forward = 0.6f;
        }
        else if (ShortVal == BattingAnimatorValues.StrightDrive)
        {
            movement_back = -0.10f;
            movement_forward = 0.13f;
        }
        else if (ShortVal == BattingAnimatorValues.OnDrive)
        {
            movement_back = -0.10f;
            movement_forward = 0.01f;
        }
        else if (ShortVal == BattingAnimatorValues.LateCut)
        {
            movement_back = 0.49f;
            movement_forward = 0.65f;
        }
        else if (ShortVal == BattingAnimatorValues.Defence)
        {
            movement_back = 0.13f;
            movement_forward = -0.294f;
        }
        else if (ShortVal == BattingAnimatorValues.Flick)
        {
            movement_back = -0.35f;
            movement_forward = 0.20f;
        }
        else if (ShortVal == BattingAnimatorValues.Sweep)
        {
            movement_back = -0.320f;
            movement_forward = 0.002f;
        }
        else if (ShortVal == BattingAnimatorValues.Hook)
        {
            movement_back = -0.36f;
            movement_forward = 0.34f;
        }
        else if (ShortVal == BattingAnimatorValues.Pull)
        {
            movement_back = -0.25f;
            movement_forward = 0.45f;
        }
        if (bat_isright_hand)
        {
            movement_back += offset_val;
            movement_forward += offset_val;
            if (val < movement_back)
            {
                retVal = 1;
            }
            else if (val > movement_forward)
            {
                retVal = 2;
            }

        }
        else
        {
            // Left-handed example, CoverDrive: the edges become -0.20 + 0.17 = -0.03 and -0.45 -
            // 0.17 = -0.62, so val 0 gives 1 and val -0.7 gives 2.
            movement_back = movement_back * -1;
            movement_forward = movement_forward * -1;
            movement_back += offset_val;
            movement_forward -= offset_val;

            if (val > movement_back)
            {
                retVal = 1;
            }
            else if (val < movement_forward)
            {
                retVal = 2;
            }
        }
        Anim.SetFloat("moveId", retVal);
    }
    /// <summary>
    /// Plays the stroke stored by shortSetter; Update calls it once the ball passes x -5.8.
    /// </summary>
    private void startAutoBat()
    {
        playShortAI(AIShortId);
    }
    /// <summary>
    /// Plays the computer's stroke once. It does nothing until shortSetter has run (isAIValset) or
    /// after a stroke has been played this ball. It copies the AI foot, sets accVal from
    /// isAccforAi, lets shortModification adjust foot and step, then writes the Animator parameters
    /// and starts the stroke.
    /// </summary>
    public void playShortAI(float AIShortId)
    {
        if(!isShortPlayed&&isAIValset)
        {
            isShortPlayed = true;
            ShortVal = AIShortId;
            footVal = AIFootVal;
            accVal = AIAcc;
            // isAccforAi alone decides the final accVal here.
            if (isAccforAi)
            {
                accVal = 1;
            }
            else
            {
                accVal = 0;
            }
            // changeFoolval returns its argument unchanged, so the lofted choice above reaches
            // shortModification below.
            accVal = changeFoolval(accVal);
            // Runs before the Animator writes so that its footVal change is what the Animator
            // receives.
            shortModification();
            Anim.SetFloat("accval", accVal);
            Anim.SetFloat("footVal", footVal);
            Anim.SetFloat("shortId", ShortVal);
            Anim.SetBool("startPlay", true);
            // Written after shortModification, so the AI step value replaces any moveId that
            // method set.
            Anim.SetFloat("moveId", AIMoveId);
            // The bat colliders get true when a stroke starts, and false again in getPower,
            // readyToRunAnim or on a very early timing.
            gameObject.GetComponent<BatPossition>().bat.GetComponent<BatInfo>().hideColliders(true);
        }
    }

    float changeFoolval(float val)
    {
        if (val == 0)
        {
            val = 0f;
        }
        return val;
    }
        /// <summary>
        /// Plays the player's stroke from an input angle and foot value, once per delivery. Swipe
        /// mode (joystick preference off) uses DecideShort, which can set fixedFootVal, and then
        /// getFootVal; joystick mode uses DecideShortJoystrickControl and the raw foot.
        /// shortModification then adjusts foot and step before the Animator is told to play, and
        /// accVal is whatever setAccstate last set.
        /// </summary>
        public void playShort(float angle, float foot)
    {
        if(!BowlMarker)
        {
            // Found by object name when Start had no game manager to take it from.
            BowlMarker = GameObject.Find("BowlMarker");
        }
        if (!isShortPlayed)
        {
            isAutoPlaymodeControl(false);
            if (!bool.Parse(PlayerPrefs.GetString("JoystrickControl")))
            {
                isAutoPlaymodeControl(true);
                // Must come before getFootVal below, which reads ShortVal and any fixedFootVal
                // this sets.
                ShortVal = DecideShort(angle, foot);
            }
            else
            {
                ShortVal = DecideShortJoystrickControl(angle, foot);
            }

            isShortPlayed = true;
            footVal = foot;
            if (isSweepControl)
            {
                footVal = getFootVal(foot);
            }
            
            gameObject.GetComponent<BatPossition>().bat.GetComponent<BatInfo>().hideColliders(true);
            // Runs after the foot is chosen so that its adjustments reach the Animator.
            shortModification();
            Anim.SetFloat("accval", accVal);
            Anim.SetFloat("footVal", footVal);
            Anim.SetFloat("shortId", ShortVal);
            Anim.SetBool("startPlay", true);
        }
    }

    /// <summary>
    /// Plays the leave (WellLeft) when no stroke was made: hides the batting UI, turns the joystick
    /// off, and in swipe mode with a ball present picks one of four foot values from the ball's
    /// place relative to the batsman. Update calls it once the ball passes x 4.3.
    /// </summary>
    public void wellLeftStart()
    {
        if (!isShortPlayed)
        {
            isShortPlayed = true;
            _gameManager.bat_ui.SetActive(false);
            _gameManager.joystick.GetComponent<Joystick>().JoystrickOnOff(false);
            ShortVal = BattingAnimatorValues.WellLeft;
            // A local, so the footVal field keeps its value; without swipe mode or a ball it stays
            // 0.
            float footVal = 0;
            if (isSweepControl)
            {
                if (Ball)
                {
                    float ball_zpos = Ball.transform.position.z;
                    float ball_xpos = Ball.transform.position.x;
                    float Bat_zpos = gameObject.transform.position.z;
                    // Ball level with or past the batsman in z: x beyond 2 gives 0, else 2. Ball
                    // short of him in z: x beyond 2 gives 1, else 3.
                    if (ball_zpos >= Bat_zpos)
                    {
                        if (ball_xpos > 2f)
                        {
                            footVal = 0;
                        }
                        else
                        {
                            footVal = 2;
                        }
                    }
                    else
                    {
                        if (ball_xpos > 2f)
                        {
                            footVal = 1;
                        }
                        else
                        {
                            footVal = 3;
                        }
                    }
                }               
            }     
            Anim.SetFloat("footVal", footVal);
            Anim.SetFloat("shortId", ShortVal);
            Anim.SetBool("startPlay", true);
        }
    }
    /// <summary>
    /// Maps a joystick angle to a stroke by sector: up to 10 or from 325, then up to 60, 100, 140,
    /// 190, 247, 287 and 325. Each sector has a right-handed stroke and a left-handed mirror. The
    /// parameter footval_auto hides the field, and 0 picks the first of a pair (Pull over Flick,
    /// SquareCut over SquareDrive). Bowler type and marker x choose Flick, Hook or Sweep. Example:
    /// angle 120 gives CoverDrive for a right-hander and OnDrive for a left-hander.
    /// </summary>
    float DecideShortJoystrickControl(float angle,float footval_auto)
    {
        float ret=0;
        if (angle <= 10 || angle >= 325) //ontop
        {            
            if (footval_auto == 0)
            {
                ret = BattingAnimatorValues.Pull;
            }
            else
            {
                ret = BattingAnimatorValues.Flick;
            }
            if (!bat_isright_hand)
            {
                if (footval_auto == 0)
                {
                    ret = BattingAnimatorValues.SquareCut;
                }
                else
                {
                    ret = BattingAnimatorValues.SquareDrive;
                }
            }
        }
        else if (angle <= 60)
        {
            // Both foot values give OnDrive.
            if (footval_auto == 0)
            {
                ret = BattingAnimatorValues.OnDrive;
            }
            else
            {
                ret = BattingAnimatorValues.OnDrive;
            }
            if (!bat_isright_hand)
            {
                ret = BattingAnimatorValues.CoverDrive;
            }

        }
        else if (angle <= 100)
        {
            ret = BattingAnimatorValues.StrightDrive;            
        }
        else if (angle <= 140)
        {
            ret = BattingAnimatorValues.CoverDrive;
            if (!bat_isright_hand)
            {
                ret = BattingAnimatorValues.OnDrive;
            }

        }
        else if (angle <= 190)
        {
            if (footval_auto == 0)
            {
                ret = BattingAnimatorValues.SquareCut;
            }
            else
            {
                ret = BattingAnimatorValues.SquareDrive;
            }
            if (!bat_isright_hand)
            {
                if (footval_auto == 0)
                {
                    ret = BattingAnimatorValues.Pull;
                }
                else
                {
                    ret = BattingAnimatorValues.Flick;
                }
            }

        }
        else if (angle <= 247)
        {
            // Example, left-hander with foot 0 against pace: marker x 0.4 gives Flick and x -0.4
            // gives Hook.
            ret = BattingAnimatorValues.LateCut;
            if (!bat_isright_hand)
            {
                if (footval_auto == 0)
                {
                    if (_gameManager.isFastBowl)
                    {
                        if (BowlMarker.transform.position.x >= 0)
                        {
                            ret = BattingAnimatorValues.Flick;

                        }
                        else
                        {
                            ret = BattingAnimatorValues.Hook;
                        }
                    }
                    else
                    {
                        if (BowlMarker.transform.position.x >= 0)
                        {
                            ret = BattingAnimatorValues.Sweep;
                        }
                        else
                        {
                            ret = BattingAnimatorValues.Flick;
                        }
                    }                   
                }
                    else
                    {
                        ret = BattingAnimatorValues.Sweep;     
                
                    }
            }
        }
        else if (angle <= 287)
        {
            ret=BattingAnimatorValues.Defence;
            
        }
        else if (angle <= 325)
        {
            // Reached only for angles above 287 and below 325, since 325 and up were caught by the
            // first test.
            if (footval_auto == 0)
            {
                if (_gameManager.isFastBowl)
                {
                    if (BowlMarker.transform.position.x >= 0)
                    {
                        ret = BattingAnimatorValues.Flick;

                    }
                    else
                    {
                        ret = BattingAnimatorValues.Hook;
                    }
                }
                else
                {
                    if (BowlMarker.transform.position.x >= 0)
                    {
                        ret = BattingAnimatorValues.Sweep;
                    }
                    else
                    {
                        ret = BattingAnimatorValues.Flick;
                    }
                }
            }
            else
            {
                ret = BattingAnimatorValues.Sweep;
            }

            // Left-handers get LateCut here whatever the foot.
            if(!bat_isright_hand)
            {
                ret = BattingAnimatorValues.LateCut;
            }
        }
        return ret;
    }
    /// <summary>
    /// Swipe-mode mapping from angle to stroke, with sectors at 25/345, 60, 110, 160, 190, 260, 280
    /// and the rest. Apart from StrightDrive and Defence, each sector acts only when isSweepControl
    /// is set; otherwise 0 is returned. Marker x chooses between strokes, and some choices also set
    /// fixedFootVal, which getFootVal later returns in place of its threshold test.
    /// </summary>
    float DecideShort(float angle,float footval_auto)
    {
        float ret = 0;
        
        if (angle <= 25 || angle >= 345) //ontop
        {
            if (isSweepControl)
            {
                ret = BattingAnimatorValues.Pull;
                // Example for a right-hander: marker x 0.5 turns Pull into Flick with fixed foot
                // 1.
                if (BowlMarker.transform.position.x > 0.07f)
                {
                    fixedFootVal = 1;
                    ret = BattingAnimatorValues.Flick;
                }              
                if (!bat_isright_hand)
                {
                    if(BowlMarker.transform.position.x>=1)
                    {
                        ret = BattingAnimatorValues.SquareDrive;
                    }
                    else
                    {
                        ret = BattingAnimatorValues.SquareCut;
                    }
                    
                }
            }
        }
        else if (angle <= 60)
        {
            if(isSweepControl)
            {
                ret = BattingAnimatorValues.OnDrive;
                // With accVal 1 and marker x strictly between 1.09 and 1.9, OnDrive becomes Sweep.
                if (accVal == 1)
                {
                    if (BowlMarker.transform.position.x < 1.9f)
                    {
                        if (BowlMarker.transform.position.x > 1.09f)
                        {
                            ret = BattingAnimatorValues.Sweep;
                        }
                    }
                }
                if (!bat_isright_hand)
                {
                    ret = BattingAnimatorValues.CoverDrive;
                }
            }

        }
        else if (angle <= 110)
        {
            ret = BattingAnimatorValues.StrightDrive;
        }
        else if (angle <= 160)
        {
            if(isSweepControl)
            {                
                ret = BattingAnimatorValues.CoverDrive;
                // Foot by marker x: below 0.65 gives 0 and from 0.65 gives 1; left-handers reset
                // it to 2 so that getFootVal computes it.
                fixedFootVal = 0;
                if (BowlMarker.transform.position.x >= 0.65f)
                {
                    fixedFootVal = 1;
                }
                if (!bat_isright_hand)
                {
                    fixedFootVal = 2;
                    ret = BattingAnimatorValues.OnDrive;
                }
               
            }
        }
        else if (angle <= 190)
        {
            if(isSweepControl)
            {
                if (BowlMarker.transform.position.x >= 0.65f)
                {
                    ret = BattingAnimatorValues.SquareDrive;
                }
                else
                {
                    ret = BattingAnimatorValues.SquareCut;
                }

                if (!bat_isright_hand)
                {
                    ret = BattingAnimatorValues.Pull;
                    if (BowlMarker.transform.position.x > 0.07f)
                    {
                        fixedFootVal = 1;
                        ret = BattingAnimatorValues.Flick;
                    }
                }
            }
        }
        else if (angle <= 260)
        {
            if (isSweepControl)
            {
                ret = BattingAnimatorValues.LateCut;
                if (!bat_isright_hand)
                {

                    if (_gameManager.isFastBowl)
                    {

                        if (BowlMarker.transform.position.x >= 0.6f)
                        {
                            fixedFootVal = 0;
                            ret=BattingAnimatorValues.Flick;
                        }                        
                        else
                        {
                            ret= BattingAnimatorValues.Hook;
                        }
                    }
                    else
                    {
                        if (BowlMarker.transform.position.x >= 0.6f)
                        {
                            fixedFootVal = 0;
                            ret = BattingAnimatorValues.Flick;
                        }
                        else
                        {
                            ret = BattingAnimatorValues.Sweep;
                        }
                    }
                }
                
            }
        }
        else if (angle <= 280)
        {
            ret = BattingAnimatorValues.Defence;
        }
        else if (angle <= 354)
        {
            // Reached only for angles above 280 and below 345.
            if (isSweepControl)
            {
                if (_gameManager.isFastBowl)
                {                    
                    if (BowlMarker.transform.position.x >= 0)
                    {
                        fixedFootVal = 0;
                        ret = BattingAnimatorValues.Flick;
                    }
                    else
                    {
                        ret = BattingAnimatorValues.Hook;
                    }

                }
                else
                {
                    // The first else belongs to the inner if: x from 1.9 to 2.4 gives Flick with
                    // foot 0, above 2.4 gives Sweep, and below 1.9 the outer else also gives
                    // Sweep.
                    if (BowlMarker.transform.position.x >= 1.9f)
                        if (BowlMarker.transform.position.x <= 2.4f)
                        {
                            fixedFootVal = 0;
                            ret = BattingAnimatorValues.Flick;
                        }
                        else
                        {
                            ret = BattingAnimatorValues.Sweep;
                        }
                    else
                    {
                        ret = BattingAnimatorValues.Sweep;
                    }
                }
                if (!bat_isright_hand)
                {
                    ret = BattingAnimatorValues.LateCut;
                }
            }
            
        }
        return ret;
    }

    /// <summary>
    /// Returns the striker to his stance for the next delivery. It re-reads the control preference,
    /// restores foot defaults and the fixedFootVal sentinel, clears the per-ball stroke, AI and run
    /// flags, and rebinds the Animator. It then places him at x 3.12 with z -0.19 for right-handers
    /// or 0.19 for left-handers, facing (4,0,4) or (4,0,-4).
    /// </summary>
    public void resetBataman()
    {
        if(!bool.Parse(PlayerPrefs.GetString("JoystrickControl")))
        {
            isSweepControl = true;
        }
        else
        {
            isSweepControl = false;
        }
        footval_auto = 2;
        footVal = 0;
        fixedFootVal = 2;
        isStrikerReady = true;
        isAIValset = false;
        isAIValcall = false;
        Run = 0;
        // Rebind returns the Animator to its default state before the next ball.
        Anim.Rebind();
        startRun_target = false;
        isreadytoRun = true;
        isTutplay = false;
        isAuto = false;
        isAutoRun = false;
        isStartRun = false;
        isShortPlayed = false;
        isRunDelayforAuto = false;
        gameObject.transform.position = new Vector3(3.12f, 0, -0.19f);
		// If there is no Animator, this restored rotation is the final one; otherwise LookAt below
		// replaces it.
		transform.rotation = _initialRotation;
        if (!bat_isright_hand)
        {
            gameObject.transform.position = new Vector3(3.12f, 0, 0.19f);
        }
        if (Anim)
        {
            if (bat_isright_hand)
            {
                gameObject.transform.LookAt(new Vector3(4f, 0, 4f));
            }
            else
            {
                gameObject.transform.LookAt(new Vector3(4f, 0, -4f));
            }
        }
    }
    /// <summary>
    /// Computes the hit vector for the current stroke. It plays the bat sound for the timing and
    /// starts from bat_power, adding 0.15 for the computer side, which may also have its timing
    /// promoted to perfect. It multiplies by 1.45 when accVal is 1, then passes accVal, timing and
    /// power to the stroke's function. Example: bat_power 0.4 for the computer with accVal 1 gives
    /// (0.4 + 0.15) × 1.45 = 0.7975.
    /// </summary>
    public Vector3 getPower(string val)
    {
        val = "batMidCol";
        _gameManager.sounds_game.batsound(timing);
        Vector3 v = new Vector3(0, 0, 0);
        float pow = bat_power;
        if (_gameManager.ScoreCard.currentInn != _gameManager.ScoreCard.myInn)
        {
            pow += .15f;            
            // A non-perfect timing becomes perfect on 7 of the 10 possible draws.
            if (timing != "perfect")
            {
                if (Random.Range(0, 10) < 7)
                {
                    timing = "perfect";
                }
            }
        }
        Debug.Log("timing "+ timing);
        if (accVal == 1)
        {
            pow = pow * 1.45f;
        }
        if (ShortVal == BattingAnimatorValues.CoverDrive)
        {
            v = coverDriveFn(accVal, val, timing, pow);
        }
        else if (ShortVal == BattingAnimatorValues.SquareDrive)
        {
            v = squareDriveFn(accVal, val, timing,pow);
        }
        else if (ShortVal == BattingAnimatorValues.SquareCut)
        {
            v = squarecutFn(accVal, val, timing,pow);
        }
        else if (ShortVal == BattingAnimatorValues.StrightDrive)
        {
            v = strightFn(accVal, val, timing, pow);
        }
        else if (ShortVal == BattingAnimatorValues.OnDrive)
        {
            v = ondriveFn(accVal, val, timing, pow);
        }
        else if (ShortVal == BattingAnimatorValues.LateCut)
        {
            v = latecutFn(accVal, val, timing, pow);
        }
        else if (ShortVal == BattingAnimatorValues.Defence)
        {
            // Defence ignores power and timing and uses a random vector.
            v = new Vector3(Random.Range(-4, -7), Random.Range(-4, -7), Random.Range(5, -5));
        }
        else if (ShortVal == BattingAnimatorValues.Flick)
        {
            // A Flick played with foot 1 uses the pull function; other feet use the flick function
            // with the marker's z.
            if (footVal != 1)
            {
                v = flickFn(accVal, val, timing, pow, _gameManager.bowlmarker.transform.position.z);
            }
            else
            {
                v = pullFn(accVal, val, timing, pow);
            }
        }
        else if (ShortVal == BattingAnimatorValues.Sweep)
        {
            // Sweep with accVal 1 takes the on drive function.
            if (accVal == 1)
            {
                v = ondriveFn(accVal, val, timing, pow);
            }
            else
            {
                v = sweepFn(accVal, val, timing, pow);
            }
        }
        else if (ShortVal == BattingAnimatorValues.Hook)
        {
            v = hookFn(accVal, val, timing, pow);
        }
        else if (ShortVal == BattingAnimatorValues.Pull)
        {
            v = pullFn(accVal, val, timing, pow);
        }
        if (!bat_isright_hand)
        {
            // Negating z mirrors the shot to the left-hander's side.
            v = Vector3.Scale(v, new Vector3(1, 1, -1));
        }
        bathittime = timing;
        // Turns back on the bat colliders that were set to true when the stroke started.
        gameObject.GetComponent<BatPossition>().bat.GetComponent<BatInfo>().hideColliders(false);
        return v;
    }

    /// <summary>
    /// Starts one run toward the far crease: an even Run count heads to x -8.6 and an odd one back
    /// to x 2.6, both at z 1. Update does the moving while startRun_target is set and increments
    /// Run on arrival, which flips the next target.
    /// </summary>
    public void startRun()
    {
        isCancel = false;
        isreadytoRun = false;
        if (Run % 2 == 0)
        {
            target = new Vector3(-8.6f, 0, 1);
        }
        else
        {
            target = new Vector3(2.6f, 0, 1);
        }
        targetDiff = (target - gameObject.transform.position) / MaxMovement;
        currentMove = 0;
        startRun_target = true;
        Anim.SetBool("Run", true);
        Anim.SetBool("RunEnd", false);
    }
    /// <summary>
    /// Turns a run in progress around: the target becomes the crease the run started from, and
    /// isCancel makes Update finish without counting a run. Example: with Run 0, startRun aimed at
    /// -8.6, and cancelRun sends him back to 2.6.
    /// </summary>
    public void cancelRun()
    {
        if (Run % 2 == 1)
        {
            target = new Vector3(-8.6f, 0, 1);
        }
        else
        {
            target = new Vector3(2.6f, 0, 1);
        }
        isCancel = true;
    }

    /// <summary>
    /// Runs every frame. It keeps the idle batsman facing down the pitch, captures the delivery's
    /// aim point once per ball, and moves a running batsman. It also triggers the automatic,
    /// tutorial or leave stroke from the ball's x, and starts automatic runs.
    /// </summary>
    void Update()
    {
        if (Anim)
        {
            // While the Animator's base layer is in LookingAround, the facing is reapplied every
            // frame.
            if (Anim.GetCurrentAnimatorStateInfo(0).IsName("LookingAround"))
            {
                if (bat_isright_hand)
                {
                    gameObject.transform.LookAt(new Vector3(4f, 0, 4f));
                }
                else
                {
                    gameObject.transform.LookAt(new Vector3(4f, 0, -4f));
                }
            }
        }
        if (Ball)
        {
            // Runs once per delivery: isAIValcall is set here and only resetBataman clears it.
            if (!isAIValcall 
                && (Ball.GetComponent<BallScript>().isBowling))
            {
                markerPos = Ball_marker.transform.position;
                xpos = Ball_marker.transform.position.x;
                zPos = Ball_marker.transform.position.z;
                isAIValcall = true;
                // The computer batsman picks his stroke from that spot.
                if (isAuto)
                {
                    // AIBatting ends in shortSetter, which sets isAIValset and so lets
                    // startAutoBat play later.
                    AIBatting(xpos, zPos);
                }
            }
        }
        if (startRun_target)
        {
            // Faces the target every frame while running, including after a cancel changes it.
            gameObject.transform.LookAt(target);
            if(!isCancel)
            {
                // Running speed in units per second: 4.5 in a test match, 5 when the match has
                // more than 20 overs, otherwise 5.5.
                if (_gameManager.MatchDetail_val.isTestMatch)
                {
                    transform.position = Vector3.MoveTowards(transform.position, target, Time.deltaTime * 4.5f);
                }
                else if(_gameManager.MatchDetail_val.getMaxOver()>20)
                {
                    transform.position = Vector3.MoveTowards(transform.position, target, Time.deltaTime * 5f);
                }
                else
                {
                    transform.position = Vector3.MoveTowards(transform.position, target, Time.deltaTime * 5.5f);
                }

                // Within 3 units of the crease the cancel option is hidden.
                if (Vector3.Distance(target, gameObject.transform.position) < 3)
                {
                    _gameManager.showRunCancelBtn(false,false);
                }
                // On arrival within 0.1 units: stop, count the run unless the batsman is out, and
                // face back along the pitch.
                if (Vector3.Distance(target, gameObject.transform.position) < .1f)
                {
                    startRun_target = false;
                    if (isAuto)
                    {
                        // In auto mode the next automatic run waits until aiRunDelay clears this
                        // flag after 0.5 s.
                        isRunDelayforAuto = true;
                        StartCoroutine(aiRunDelay());
                    }
                    _gameManager.showRunCancelBtn(true, false);
                    Anim.SetBool("RunEnd", true);
                    Anim.SetBool("Run", false);
                    isreadytoRun = true;
                    if (!_gameManager._isOut)
                    {
                        Run++;
                    }
                    // Looks toward the other end, then turns 90 degrees: -90 for right-handers and
                    // +90 for left-handers.
                    if (gameObject.transform.position.x > 0)
                    {
                        gameObject.transform.LookAt(new Vector3(-8.3f, 0, gameObject.transform.position.z));
                    }
                    else
                    {
                        gameObject.transform.LookAt(new Vector3(2.78f, 0, gameObject.transform.position.z));
                    }
                    if (!bat_isright_hand)
                    {
                        gameObject.transform.Rotate(new Vector3(0, 90, 0));
                    }
                    else
                    {
                        gameObject.transform.Rotate(new Vector3(0, -90, 0));
                    }
                }
            }
            else
            {
                // Cancelled run: same speeds, the cancel option stays hidden, and arrival counts
                // no run.
                if (_gameManager.MatchDetail_val.isTestMatch)
                {
                    transform.position = Vector3.MoveTowards(transform.position, target, Time.deltaTime * 4.5f);
                }
                else if (_gameManager.MatchDetail_val.getMaxOver() > 20)
                {
                    transform.position = Vector3.MoveTowards(transform.position, target, Time.deltaTime * 5f);
                }
                else
                {
                    transform.position = Vector3.MoveTowards(transform.position, target, Time.deltaTime * 5.5f);
                }
                _gameManager.showRunCancelBtn(false,false);
                if (Vector3.Distance(target, gameObject.transform.position) < .1f)
                {
                    _gameManager.showRunCancelBtn(true, false);
                    startRun_target = false;
                    Anim.SetBool("RunEnd", true);
                    Anim.SetBool("Run", false);
                    isreadytoRun = true;
                    if (gameObject.transform.position.x > 0)
                    {
                        gameObject.transform.LookAt(new Vector3(-8.3f, 0, gameObject.transform.position.z));
                    }
                    else
                    {
                        gameObject.transform.LookAt(new Vector3(2.78f, 0, gameObject.transform.position.z));
                    }
                    if (!bat_isright_hand)
                    {
                        gameObject.transform.Rotate(new Vector3(0, 90, 0));
                    }
                    else
                    {
                        gameObject.transform.Rotate(new Vector3(0, -90, 0));
                    }
                }
            }

        }
        // Auto mode: the stroke fires once the aim point has been read and the ball passes x -5.8;
        // isAutoRun is set every frame here so that the automatic running below takes over after
        // the stroke.
        if (isAuto&&!isShortPlayed)
        {
            if (Ball)
            {
                if (isAIValcall)
                {
                    if (Ball.transform.position.x > -5.8f)
                    {
                        startAutoBat();
                    }
                }
            }
            isAutoRun = true;
            isStartRun = true;
        }
        else if(isTutplay)
        {
            if (Ball)
            {
                // Tutorial: the preset angle is played once the ball passes x -1.5, with the
                // marker's x as the foot value.
                if (Ball.transform.position.x > -1.5f)
                {
                    isTutplay = false;
                    playShort(shortAngle, Ball_marker.transform.position.x);
                }
                else if(_gameManager.isArrow)
                {
                    if (Ball.transform.position.x > 0f)
                    {
                        _gameManager.isArrow = false;
                        _gameManager.tutorial_panel.SetActive(true);
                    }
                }
            }
        }

        if(!isShortPlayed)
        {
            if (Ball)
            {
                // No stroke by x 4.3 means the ball was left.
                if (Ball.transform.position.x > 4.3f)
                {
                    wellLeftStart();
                }
            }
        }

        if (isAutoRun && !startRun_target)
        {
            if (!isRunDelayforAuto)
            {
                // An automatic run starts when the ball is more than 15 units from the origin and
                // fielding is under way; isRunDelayforAuto stops a second call until aiRunDelay
                // clears it.
                if (Vector3.Distance(_gameManager.ball.transform.position, new Vector3(0, 0, 0)) > 15)
                {
                    if(_gameManager._fieldingManager._isFielding)
                    {
                        isRunDelayforAuto = true;
                        _gameManager.startRun();
                    }
                }
            }
        }
    }
    /// <summary>
    /// Clears isRunDelayforAuto half a second after an automatic run ends, allowing the next one.
    /// </summary>
    IEnumerator aiRunDelay()
    {
        yield return new WaitForSeconds(0.5f);
        isRunDelayforAuto = false;
    }

    /// <summary>
    /// Sets up a tutorial ball. val 1 plays angle 135 (45 for a left-hander) at power 0.83, and val
    /// 2 plays 90 at 0.8. Any other value plays 0 (250 for a left-hander) at 0.3 and turns on the
    /// run tutorial. isTutplay makes Update play the stroke when the ball arrives.
    /// </summary>
    public void TutorialShortDesider(int val)
    {
        isTutplay = true;
        if (val == 1)
        {
            bat_power = .83f;
            shortAngle = 135;
            if(!_gameManager.isRightHandBat)
            {
                shortAngle = 45f;
            }
        }
        else if (val == 2)
        {
            shortAngle = 90;
            bat_power = .8f;
        }
        else
        {
            shortAngle = 0;
            _gameManager.isRunTut = true; 
            bat_power = .3f;
            if (!_gameManager.isRightHandBat)
            {
                shortAngle = 250f;
            }
        }
    }
    public void readyToRunAnim()
    {
        gameObject.GetComponent<BatPossition>().bat.GetComponent<BatInfo>().hideColliders(false);
    }

    /// <summary>
    /// Stores the timing that getPower will use; a very early timing in any case turns the bat
    /// colliders back on at once if the bat exists.
    /// </summary>
    public void getTiming(string val)
    {
        timing = val;
        
        if (timing.ToLower() == "veryearly")
        {
            if (gameObject.GetComponent<BatPossition>().bat)
            {
                gameObject.GetComponent<BatPossition>().bat.GetComponent<BatInfo>().hideColliders(false);
            }
        }          
    }
    public void isEnableBodyHit(bool val)
    {
        bodyCollider.isTrigger = val;
    }

    /// <summary>
    /// Passes a step value to the Animator, swapping sides for left-handers: 2 becomes 1, and every
    /// other value, 0 included, becomes 2.
    /// </summary>
    public void moveBatsmanToRightandLeft(float val)
    {
        if(bat_isright_hand)
        {
            Anim.SetFloat("moveId", val);
        }
        else
        {
            if(val==2)
            {
                val = 1;
            }
            else
            {
                val = 2;
            }
            Anim.SetFloat("moveId", val);
        }
    }

    /// <summary>
    /// Chooses the computer's stroke from the aim point. Against spin, a ball with x below 0.3 is
    /// never defended. xpos sorts the length: 2.9 and up is a yorker, above 1.18 full, above 0.12
    /// good, else short. The matching method sets Bounce and calls shortSetter, and that Bounce is
    /// returned; for example, x 1.5 gives a full length.
    /// </summary>
    public float AIBatting(float xpos, float zpos)
    {
        if (!_gameManager.isFastBowl && xpos < 0.3f)
        {
            isdefenceAi = false;
        }
        // For defence the length method still runs so that Bounce is set, then DecideShort case 4
        // overwrites its stroke with Defence.
        if (isdefenceAi)
        {
            if (xpos >= 2.9f)
            {
                Bounce = YokerLengthBall(xpos, zpos);
            }
            else if (xpos > 1.18f)
            {
                Bounce = FullLengthBall(xpos, zpos);
            }
            else if (xpos > 0.12f)
            {
                Bounce = GoodLengthBall(xpos, zpos);
            }
            else
            {
                Bounce = ShortLengthBall(xpos, zpos);
            }
            return DecideShort(4, xpos, zpos);
        }

        int lengthId;
        if (xpos >= 2.9f)
        {
            lengthId = 0;
        }
        else if (xpos > 1.18f)
        {
            lengthId = 1;
        }
        else if (xpos > 0.12f)
        {
            lengthId = 2;
        }
        else
        {
            lengthId = 3;
        }
        return DecideShort(lengthId, xpos, zpos);
    }

    /// <summary>
    /// Stores the computer's pending stroke and marks it ready for playShortAI; later calls in the
    /// same ball replace earlier ones.
    /// </summary>
    public void shortSetter(float _AIShortId, float _AIAcc, float _AIFootVal, float _AIMoveId)
    {
        AIShortId = _AIShortId;
        AIAcc = _AIAcc;
        AIFootVal = _AIFootVal;
        AIMoveId = _AIMoveId;
        isAIValset = true;
    }

    /// <summary>
    /// Runs the length method for ids 0 to 3 and returns Bounce; id 4 only sets Defence and returns
    /// the Bounce already set.
    /// </summary>
    float DecideShort(int val, float xpos, float zpos)
    {
        switch (val)
        {
            case 0:
                Bounce = YokerLengthBall(xpos, zpos);
                break;
            case 1:
                Bounce = FullLengthBall(xpos, zpos);
                break;
            case 2:
                Bounce = GoodLengthBall(xpos, zpos);
                break;
            case 3:
                // Short balls from spinners are never played with accVal 1.
                if (!_gameManager.isFastBowl)
                {
                    isAccforAi = false;
                }
                Bounce = ShortLengthBall(xpos, zpos);
                break;
            case 4:
                shortSetter(BattingAnimatorValues.Defence, air, backfoot, 0f);
                break;
        }
        return Bounce;
    }

    /// <summary>
    /// Stroke table for short balls. Bounce is drawn first: 395 to 434 against pace and 350 to 389
    /// otherwise. Then x (below -0.75 or not) and the lateral band, with thresholds 0.6, 0.3 and 0
    /// mirrored for left-handers, pick stroke and step, while pace, right-arm off-spin or other
    /// bowling picks the variant. Example: right-hander, pace, x -1, z 0.7 gives SquareCut with no
    /// step.
    /// </summary>
    float ShortLengthBall(float _xpos, float _zpos)
    {
        bool rightBat = _gameManager.isRightHandBat;
        bool fast = _gameManager.isFastBowl;
        bool offSpinRight = _gameManager.isOffSpin && _gameManager.isRightHandBowl;
        if (fast)
        {
            Bounce = Random.Range(395, 435);
        }
        else
        {
            Bounce = Random.Range(350, 390);
        }

        if (_xpos < -0.75)
        {
            if (rightBat ? zPos > 0.6 : zPos < -0.6)
            {
                if (fast)
                {
                    shortSetter(BattingAnimatorValues.SquareCut, air, backfoot, 0f);
                }
                else if (offSpinRight)
                {
                    shortSetter(BattingAnimatorValues.SquareCut, normal, backfoot, rightBat ? 0f : moveforward);
                }
                else
                {
                    shortSetter(BattingAnimatorValues.SquareCut, normal, backfoot, rightBat ? moveforward : 0f);
                }
            }
            else if (rightBat ? zPos > 0.3 : zPos < -0.3)
            {
                if (fast)
                {
                    shortSetter(BattingAnimatorValues.Hook, air, backfoot, moveforward);
                }
                else if (offSpinRight)
                {
                    shortSetter(BattingAnimatorValues.Pull, air, backfoot, rightBat ? 0f : moveforward);
                }
                else
                {
                    shortSetter(BattingAnimatorValues.Pull, air, backfoot, rightBat ? moveforward : 0f);
                }
            }
            else if (rightBat ? _zpos > 0f : zPos < 0f)
            {
                if (fast)
                {
                    shortSetter(BattingAnimatorValues.Hook, air, backfoot, 0f);
                }
                else if (offSpinRight)
                {
                    shortSetter(BattingAnimatorValues.Pull, air, backfoot, 0f);
                }
                else
                {
                    shortSetter(BattingAnimatorValues.Pull, air, backfoot, rightBat ? moveforward : moveback);
                }
            }
            else if (fast)
            {
                if (rightBat)
                {
                    shortSetter(BattingAnimatorValues.Hook, air, backfoot, _zpos < -0.3f ? moveback : 0f);
                }
                else
                {
                    shortSetter(BattingAnimatorValues.Hook, air, backfoot, _zpos > 0.3f ? moveback : 0f);
                }
            }
            else if (offSpinRight)
            {
                shortSetter(BattingAnimatorValues.Pull, air, backfoot, moveback);
            }
            else
            {
                shortSetter(BattingAnimatorValues.Pull, air, backfoot, rightBat ? moveback : 0f);
            }
        }
        else if (rightBat ? zPos > 0.6 : zPos < -0.6)
        {
            if (fast)
            {
                shortSetter(BattingAnimatorValues.SquareCut, air, backfoot, 0f);
            }
            else if (offSpinRight)
            {
                isAccforAi = false;
                shortSetter(BattingAnimatorValues.SquareCut, normal, backfoot, rightBat ? 0f : moveforward);
            }
            else
            {
                isAccforAi = false;
                shortSetter(BattingAnimatorValues.SquareCut, normal, backfoot, rightBat ? moveforward : 0f);
            }
        }
        else if (rightBat ? _zpos > 0.3f : zPos < -0.3)
        {
            if (fast)
            {
                shortSetter(BattingAnimatorValues.Pull, rightBat ? air : normal, backfoot, moveforward);
            }
            else if (offSpinRight)
            {
                shortSetter(BattingAnimatorValues.Pull, air, backfoot, rightBat ? 0f : moveforward);
            }
            else
            {
                shortSetter(BattingAnimatorValues.Pull, air, backfoot, rightBat ? moveforward : 0f);
            }
        }
        else if (rightBat ? _zpos > 0f : zPos < 0f)
        {
            if (fast || offSpinRight)
            {
                shortSetter(BattingAnimatorValues.Pull, air, backfoot, 0f);
            }
            else
            {
                shortSetter(BattingAnimatorValues.Pull, rightBat ? normal : air, backfoot, 0f);
            }
        }
        else if (fast)
        {
            // Ball on the far side of the batsman: a step back, with Pull or Hook chosen by
            // handedness and bowler type.
            shortSetter(rightBat ? BattingAnimatorValues.Pull : BattingAnimatorValues.Hook, air, backfoot, moveback);
        }
        else if (offSpinRight)
        {
            shortSetter(rightBat ? BattingAnimatorValues.CoverDrive : BattingAnimatorValues.Pull, air, backfoot, moveback);
        }
        else
        {
            shortSetter(rightBat ? BattingAnimatorValues.Pull : BattingAnimatorValues.CoverDrive, air, backfoot, moveback);
        }
        return Bounce;
    }

    /// <summary>
    /// Stroke table for good-length balls: Bounce is 180 to 219 against pace and 150 to 199
    /// otherwise, then x above 0.55 or not and the lateral band pick the stroke. For x at or below
    /// 0.55 with the ball on the far side no rule matches, so shortSetter is not called for that
    /// ball.
    /// </summary>
    float GoodLengthBall(float _xpos, float _zpos)
    {
        bool rightBat = _gameManager.isRightHandBat;
        bool fast = _gameManager.isFastBowl;
        bool offSpinRight = _gameManager.isOffSpin && _gameManager.isRightHandBowl;
        if (fast)
        {
            Bounce = Random.Range(180, 220);
        }
        else
        {
            Bounce = Random.Range(150, 200);
        }

        if (_xpos > 0.55f)
        {
            if (rightBat ? _zpos > 0.6f : zPos < -0.6)
            {
                if (fast)
                {
                    shortSetter(BattingAnimatorValues.SquareCut, normal, backfoot, rightBat ? moveforward : 0f);
                }
                else if (offSpinRight)
                {
                    isAccforAi = false;
                    shortSetter(BattingAnimatorValues.SquareCut, normal, backfoot, rightBat ? moveforward : 0f);
                }
                else
                {
                    isAccforAi = false;
                    shortSetter(BattingAnimatorValues.SquareCut, normal, backfoot, moveforward);
                }
            }
            else if (rightBat ? _zpos > 0.3f : zPos < -0.3)
            {
                shortSetter(BattingAnimatorValues.CoverDrive, normal, backfoot, (fast || offSpinRight) ? 0f : moveback);
            }
            else if (rightBat ? _zpos > 0f : zPos < 0f)
            {
                shortSetter(BattingAnimatorValues.Pull, normal, backfoot, (fast || offSpinRight) ? 0f : moveback);
            }
            else if (_zpos > -0.1)
            {
                // These bands use _zpos directly for either hand: above -0.1 gives OnDrive, above
                // -0.17 Pull, and lower Flick on the front foot.
                shortSetter(BattingAnimatorValues.OnDrive, normal, backfoot, (fast || offSpinRight) ? 0f : moveforward);
            }
            else if (_zpos > -0.17)
            {
                shortSetter(BattingAnimatorValues.Pull, normal, backfoot, (fast || offSpinRight) ? moveback : 0f);
            }
            else
            {
                shortSetter(BattingAnimatorValues.Flick, normal, frontfoot, moveback);
            }
        }
        else if (rightBat ? _zpos > 0.6 : zPos < -0.6)
        {
            shortSetter(BattingAnimatorValues.SquareCut, normal, backfoot, (fast || offSpinRight) ? 0f : moveforward);
        }
        else if (rightBat ? _zpos > 0.3 : zPos < -0.3)
        {
            shortSetter(BattingAnimatorValues.CoverDrive, air, backfoot, 0f);
        }
        else if (rightBat ? _zpos > 0f : zPos < 0f)
        {
            if (rightBat ? _zpos > -0.35 && zPos < -0.2 : _zpos > 0.35)
            {
                shortSetter(BattingAnimatorValues.Flick, air, frontfoot, (fast || offSpinRight) ? 0f : moveforward);
            }
            else
            {
                shortSetter(BattingAnimatorValues.OnDrive, air, backfoot, (fast || offSpinRight) ? moveback : 0f);
            }
        }
        return Bounce;
    }

    /// <summary>
    /// Stroke table for full balls. Above x 2 the stroke uses acc normal and Bounce 210 for pace or
    /// 225 otherwise. Otherwise it uses acc air and Bounce 220 or 225, lowered to 215 for pace or
    /// 175 for right-arm off-spin on some lines. Lateral bands, mirrored for left-handers, pick
    /// from LateCut round to Sweep; the foot is front unless a band sets back.
    /// </summary>
    float FullLengthBall(float _xpos, float _zpos)
    {
        bool rightBat = _gameManager.isRightHandBat;
        bool fast = _gameManager.isFastBowl;
        bool offSpinRight = _gameManager.isOffSpin && _gameManager.isRightHandBowl;
        bool steady = fast || offSpinRight;
        float shortId;
        float foot = frontfoot;
        float move;

        if (_xpos > 2f)
        {
            // Example: pace to a right-hander at x 2.5 and z 0.4 gives Bounce 210 and CoverDrive
            // on the back foot, stepping back since steady is true.
            Bounce = fast ? 210f : 225f;
            if (rightBat ? _zpos > 0.6f : zPos < -0.6)
            {
                shortId = BattingAnimatorValues.LateCut;
                move = steady ? 0f : moveback;
            }
            else if (rightBat ? _zpos > 0.3f : zPos < -0.3)
            {
                shortId = BattingAnimatorValues.CoverDrive;
                foot = backfoot;
                move = steady ? moveback : moveforward;
            }
            else if (rightBat ? _zpos >= 0f : _zpos <= 0f)
            {
                shortId = BattingAnimatorValues.StrightDrive;
                move = steady ? 0f : moveforward;
            }
            else if (rightBat ? _zpos > -0.1 : _zpos > 0.1)
            {
                shortId = BattingAnimatorValues.StrightDrive;
                move = steady ? 0f : moveback;
            }
            else if (rightBat ? _zpos > -0.08 : _zpos > 0.08)
            {
                shortId = BattingAnimatorValues.Flick;
                foot = backfoot;
                move = steady ? 0f : moveback;
            }
            else if (rightBat ? _zpos > -0.17 : _zpos > 0.17)
            {
                shortId = BattingAnimatorValues.OnDrive;
                move = moveback;
            }
            else
            {
                shortId = BattingAnimatorValues.Sweep;
                move = moveback;
            }
            shortSetter(shortId, normal, foot, move);
        }
        else
        {
            Bounce = fast ? 220f : 225f;
            if (rightBat ? _zpos > 0.3f : _zpos < -0.3f)
            {
                Bounce = fast ? 215f : 225f;
                shortId = BattingAnimatorValues.CoverDrive;
                move = steady ? 0f : moveback;
            }
            else if (rightBat ? _zpos > 0f : _zpos < 0f)
            {
                // Example: right-arm off-spin to a right-hander at z 0.1 sets Bounce 175 and
                // StrightDrive without a step.
                if (fast)
                {
                    Bounce = 215f;
                }
                else if (offSpinRight)
                {
                    Bounce = 175f;
                }
                shortId = BattingAnimatorValues.StrightDrive;
                move = steady ? 0f : moveback;
            }
            else if (_zpos > 0f)
            {
                shortId = BattingAnimatorValues.StrightDrive;
                move = steady ? 0f : moveforward;
            }
            else if (rightBat ? _zpos > -0.08 : _zpos > 0.08)
            {
                shortId = BattingAnimatorValues.Flick;
                foot = backfoot;
                move = steady ? 0f : moveforward;
            }
            else if (rightBat ? _zpos > -0.17 : _zpos > 0.17)
            {
                shortId = BattingAnimatorValues.OnDrive;
                move = (!fast && offSpinRight) ? moveforward : moveback;
            }
            else
            {
                shortId = BattingAnimatorValues.Sweep;
                move = steady ? moveback : moveforward;
            }
            shortSetter(shortId, air, foot, move);
        }
        return Bounce;
    }

    /// <summary>
    /// Stroke table for yorker-length balls. Bounce is always 230; x above 3.1 up to 3.55 uses acc
    /// air and other lengths use normal. Lateral bands at 0.6, 0.4 and 0, mirrored for
    /// left-handers, pick SquareDrive, CoverDrive, StrightDrive or the leg-side stroke.
    /// </summary>
    float YokerLengthBall(float _xpos, float _zpos)
    {
        bool rightBat = _gameManager.isRightHandBat;
        Bounce = 230f;
        if (_xpos > 3.1f && _xpos <= 3.55f)
        {
            if (rightBat ? _zpos > 0.6f : _zpos < -0.6)
            {
                shortSetter(BattingAnimatorValues.SquareDrive, air, frontfoot, moveforward);
            }
            else if (rightBat ? _zpos > 0.4f : _zpos < -0.4)
            {
                shortSetter(BattingAnimatorValues.CoverDrive, air, frontfoot, 0f);
            }
            else if (rightBat ? _zpos > 0f : _zpos < 0f)
            {
                shortSetter(BattingAnimatorValues.StrightDrive, air, frontfoot, 0f);
            }
            else if (rightBat ? _zpos < 0f : _zpos > 0f)
            {
                bool stepBack = rightBat ? _zpos <= -0.2f : _zpos <= 0.3;
                shortSetter(BattingAnimatorValues.OnDrive, air, frontfoot, stepBack ? moveback : 0f);
            }
        }
        else if (_xpos >= 3.01)
        {
            // x from 3.01 to 3.1, or above 3.55, lands here, mostly on the back foot.
            if (rightBat ? _zpos > 0.6f : _zpos < -0.6)
            {
                shortSetter(BattingAnimatorValues.SquareDrive, normal, frontfoot, moveforward);
            }
            else if (rightBat ? _zpos > 0.4f : _zpos < -0.4)
            {
                shortSetter(BattingAnimatorValues.CoverDrive, normal, backfoot, 0f);
            }
            else if (rightBat ? _zpos > 0f : _zpos < 0f)
            {
                shortSetter(BattingAnimatorValues.StrightDrive, normal, backfoot, 0f);
            }
            else if (rightBat ? _zpos < 0f : _zpos > 0f)
            {
                shortSetter(BattingAnimatorValues.Flick, normal, backfoot, moveback);
            }
        }
        else
        {
            if (rightBat ? _zpos > 0.6f : _zpos < -0.6)
            {
                shortSetter(BattingAnimatorValues.SquareDrive, normal, frontfoot, moveforward);
            }
            else if (rightBat ? _zpos > 0.4f : _zpos < -0.4)
            {
                shortSetter(BattingAnimatorValues.CoverDrive, normal, frontfoot, 0f);
            }
            else if (rightBat ? _zpos > 0f : _zpos < 0f)
            {
                shortSetter(BattingAnimatorValues.StrightDrive, normal, frontfoot, 0f);
            }
            else if (rightBat ? _zpos < 0f : _zpos > 0f)
            {
                bool stepBack = rightBat ? _zpos <= -0.2f : _zpos <= 0.3;
                shortSetter(BattingAnimatorValues.OnDrive, normal, frontfoot, stepBack ? moveback : 0f);
            }
        }

        // Half of all yorkers are then defended whatever was chosen: draws of 5 to 9 replace the
        // stroke.
        if (Random.Range(0, 10) > 4)
        {
            shortSetter(BattingAnimatorValues.Defence, normal, backfoot, 0f);
        }
        return Bounce;
    }

    /// <summary>
    /// Sorts a z position into band 1 to 4 using thresholds 0.6, 0.3 and 0, mirrored for
    /// left-handers, stores it in pitcharea and returns that band's value. Example: a right-hander
    /// at z 0.4 is band 2.
    /// </summary>
    public float getSwingAI(float _zPos)
    {
        if (_gameManager.isRightHandBat)
        {
            if (_zPos > .6)
            {
                pitcharea = 1;
            }
            else if (_zPos > .3)
            {
                pitcharea = 2;
            }
            else if (_zPos > 0f)
            {
                pitcharea = 3;
            }
            else
            {
                pitcharea = 4;
            }
            return _getSwingAI(pitcharea);
        }
        else
        {
            if (_zPos < -.6)
            {
                pitcharea = 1;
            }
            else if (_zPos < -.3)
            {
                pitcharea = 2;
            }
            else if (_zPos < 0f)
            {
                pitcharea = 3;
            }
            else
            {
                pitcharea = 4;
            }
            return _getSwingAI(pitcharea);
        }
    }

    /// <summary>
    /// Returns 0 for a band outside 1 to 4.
    /// </summary>
    float _getSwingAI(int pitcharea)
    {
        returnValIn = 0;
        switch (pitcharea)
        {
            case 1:
                returnValIn = leftcarnor();
                break;
            case 2:
                returnValIn = left();
                break;
            case 3:
                returnValIn = center();
                break;
            case 4:
                returnValIn = outofbatsman();
                break;
        }
        return returnValIn;
    }

    /// <summary>
    /// Band 1 value: -80 for a right-arm off-spinner, or -50 on isOverSide; 50 for everyone else,
    /// or 80 on isOverSide. The other three helpers follow the same pattern with their own numbers.
    /// </summary>
    float leftcarnor()
    {   
        Debug.Log("leftcarnor");
        if (_gameManager.isOffSpin && _gameManager.isRightHandBowl)
        {
            returnVal = -80;
            if (_gameManager.isOverSide)
            {
                returnVal = -50;
            }
        }
        else
        {
            returnVal = 50;
            if (_gameManager.isOverSide)
            {
                returnVal = 80;
            }
        }
        return returnVal;
    }

    float left()
    {
        Debug.Log("left");
        if (_gameManager.isOffSpin && _gameManager.isRightHandBowl)
        {
            returnVal = -80;
            if (_gameManager.isOverSide)
            {
                returnVal = -60;
            }
        }
        else
        {
            returnVal = 50;
            if (_gameManager.isOverSide)
            {
                returnVal = 80;
            }
        }
        return returnVal;
    }

    float center()
    {
        Debug.Log("center");
        if (_gameManager.isOffSpin && _gameManager.isRightHandBowl)
        {
            returnVal = -60;
            if (_gameManager.isOverSide)
            {
                returnVal = -60;
            }
        }
        else
        {
            returnVal = 50;
            if (_gameManager.isOverSide)
            {
                returnVal = 80;
            }
        }
        return returnVal;
    }

    float outofbatsman()
    {
        Debug.Log("outofbatsman");
        if (_gameManager.isOffSpin && _gameManager.isRightHandBowl)
        {
            returnVal = -80;
            if (_gameManager.isOverSide)
            {
                returnVal = -50;
            }
        }
        else
        {
            returnVal = 70;
            if (_gameManager.isOverSide)
            {
                returnVal = 80;
            }
        }
        return returnVal;
    }

    /// <summary>
    /// Fine-tunes the chosen stroke before the Animator plays it, using the marker's position. For
    /// CoverDrive, StrightDrive and Defence, the z gap between marker and batsman (sign flipped for
    /// left-handers) sets a half foot value or a moveId step. For SquareDrive and SquareCut the
    /// marker's x picks the foot, and other strokes are left alone.
    /// </summary>
    public void shortModification()
    {
        if (ShortVal == BattingAnimatorValues.CoverDrive)
        {
            if (accVal == 1)
            {
                if (footVal == 1)
                {
                    if (_gameManager.isRightHandBat)
                    {
                        // Example: batsman at z -0.19 and marker at 0.6 give a gap of 0.79, above
                        // 0.65, so footVal becomes 0.5; a gap under 0.2 sets moveId 1 instead.
                        if (_gameManager.bowlmarker.transform.position.z - gameObject.transform.position.z > .65f)
                        {
                                footVal = .5f;
                        }
                        else if (_gameManager.bowlmarker.transform.position.z - gameObject.transform.position.z < .2f)
                        {
                            Anim.SetFloat("moveId", 1);
                        }
                    }
                    else
                    {
                        if (_gameManager.bowlmarker.transform.position.z - gameObject.transform.position.z < -.65f)
                        {
                            footVal = .5f;
                        }
                        else if (_gameManager.bowlmarker.transform.position.z - gameObject.transform.position.z > -.2f)
                        {
                            Anim.SetFloat("moveId", 1);
                        }
                    }
                }
                else
                {
                    // Other feet: a gap over 0.45 sets moveId 2, and under 0.1 sets moveId 1.
                    if (_gameManager.isRightHandBat)
                    {
                        if (_gameManager.bowlmarker.transform.position.z - gameObject.transform.position.z > .45f)
                        {
                            Anim.SetFloat("moveId", 2);
                        }
                        else if (_gameManager.bowlmarker.transform.position.z - gameObject.transform.position.z < .1f)
                        {
                            Anim.SetFloat("moveId", 1);
                        }
                    }
                    else
                    {
                        if (_gameManager.bowlmarker.transform.position.z - gameObject.transform.position.z < -.45f)
                        {
                            Anim.SetFloat("moveId", 2);
                        }
                        else if (_gameManager.bowlmarker.transform.position.z - gameObject.transform.position.z > -.1f)
                        {
                            Anim.SetFloat("moveId", 1);
                        }
                    }
                }
            }
            else if (footVal == 1)
            {
                if (_gameManager.isRightHandBat)
                {
                    if (_gameManager.bowlmarker.transform.position.z - gameObject.transform.position.z > .65f)
                    {
                        footVal = .5f;
                    }
                }
                else
                {
                    if (_gameManager.bowlmarker.transform.position.z - gameObject.transform.position.z < -.65f)
                    {
                        footVal = .5f;
                    }
                }
            }

        }
        else if (ShortVal == BattingAnimatorValues.SquareDrive)
        {
            // Marker beyond x 2.8 gives foot 0, otherwise 1.
            if(_gameManager.bowlmarker.transform.position.x>2.8f)
            {
                footVal = 0;
            }
            else
            {
                footVal = 1;
            }
        }
        else if (ShortVal == BattingAnimatorValues.SquareCut)
        {
            // Marker beyond x -2 gives foot 1, otherwise 0.
            if(_gameManager.bowlmarker.transform.position.x>-2.0f)
            {
                footVal = 1;
            }
            else
            {
                footVal = 0;
            }
        }
        else if (ShortVal == BattingAnimatorValues.StrightDrive||ShortVal == BattingAnimatorValues.Defence)
        {
            if (_gameManager.isRightHandBat)
            {
                // A gap over 0.25 sets moveId 2 and under 0.1 sets moveId 1; between them no step
                // is set.
                if (_gameManager.bowlmarker.transform.position.z - gameObject.transform.position.z > .25f)
                {
                    Anim.SetFloat("moveId", 2);
                }
                else if (_gameManager.bowlmarker.transform.position.z - gameObject.transform.position.z < .1f)
                {
                    Anim.SetFloat("moveId", 1);
                }
            }
            else
            {
                if (_gameManager.bowlmarker.transform.position.z - gameObject.transform.position.z < -.25f)
                {
                    Anim.SetFloat("moveId", 2);
                }
                else if (_gameManager.bowlmarker.transform.position.z - gameObject.transform.position.z > -.1f)
                {
                    Anim.SetFloat("moveId", 1);
                }
                else if (_gameManager.bowlmarker.transform.position.x < 2f)
                {
                    // A left-handed StrightDrive in the middle band with marker x below 2 gets
                    // moveId 3; Defence gets nothing here.
                    if (ShortVal == BattingAnimatorValues.StrightDrive)
                    {
                        Anim.SetFloat("moveId", 3);
                    }
                }
            }           
        }
          

    }
}
