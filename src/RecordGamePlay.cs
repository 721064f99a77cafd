using Cinemachine;
using RootMotion.FinalIK;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Records scene state on every physics step while isstopGame is false, then replays it one step
/// per FixedUpdate while isstartReplay is true.
/// </summary>
public class RecordGamePlay : MonoBehaviour {

    //variables
    //gameobjects in which animation component , after that store into arrays
    public GameObject[] ObjectToRecord;
    public RuntimeAnimatorController[] animControl;
    /// <summary>
    /// A jagged array holding one parameter list per character. It is refreshed on every step, both
    /// during recording and during replay.
    /// </summary>
    public AnimatorControllerParameter[][] animControl_param;

    //ball object for store position during game play
    public GameObject ball_obj;

    //duplicate ball used for replay ball path display
    public GameObject ball_obj_dup;

    //Main gameobject
    public GameObject mainControl;

    //bool to check start Replay
    public bool isstartReplay = false;
    
    //count for display number during repaly
    private int count = 0;

    //varibale for main camera rotation around charater

    private int camCount = 0;

    //cinimachine array
    public GameObject[] cinimachine;
    public GameObject[] cinimachine_set2;

    //camera objects
    public GameObject mainCamObj;

    public GameObject set2CamObj;

    //cinimachine Virtual Camera Array
    public CinemachineVirtualCamera[] ciniVirtualCam;

    //replay UI canvas
    public GameObject replayCanvas;

    //all stumps
    public GameObject[] stumps;

    //Game Manager 
    public GameObject _parentGameControl;

    //Array of bats for store
    private GameObject[] bats = null;

    public GameObject replay_new;

    //main UI canvas Screen.
    public Canvas mainUI;

    //sweep root cutScene animation cam position changed
    public bool isSweepCam;

    //animator ik component variable for get
    private FullBodyBipedIK[] _ik;

    //animator look ik component variable for get
    private LookAtIK[] _lookAtIk;

    //cutscene gameobject variable

    public GameObject cutScene;

    //bool for slow motion gameplay
    public bool isSlowGameplay = false;

    //this is bool for controll updete function
    private bool isupdate = false;

    //character position
    Vector3[] mypos;

    //character rotation
    Quaternion[] myrot;

    //character scale
    Vector3[] myscale;

    //rubtimeanimatorcontroller temp variable
    RuntimeAnimatorController[] animControl_temp;

    //array list for animation as string
    ArrayList animList;

    //array variable for ik
    float[] lefthand_ikpos;
    float[] righthand_ikpos;
    Transform[] lefthand_target;
    Transform[] righthand_target;

    //array variable for lookik
    float[] ik_posWeight;
    float[] ik_lookWeight;

    //array variable for animator parameter values
    string[] myAnim;

    //array variable for stump position

    Vector3[] myStumppos;
    Quaternion[] myStumprot;

    //array variable for cinimachine
    bool[] ciniAct;
    Transform[] cinilook;
    Transform[] cinifollow;

    /// <summary>
    /// Each of these lists gains one entry per recorded physics step, and replay reads them all at
    /// the same index count. They must stay the same length as ballPos, because ballPos.Count alone
    /// decides when replay ends.
    /// </summary>
    public ArrayList cinimachineAct = new ArrayList();
    public ArrayList cinimachineLookObj = new ArrayList();
    public ArrayList cinimachineFollowObj = new ArrayList();
    public ArrayList charRotation = new ArrayList();
    public ArrayList charPossition = new ArrayList();
    public ArrayList charScale = new ArrayList();
    public ArrayList charAnimControl = new ArrayList();
    public ArrayList charAnimation = new ArrayList();
    public ArrayList stumpRotation = new ArrayList();
    public ArrayList stumpPossition = new ArrayList();
    public List<string> animSpeed = new List<string>();

    public List<Vector3> ballPos = new List<Vector3>();
    public List<Quaternion> ballRot = new List<Quaternion>();
    public List<Transform> ball_parent = new List<Transform>();

    //position of ball in actual
    public List<Vector3> ballPos_dup = new List<Vector3>();

    public List<Quaternion> ballRot_dup = new List<Quaternion>();

    //bat rotation and position and their parent store during game start
    private Transform[] bats_parent = new Transform[2];
    /// <summary>
    /// Bats go back to these local poses and parents at replay start. Only two bats are stored.
    /// </summary>
    private Vector3[] batsPos = new Vector3[2];
    private Quaternion[] batRot = new Quaternion[2];

    //bool for stop game control
    private bool isstopGame = true;

    //string for check replay end callback type
    private string replayChk = string.Empty;


    //default position
    Vector3 defaultPos = new Vector3(1000, 1000, 1000);

    //array list to store when replay started.
    public ArrayList _ik_lefthandPos = new ArrayList();
    public ArrayList _ik_righthandPos = new ArrayList();
    public ArrayList _ik_lefthandtarget = new ArrayList();
    public ArrayList _ik_righthandtarget = new ArrayList();

    public ArrayList _ik_PosWeight = new ArrayList();
    public ArrayList _ik_LookPosWeight = new ArrayList();

    public List<bool> isReplayTimeSlow = new List<bool>();

    //set ball object to record
    public void setBall (GameObject Obj) {
        ball_obj = Obj;
    }

    //StartRecord Game Play
    public void startRecordGame ( GameObject[] AllChars, GameObject ball,
            GameObject returnObj, GameObject stump , GameObject[] batObj ) {


        //set bool for update recording
        isstopGame = false;
        // Clears the lists so a new recording never mixes with the previous ball.
        // cinimachineLookObj and cinimachineFollowObj are cleared here too.
        isReplayTimeSlow.Clear();
        cinimachineLookObj.Clear ();
        cinimachineFollowObj.Clear ();

        //clear arraylist
        charRotation.Clear ();
        charPossition.Clear ();
        charScale.Clear ();
        charAnimation.Clear ();
        charAnimControl.Clear ();

        ballPos.Clear();
        ballRot.Clear();
        ballPos_dup.Clear ();
        ballRot_dup.Clear ();
        ball_parent.Clear ();

        cinimachineAct.Clear ();

        animSpeed.Clear();

        _ik_lefthandPos.Clear ();
        _ik_righthandPos.Clear ();

        _ik_lefthandtarget.Clear ();
        _ik_righthandtarget.Clear ();

        _ik_PosWeight.Clear ();
        _ik_LookPosWeight.Clear ();

        stumpRotation.Clear ();
        stumpPossition.Clear ();

        //bat object ref
        bats = batObj;

        //take position and rotation and their parent of bat and store in array
        for (int i = 0; i < bats.Length; i++) {
            batsPos [i] = bats [i].transform.localPosition;
            batRot [i] = bats [i].transform.localRotation;
            bats_parent [i] = bats [i].transform.parent;
        }

        //ball object ref
        ball_obj = ball;

        //MainControl objet ref
        mainControl = returnObj;


        //object for all assigned character
        ObjectToRecord = new GameObject[AllChars.Length];

        //array of variable for runtimeAnimatorController
        animControl = new RuntimeAnimatorController[AllChars.Length];

        //components from animator.
        animControl_param = new AnimatorControllerParameter[AllChars.Length][];

        //arrays of full body ik and look at IK for child object.
        _ik = new FullBodyBipedIK[AllChars.Length];
        _lookAtIk = new LookAtIK[AllChars.Length];

        for (int i = 0; i < AllChars.Length; i++) {
            //store bowler and batsman character
            ObjectToRecord[i] = AllChars [i];

            //store runtimeAnimatorController
            animControl [i] = AllChars [i].GetComponent<Animator> ().runtimeAnimatorController;

            //store Ik and Ik lookat
            _ik [i] = AllChars [i].GetComponent<FullBodyBipedIK> ();
            _lookAtIk [i] = AllChars [i].GetComponent<LookAtIK> ();
        }

        // This extra first entry holds the controllers at recording start, and startReplay reads
        // index 0 as those. It also makes charAnimControl one entry longer than the other per-step
        // lists.
        charAnimControl.Add (animControl);

        //get current stump and store as array
        int k = 0;


        animStump animStp = stump.GetComponent<animStump>();
        // Two slots per keeper stump, filled as keeper stump then bowler stump in turn.
        // animBowlStump needs at least as many items as animWKStump, so every slot is filled.
        stumps = new GameObject[animStp.animWKStump.Length * 2];
        for (int i = 0; i < animStp.animWKStump.Length; i++) {
            stumps [k] = animStp.animWKStump [i];
            k += 1;
            stumps [k] = animStp.animBowlStump [i];
            k += 1;
        }

        //reset count
        count = 0;
        camCount = 0;

        //set bool for update recording
        isstopGame = false;
    }

    //Clear memory variable
    private void clearData () {
        mypos = null;
        myrot = null;
        animControl_temp = null;
        animList = null;

        //array variable for ik
        lefthand_ikpos = null;
        righthand_ikpos = null;
        lefthand_target = null;
        righthand_target = null;

        //array variable for lookik
        ik_posWeight = null;
        ik_lookWeight = null;

        //array variable for animator parameter values
        myAnim = null;

        //array variable for stump position

        myStumppos = null;
        myStumprot = null;

        //array variable for cinimachine
        ciniAct = null;
        cinilook = null;
        cinifollow = null;
    }

    //MonoBehavior function (updater)
    void FixedUpdate () {

        //Recording Mode Update Start
        if ( !isstopGame ) {

            //variable for stop multiple time execution this function
            if ( !isupdate ) {
                // Set for the length of the step and cleared at its end, so one step is not
                // processed twice.
                isupdate = true;

                // Every step needs fresh arrays. The lists store references, so reusing one array
                // would make every stored entry show the last step.
                clearData ();

                //character position
                mypos = new Vector3[ObjectToRecord.Length];

                //character rotation
                myrot = new Quaternion[ObjectToRecord.Length];

                //character scale
                myscale = new Vector3[ObjectToRecord.Length];

                //rubtimeanimatorcontroller temp variable
                animControl_temp = new RuntimeAnimatorController[ObjectToRecord.Length];

                //array list for animation as string
                animList = new ArrayList ();

                //array variable for ik
                lefthand_ikpos = new float[ObjectToRecord.Length];
                righthand_ikpos = new float[ObjectToRecord.Length];
                lefthand_target = new Transform[ObjectToRecord.Length];
                righthand_target = new Transform[ObjectToRecord.Length];

                //array variable for lookik
                ik_posWeight = new float[ObjectToRecord.Length];
                ik_lookWeight = new float[ObjectToRecord.Length];


                //store ball position and rotation
                ballPos.Add (ball_obj.transform.localPosition);
                ballRot.Add (ball_obj.transform.localRotation);

                //store dump ball position and rotation
                ballPos_dup.Add (ball_obj_dup.transform.localPosition);
                ballRot_dup.Add (ball_obj_dup.transform.localRotation);

                //store each character position and rotation and animation parameter
                for (int i = 0; i < ObjectToRecord.Length; i++) {
                    myscale [i] = ObjectToRecord [i].transform.localScale;
                    // World position and rotation are stored, but replay writes the rotation as
                    // localRotation.
                    myrot [i] = ObjectToRecord [i].transform.rotation;
                    mypos [i] = ObjectToRecord [i].transform.position;


                    //store IK Values
                    if(ObjectToRecord[i].GetComponent<FullBodyBipedIK>()){
                        lefthand_ikpos[i] = _ik[i].solver.leftHandEffector.positionWeight;
                        righthand_ikpos[i] = _ik[i].solver.rightHandEffector.positionWeight;
                        lefthand_target[i] = _ik[i].solver.leftHandEffector.target;
                        righthand_target[i] = _ik[i].solver.rightHandEffector.target;
                        ik_posWeight[i] = _ik[i].solver.IKPositionWeight;  //body posweight
                        ik_lookWeight[i] = _lookAtIk[i].solver.IKPositionWeight;   //head posweight
                    }

                    //store animation Values (bool,Float and Integer type parameter)
                    myAnim = new string[72];
                    animControl_param [i] = ObjectToRecord [i].GetComponent<Animator> ().parameters;
                    for (int k = 0; k < animControl_param [i].Length; k++) {

                        //check Bool type parameter
                        if ( animControl_param [i] [k].type == AnimatorControllerParameterType.Bool ) {
                            // Values are stored as text and parsed back on replay. Trigger
                            // parameters match no branch, so their slot stays null and the later
                            // Parse throws, which the replay catch absorbs.
                            myAnim [k] = ObjectToRecord [i].GetComponent<Animator> ().GetBool (animControl_param [i] [k].name) + "";
                        }

                        //check Float type parameter
                        else if ( animControl_param [i] [k].type == AnimatorControllerParameterType.Float ) {
                            myAnim [k] = ObjectToRecord [i].GetComponent<Animator> ().GetFloat (animControl_param [i] [k].name) + "";
                        }

                        //check integer type parameter
                        else if ( animControl_param [i] [k].type == AnimatorControllerParameterType.Int ) {
                            myAnim [k] = ObjectToRecord [i].GetComponent<Animator> ().GetInteger (animControl_param [i] [k].name) + "";
                        }

                    }

                    animControl_temp [i] = ObjectToRecord [i].GetComponent<Animator> ().runtimeAnimatorController;
                    animList.Add (myAnim);

                }

                charAnimation.Add (animList);
                charScale.Add (myscale);
                charRotation.Add (myrot);
                charPossition.Add (mypos);
                charAnimControl.Add (animControl_temp);


                _ik_lefthandPos.Add (lefthand_ikpos);
                _ik_righthandPos.Add (righthand_ikpos);
                _ik_lefthandtarget.Add (lefthand_target);
                _ik_righthandtarget.Add (righthand_target);

                _ik_PosWeight.Add (ik_posWeight);
                _ik_LookPosWeight.Add (ik_lookWeight);


                //Store Current Stumps Position and Rotation.
                myStumppos = new Vector3[stumps.Length];
                myStumprot = new Quaternion[stumps.Length];
                for (int i = 0; i < stumps.Length; i++) {
                    myStumprot [i] = stumps [i].transform.localRotation;
                    myStumppos [i] = stumps [i].transform.localPosition;
                }

                stumpPossition.Add (myStumppos);
                stumpRotation.Add (myStumprot);

                //store ball parent if available
                if ( ball_obj.transform.parent ) {
                    ball_parent.Add (ball_obj.transform.parent);
                }
                else {
                    ball_parent.Add (null);
                }


                //Camera Management
                bool[] _temp = new bool[cinimachine.Length];
                for (int i = 0; i < cinimachine.Length; i++) {
                    _temp [i] = cinimachine [i].activeInHierarchy;
                }
                cinimachineAct.Add (_temp);

                //store cinimachine look object and follow object.
                cinilook = new Transform[ciniVirtualCam.Length];
                cinifollow = new Transform[ciniVirtualCam.Length];
                for (int i = 0; i < ciniVirtualCam.Length; i++) {
                    cinilook [i] = ciniVirtualCam [i].LookAt;
                    cinifollow [i] = ciniVirtualCam [i].Follow;
                }

                cinimachineLookObj.Add (cinilook);
                cinimachineFollowObj.Add (cinifollow);

                // One flag per step, kept at the same index as the other lists.
                isReplayTimeSlow.Add (isSlowGameplay);
                isupdate = false;
            }

        }


        //Replay Mode Update Start
        else if ( isstartReplay ) {


            //check for update process
            if ( !isupdate ) {

                // Forces the main camera on and the cutscene off on every replay step.
                mainCamObj.SetActive (true);

                //cutscene rotation management
                cutScene.SetActive (false);

                //time management for slow or normal replay
                if (isReplayTimeSlow[count]) {
                    Time.timeScale = 1;
                }
                else {
                    Time.timeScale = 1f;
                }

                isupdate = true;

                //off main screen canvas(UI)
                mainUI.enabled = false;
                
                //ball position and rotation
                ball_obj.GetComponent<Rigidbody>().useGravity = false;
                ball_obj.transform.parent = ball_parent [count];
                ball_obj.transform.localPosition = ballPos [count];
                ball_obj.transform.localRotation = ballRot [count];

                //dup ball position and rotation(now use for replay ball path display)
                ball_obj_dup.transform.localPosition = ballPos_dup [count];
                ball_obj_dup.transform.localRotation = ballRot_dup [count];


                //character position and rotation and animation parameter
                mypos = ( Vector3[] ) charPossition [count];
                myrot = ( Quaternion[] ) charRotation [count];
                myscale = ( Vector3[] ) charScale [count];
                animList = ( ArrayList ) charAnimation [count];
                animControl_temp = ( RuntimeAnimatorController[] ) charAnimControl [count];
                lefthand_ikpos = ( float[] ) _ik_lefthandPos [count];
                righthand_ikpos = ( float[] ) _ik_righthandPos [count];
                lefthand_target = ( Transform[] ) _ik_lefthandtarget [count];
                righthand_target = ( Transform[] ) _ik_righthandtarget [count];
                ik_posWeight = ( float[] ) _ik_PosWeight [count];
                ik_lookWeight = ( float[] ) _ik_LookPosWeight [count];

                for (int i = 0; i < ObjectToRecord.Length; i++) {

                    // A character whose layer 0 state is "Bowl" keeps its live transform. Only the
                    // animator values and IK are replayed for it.
                    if(!ObjectToRecord[i].GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Bowl")){
                        ObjectToRecord[i].transform.localScale = myscale[i];
                        ObjectToRecord[i].transform.position = mypos[i];
                        ObjectToRecord[i].transform.localRotation = myrot[i];
                    }

                    //tackle animation controler replication for replay
                    if ( ObjectToRecord [i].GetComponent<Animator> ().runtimeAnimatorController != animControl_temp [i] ) {
                        ObjectToRecord [i].GetComponent<Animator> ().runtimeAnimatorController = animControl_temp [i];
                    }


                    // Parameters are read again after a possible controller swap, so the names and
                    // indices match the controller that was recorded for this step.
                    animControl_param [i] = ObjectToRecord [i].GetComponent<Animator> ().parameters;

                    //restore IK values
                    if(ObjectToRecord[i].GetComponent<FullBodyBipedIK>()){
                        _ik[i].solver.leftHandEffector.positionWeight = lefthand_ikpos[i] ;
                        _ik[i].solver.rightHandEffector.positionWeight = righthand_ikpos[i];
                        _ik[i].solver.leftHandEffector.target = lefthand_target[i];
                        _ik[i].solver.rightHandEffector.target = righthand_target [i];
                        _ik[i].solver.IKPositionWeight = ik_posWeight[i];  //body posweight
                        _lookAtIk[i].solver.IKPositionWeight = ik_lookWeight[i];   //head posweight
                    }



                    //checking animation
                    myAnim = ( string[] ) animList [i];


                    //set bool and int and float on animator
                    for (int k = 0; k < animControl_param [i].Length; k++) {

                        //convert from string to bool ,int and float for replay.
                        try {
                            if ( animControl_param [i] [k].type == AnimatorControllerParameterType.Bool ) {
                                ObjectToRecord [i].GetComponent<Animator> ().SetBool (animControl_param [i] [k].name, ( bool.Parse (myAnim [k]) ));
                            }
                            else if ( animControl_param [i] [k].type == AnimatorControllerParameterType.Float ) {
                                ObjectToRecord [i].GetComponent<Animator> ().SetFloat (animControl_param [i] [k].name, ( float.Parse (myAnim [k]) ));
                            }
                            else if ( animControl_param [i] [k].type == AnimatorControllerParameterType.Int ) {
                                ObjectToRecord [i].GetComponent<Animator> ().SetInteger (animControl_param [i] [k].name, ( int.Parse (myAnim [k]) ));
                            }

                        }
                        catch ( System.Exception ) {
                        }
                    }
                }
                


                //replay stump Position and Rotaion.
                try {
                    myStumppos = ( Vector3[] ) stumpPossition [count];
                    myStumprot = ( Quaternion[] ) stumpRotation [count];
                    for (int i = 0; i < stumps.Length; i++) {
                        stumps [i].transform.localPosition = myStumppos [i];
                        stumps [i].transform.localRotation = myStumprot [i];
                    }

                }
                catch ( System.Exception ) {

                    GameObject stumpObj_temp = GameObject.Find("stumpObj");
                    int kl = 0;
                    animStump animStp = stumpObj_temp.GetComponent<animStump>();
                    stumps = new GameObject[animStp.animWKStump.Length * 2];
                    for (int i = 0; i < animStp.animWKStump.Length; i++) {
                        stumps [kl] = animStp.animWKStump [i];
                        kl += 1;
                        stumps [kl] = animStp.animBowlStump [i];
                        kl += 1;
                    }
                }


                //check and stor cinimachine arraylist
                cinilook = ( Transform[] ) cinimachineLookObj [count];
                cinifollow = ( Transform[] ) cinimachineFollowObj [count];
                // The stored arrays match the camera array lengths that were used while recording.
                for (int i = 0; i < ciniVirtualCam.Length; i++) {
                    ciniVirtualCam [i].LookAt = cinilook [i];
                    ciniVirtualCam [i].Follow = cinifollow [i];
                }

                //camara manegment
                ciniAct = ( bool[] ) cinimachineAct [count];
                for (int i = 0; i < cinimachine.Length; i++) {

                    if ( ciniAct [i] ) {
                        cinimachine [i].SetActive (true);
                    }
                    else {
                        cinimachine [i].SetActive (false);
                    }
                }


                // Advanced only after the whole frame is applied. Replay ends once count reaches
                // ballPos.Count, for example after 300 steps when 300 were recorded.
                count += 1;

                //for bowling replay
                if ( ball_obj.GetComponent<BallScript> () ) {
                    ball_obj.GetComponent<BallScript> ().enabled = false;
                }
                ball_obj.GetComponent<TrailRenderer>().enabled = false;

                //if replay end
                if ( count >= ballPos.Count ) {

                    //reset runtimeAnimatorController and animator Parameter after replay
                    for (int i = 0; i < ObjectToRecord.Length; i++) {
                        ObjectToRecord [i].GetComponent<Animator> ().runtimeAnimatorController = animControl [i];
                        ObjectToRecord [i].GetComponent<Animator> ().Rebind ();
                    }

                    //set bool false for stop update
                    isstartReplay = false;

                    //set bool for ball update
                    if ( ball_obj.GetComponent<BallScript> () ) {
                        ball_obj.GetComponent<BallScript> ().enabled = true;
                    }

                    // Hands control back to the match through the callback chosen by replayChk.
                    skipReplay ();


                }

                isupdate = false;

            }
        }
    }


    //replay stop
    public void stopRecord () {
        // Stops recording without clearing any stored data, so that data stays available for
        // replay.
        isstopGame = true;
    }
    
    //replay start
    public void startReplay ( string type ) {

        //to check callback message call 
        replayChk = type;
        ball_obj.GetComponent<Rigidbody>().useGravity = false;


        // bats is null until startRecordGame has run. Without a recording, nothing starts.
        if (bats == null) {
            return;
        }
            //set bat on start position for replay
            for (int i = 0; i < bats.Length; i++) {
                bats [i].transform.parent = bats_parent [i];
                bats [i].transform.localPosition = batsPos [i];
                bats [i].transform.localRotation = batRot [i];
            }
        
        //set kinamatic true for object
        for (int i = 0; i < stumps.Length; i++) {
            // Kinematic so physics does not push the stumps while replay sets their poses
            // directly.
            stumps [i].GetComponent<Rigidbody> ().isKinematic = true;
        }

        //reset count for replay
        count = 0;

        //get runtimecontroller for all recorded character
        animControl = ( RuntimeAnimatorController[] ) charAnimControl [count];
        for (int i = 0; i < ObjectToRecord.Length; i++) {
            ObjectToRecord [i].GetComponent<Animator> ().runtimeAnimatorController = animControl [i];
            ObjectToRecord [i].GetComponent<Animator> ().Rebind ();
            
            // The event component is added only once per character, so repeated replays don't
            // stack copies.
            if(!ObjectToRecord[i].GetComponent<animatorEventsForPlay>()){
                ObjectToRecord[i].AddComponent<animatorEventsForPlay>();
            }
        }
        
        //start and onn bool
        isstartReplay = true;
        // Clears the GameManager flag and shows the replay UI for the duration of replay.
        mainControl.GetComponent<GameManager> ().isShowReplay = false;
        replayCanvas.SetActive (true);
    }
    
    //function for end replay with skip button
    public void endReplay () {
        // Jumps to the last recorded step, which the next replay step plays before ending.
        count = ballPos.Count - 1;
    }
    
    //skip replay or bool replay end processes to call back to gameManage
    public void skipReplay () {

        //time speed normal
        Time.timeScale = 1;
        mainUI.enabled = true;

        replayCanvas.SetActive (false);
        //bool false
        isstartReplay = false;


        //call CallBack functions on gamemanager
        if (replayChk == "umpireDesisionforrunout") {
            mainControl.SendMessage ("umpireDesisionforrunout");
        }
        else if (replayChk == "DRSReplay")
        {
            mainControl.SendMessage("DrsReplayEnd");
        }
        else if (replayChk == "outstate")
        {
            mainControl.SendMessage("endOfthirdUmpireCall");
        }
        else {
            mainControl.SendMessage ("endReplaySystem");
        }


        mainCamObj.SetActive(true);
        set2CamObj.SetActive(false);

    }
    
    //cutscene camera rotation position changing
    public void sweepCamera(bool val){
        
            // Each call flips between the two camera sets no matter what val holds.
            if(isSweepCam){
                
                mainCamObj.SetActive(false);
                set2CamObj.SetActive(true);


                isSweepCam = false;}
            else{
                mainCamObj.SetActive(true);
                set2CamObj.SetActive(false);
                
                isSweepCam = true;}
        
    }
    
    //restart or replay start 
    public void restartReplay(){
            //replay start from first frame.
        count = 0;
        
        startReplay (replayChk);
    }
}
