/*
 * Moves a non-striker avatar between two crease points. startRun picks the destination from the
 * parity of Run, and Update then moves the avatar there each frame at a speed set by the match
 * format. On arrival Update ends the run animation, counts the run unless GameManager reports an
 * out, and turns the avatar sideways. cancelRun retargets a run in progress so that its arrival is
 * not counted.
 */
using UnityEngine;

public class nonstrikerAnims : MonoBehaviour{

    /// <summary>
    /// Completed runs since the last reset; its parity decides which end startRun and cancelRun aim
    /// for.
    /// </summary>
    private int Run;
    Animator Anim;

    Vector3 target = new Vector3 (-9,0,1);
    Vector3 targetDiff;

    bool startRun_target = false;
    int currentMove;
    int MaxMovement = 85;

    /// <summary>
    /// False while a run is in progress, and set back to true on arrival or reset.
    /// </summary>
    public bool isreadytoRun = true;
    bool isCancel;

    public GameManager _gameManager;

     void Start () {
         Anim = this.gameObject.GetComponent<Animator>();
    }

    public void resetNonStrikers(bool isoverside){
        Run = 0;
        startRun_target = false;
        isreadytoRun = true;
        // Fetches the Animator if Start has not yet cached it, so a reset that comes before Start
        // still works.
        if (!this.Anim)
        {
            this.Anim = this.gameObject.GetComponent<Animator>();
        }
        this.Anim.Rebind();
        // When isoverside is true, the avatar starts at z=-1, turned 180 degrees with its x scale
        // mirrored; otherwise it starts at z=1, unrotated and unmirrored.
        if(isoverside){
            this.gameObject.transform.position = new Vector3 (-8.9f,0,-1);
            this.gameObject.transform.localRotation = Quaternion.Euler(0, 180, 0);
            this.gameObject.transform.localScale = new Vector3(-1, 1, 1);
            this.gameObject.GetComponent<AvatarInfo>().scaleText(false);
        }else{
            this.gameObject.transform.position = new Vector3 (-8.9f,0,1);
            this.gameObject.transform.localRotation = Quaternion.Euler(0, 0, 0);
            this.gameObject.transform.localScale = new Vector3(1, 1, 1);
            this.gameObject.GetComponent<AvatarInfo>().scaleText(true);
        }
    }

    public void readytoRun(){
        this.gameObject.GetComponent<Animator>().SetBool("Ready",true);
    }

    public void startRun(){
        isreadytoRun = false;
        isCancel = false;
        // Example: after a reset Run is 0, so the first run heads to x=2.78; once it lands Run is
        // 1 and the next run returns to x=-8.9.
        if(Run%2 == 0){
            target = new Vector3 (2.78f,0f,-1f);

        }else{
            target = new Vector3 (-8.9f,0f,-1f);
        }
        targetDiff = (target - this.gameObject.transform.position)/ MaxMovement;
        currentMove = 0;
        startRun_target = true;
        Anim.SetBool("Run",true);
        Anim.SetBool("RunEnd",false);
    }

    void Update () {

        if(startRun_target){

            this.gameObject.transform.LookAt(target);
            if(!isCancel){

                // Speeds are units per second through Time.deltaTime: 4.5 for test matches, 5 when
                // the maximum overs exceed 20, otherwise 5.5.
                if(_gameManager.MatchDetail_val.isTestMatch){

                 this.transform.position = Vector3.MoveTowards(this.transform.position, target, Time.deltaTime * 4.5f) ;
                              
                }else if(_gameManager.MatchDetail_val.getMaxOver() > 20){

                    this.transform.position = Vector3.MoveTowards(this.transform.position, target, Time.deltaTime * 5f) ;
                }else{

                    this.transform.position = Vector3.MoveTowards(this.transform.position, target, Time.deltaTime * 5.5f) ;
                }
                if(Vector3.Distance(target, this.gameObject.transform.position) < 0.1f ){

                    startRun_target = false;
                    Anim.SetBool("RunEnd",true);
                    Anim.SetBool("Run",false);
                    isreadytoRun = true;
                    if(!_gameManager._isOut){

                        Run++;
                    }

                    // Having arrived at the positive-x end the avatar faces toward x=-9.5,
                    // otherwise toward x=3, and the -90 degree turn then sets it sideways to that
                    // line.
                    if(this.gameObject.transform.position.x >0){
                        this.gameObject.transform.LookAt(new Vector3 (-9.5f,0f,this.gameObject.transform.position.z));
                    } else{

                        this.gameObject.transform.LookAt(new Vector3 (3f,0f,this.gameObject.transform.position.z));
                    }
                    this.gameObject.transform.Rotate(new Vector3(0, -90, 0));
                }
            }else{

                if(_gameManager.MatchDetail_val.isTestMatch){

                 this.transform.position = Vector3.MoveTowards(this.transform.position, target, Time.deltaTime * 4.5f) ;
                              
                }else if(_gameManager.MatchDetail_val.getMaxOver() > 20){

                    this.transform.position = Vector3.MoveTowards(this.transform.position, target, Time.deltaTime * 5f) ;
                }else{

                    this.transform.position = Vector3.MoveTowards(this.transform.position, target, Time.deltaTime * 5.5f) ;
                }
                if(Vector3.Distance(target, this.gameObject.transform.position) < 0.1f ){

                    startRun_target = false;
                    Anim.SetBool("RunEnd",true);
                    Anim.SetBool("Run",false);
                    isreadytoRun = true;

                    if(this.gameObject.transform.position.x >0){
                        this.gameObject.transform.LookAt(new Vector3 (-9.5f,0f,this.gameObject.transform.position.z));
                    } else{

                        this.gameObject.transform.LookAt(new Vector3 (3f,0f,this.gameObject.transform.position.z));
                    }
                    this.gameObject.transform.Rotate(new Vector3(0, -90, 0));

                }
            }
        }
    }

    public void cancelRun(){

        // Run has not yet been incremented for the run being cancelled, so from Run=0 (heading to
        // x=2.78) the target becomes x=-8.7, back toward the starting end.
        if(Run%2 == 1){
            target = new Vector3 (2.78f,0f,-1f);
        }else{
            target = new Vector3 (-8.7f,0f,-1f);
        }
        isCancel = true;
    }
}
