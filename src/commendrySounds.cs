/*
 * Plays cricket commentary lines as FMOD Studio events. Each line is picked from an
 * Inspector-filled array of event paths for a match situation, such as a boundary by shot type, a
 * milestone, a dismissal, an extra or the start of a delivery. Every array works as a playlist: a
 * slot in one of three int cursor arrays points at the next entry, which is created, attached to
 * this object's transform and started, and then the cursor advances. When a cursor reaches its
 * array's length it returns to zero, and most lists are then reordered in place by one of three
 * shuffle methods. StartLoad_otherSounds must run before any playback call, because it caches
 * MatchDetail and gives every list its first shuffle.
 */
using UnityEngine;
using FMODUnity;
using FMOD.Studio;

/// <summary>
/// Every playlist array must hold at least one path before its playback method is called. Cursors
/// start at zero and index the arrays directly, so an empty array throws IndexOutOfRangeException
/// on the first play.
/// </summary>
public class commendrySounds : MonoBehaviour
{
    /// <summary>
    /// Boundary playlists keyed by shot. Four and Six variants are separate lists with separate
    /// cursors, and shots that have no Six list here draw their sixes from General_SixEvent.
    /// </summary>
    public string[] Cover_FourEvent;
    public string[] Cover_SixEvent;
    public string[] Stright_FourEvent;
    public string[] Stright_SixEvent;
    /// <summary>
    /// Read by both SquareDrive and SquareCut fours through the single cursor comm_ids[4].
    /// </summary>
    public string[] Square_FourEvent;
    public string[] Flick_FourEvent;
    public string[] Sweep_FourEvent;
    public string[] Pull_FourEvent;
    public string[] Hook_FourEvent;
    public string[] OnDrive_FourEvent;
    /// <summary>
    /// Only the LateCut four branch reads this list, through comm_ids[6]. rearrangeCommandry has no
    /// branch for it, so it keeps its Inspector order on every pass.
    /// </summary>
    public string[] General_FourEvent;
    /// <summary>
    /// Shared by the six branches of every shot except CoverDrive and StrightDrive. All of them
    /// advance the one cursor comm_ids[5], so sixes from different shots step through a single
    /// sequence. No shuffle branch reorders this list.
    /// </summary>
    public string[] General_SixEvent;

    /// <summary>
    /// Lists for milestones, dismissals, reviews and extras. Each is played by its own method and
    /// reshuffled by stableCommandry under the id equal to its otherComm_counter slot.
    /// </summary>
    public string[] fiftys_Event;
    public string[] hundreds_Event;
    public string[] beaten_Event;
    public string[] bowled_Event;
    public string[] catch_General_Event;
    /// <summary>
    /// Field order here is General, Slip, Acc, but the slot and shuffle ids are 4 for General, 5
    /// for Acc and 6 for Slip.
    /// </summary>
    public string[] catch_Slip_Event;
    public string[] catch_Acc_Event;
    public string[] Freehit_Event;
    public string[] Wide_Event;
    public string[] Noball_Event;
    public string[] Lbw_out_Event;
    public string[] Lbw_Notout_Event;
    public string[] Lbw_review_Event;
    public string[] run_out_Event;
    public string[] run_Notout_Event;
    public string[] run_review_Event;
    /// <summary>
    /// Played by battingHitComm with slot and shuffle id 16, not by the boundary method.
    /// </summary>
    public string[] battinghitsEvents;

    /// <summary>
    /// Lists played by bowlstartupComm. Each is reshuffled by rearrangeBowlComm under the id equal
    /// to its bowlstartup_counter slot, from 0 for firstBallBowl_Event through 7 for
    /// takewicketin3ball_Event, in field order.
    /// </summary>
    public string[] firstBallBowl_Event;
    public string[] batsmanFirstball_Event;
    public string[] lowrun3ball_Event;
    public string[] lowrun5ball_Event;
    public string[] highrun3ball_Event;
    public string[] highrun5ball_Event;
    public string[] bowlChange_Event;
    public string[] takewicketin3ball_Event;

    /// <summary>
    /// Set only in StartLoad_otherSounds and read only by bowlstartupComm, where isAllPlay
    /// suppresses the new-batsman line.
    /// </summary>
    MatchDetail detailObj;

    /// <summary>
    /// Playback cursors for the boundary lists. The slots read are 0 and 1 for Cover four and six,
    /// 2 and 3 for Stright four and six, 4 for Square_FourEvent, 5 for General_SixEvent and 6 for
    /// General_FourEvent. Slots 8, 10, 12, 14 and 16 serve the Flick, Sweep, Pull, Hook and OnDrive
    /// fours.
    /// </summary>
    int[] comm_ids = new int[20];//boundry counter
    /// <summary>
    /// Cursors for the stable lists. Slot n matches stableCommandry id n, from 0 for fifties to 16
    /// for bat hits, so a wrap can reshuffle the right list by passing its own slot number.
    /// </summary>
    int[] otherComm_counter = new int[29];//stable counter
    /// <summary>
    /// Cursors for the bowl-start lists. Slots 0 to 7 match rearrangeBowlComm ids 0 to 7.
    /// </summary>
    int[] bowlstartup_counter = new int[13];//bowlstartup counter

    /// <summary>
    /// Call once before any playback method. It caches MatchDetail and reorders every list, so the
    /// first pass does not follow Inspector order. Calling it again reorders all lists but leaves
    /// every cursor where it was.
    /// </summary>
    public void StartLoad_otherSounds()
    {
        // GameObject.Find returns only an active object with this name. If there is none,
        // GetComponent is called on null, which throws NullReferenceException, and none of the
        // shuffles below run.
        detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();

        // With isAll true, both id and isfour are ignored, and every Cover, Stright, Square, Pull,
        // Hook, Flick, Sweep and OnDrive list is reordered.
        rearrangeCommandry(true, 0, true);
        stableCommandry(true, 0);
        rearrangeBowlComm(true, 0);
    }

    #region Boundry
   
    /// <summary>
    /// Reorders boundary lists in place. With isAll false, only the list whose shot equals id and
    /// whose four or six kind matches isfour is reordered. For example, id equal to Pull with
    /// isfour false reorders nothing, because Pull has no Six list in this class.
    /// </summary>
    public void rearrangeCommandry(bool isAll, float id, bool isfour)
    {   
        string temp;
        int random = 0;

        // && binds tighter than ||, so this test reads isAll || (id == CoverDrive && isfour). The
        // same grouping holds for every branch below.
        if (isAll || id == BattingAnimatorValues.CoverDrive && isfour)
        {
            // On an empty array the loop body never runs, so reordering an empty list is harmless.
            // Playing from it is not.
            for (int i = 0; i < Cover_FourEvent.Length; i++)
            {
                // Each step swaps position i with an index drawn by Random.Range(i, Length - 1).
                // Entries only change places, so the list keeps the same paths and count.
                random = Random.Range(i, Cover_FourEvent.Length - 1);
                temp = Cover_FourEvent[random];
                Cover_FourEvent[random] = Cover_FourEvent[i];
                Cover_FourEvent[i] = temp;
            }
        }
        // The six list of a shot is separate, so reordering after cover fours leaves
        // Cover_SixEvent untouched.
        if (isAll || id == BattingAnimatorValues.CoverDrive && !isfour)
        {
            for (int i = 0; i < Cover_SixEvent.Length; i++)
            {
                random = Random.Range(i, Cover_SixEvent.Length - 1);
                temp = Cover_SixEvent[random];
                Cover_SixEvent[random] = Cover_SixEvent[i];
                Cover_SixEvent[i] = temp;
            }
        }

        if (isAll || id == BattingAnimatorValues.StrightDrive && isfour)
        {
            for (int i = 0; i < Stright_FourEvent.Length; i++)
            {
                random = Random.Range(i, Stright_FourEvent.Length - 1);
                temp = Stright_FourEvent[random];
                Stright_FourEvent[random] = Stright_FourEvent[i];
                Stright_FourEvent[i] = temp;
            }
        }
        if (isAll || id == BattingAnimatorValues.StrightDrive && !isfour)
        {
            for (int i = 0; i < Stright_SixEvent.Length; i++)
            {
                random = Random.Range(i, Stright_SixEvent.Length - 1);
                temp = Stright_SixEvent[random];
                Stright_SixEvent[random] = Stright_SixEvent[i];
                Stright_SixEvent[i] = temp;
            }
        }

        // Square fours have their own list, but square sixes play from General_SixEvent, which
        // this method never reorders.
        if (isAll || id == BattingAnimatorValues.SquareDrive && isfour)
        {
            for (int i = 0; i < Square_FourEvent.Length; i++)
            {
                random = Random.Range(i, Square_FourEvent.Length - 1);
                temp = Square_FourEvent[random];
                Square_FourEvent[random] = Square_FourEvent[i];
                Square_FourEvent[i] = temp;
            }
        }
    
        if (isAll || id == BattingAnimatorValues.Pull && isfour)
        {
            for (int i = 0; i < Pull_FourEvent.Length; i++)
            {
                random = Random.Range(i, Pull_FourEvent.Length-1);
                temp = Pull_FourEvent[random];
                Pull_FourEvent[random] = Pull_FourEvent[i];
                Pull_FourEvent[i] = temp;
            }
        }
        if (isAll || id == BattingAnimatorValues.Hook && isfour)
        {
            for (int i = 0; i < Hook_FourEvent.Length; i++)
            {
                random = Random.Range(i, Hook_FourEvent.Length - 1);
                temp = Hook_FourEvent[random];
                Hook_FourEvent[random] = Hook_FourEvent[i];
                Hook_FourEvent[i] = temp;
            }
        }

        if (isAll || id == BattingAnimatorValues.Flick && isfour)
        {
            for (int i = 0; i < Flick_FourEvent.Length; i++)
            {
                random = Random.Range(i, Flick_FourEvent.Length - 1);
                temp = Flick_FourEvent[random];
                Flick_FourEvent[random] = Flick_FourEvent[i];
                Flick_FourEvent[i] = temp;
            }
        }
       
        if (isAll || id == BattingAnimatorValues.Sweep && isfour)
        {
            for (int i = 0; i < Sweep_FourEvent.Length; i++)
            {
                random = Random.Range(i, Sweep_FourEvent.Length - 1);
                temp = Sweep_FourEvent[random];
                Sweep_FourEvent[random] = Sweep_FourEvent[i];
                Sweep_FourEvent[i] = temp;
            }
        }
       
        // OnDrive fours are the last shot with a branch here. SquareCut and LateCut have none, so
        // callers reorder Square_FourEvent by passing SquareDrive.
        if (isAll || id == BattingAnimatorValues.OnDrive && isfour)
        {
            for (int i = 0; i < OnDrive_FourEvent.Length; i++)
            {
                random = Random.Range(i, OnDrive_FourEvent.Length - 1);
                temp = OnDrive_FourEvent[random];
                OnDrive_FourEvent[random] = OnDrive_FourEvent[i];
                OnDrive_FourEvent[i] = temp;
            }
        }   
        
    }

    /// <summary>
    /// Plays one boundary line chosen by shot id and isfour. Cover and Stright shots use their own
    /// four and six lists. SquareDrive and SquareCut fours share Square_FourEvent, and LateCut
    /// fours use General_FourEvent. Every other listed shot has its own four list, and all sixes
    /// outside Cover and Stright share General_SixEvent. An id that matches no branch plays nothing
    /// and moves no cursor.
    /// </summary>
    public void boundryCommandry(int id, bool isfour)
    {
        // The soundSetting pref must hold text that bool.Parse accepts, such as True or False;
        // anything else throws FormatException before any sound plays. A false value returns
        // without touching any cursor.
        if (!bool.Parse(PlayerPrefs.GetString("soundSetting")) )
        {
            return;
        }
    
        EventInstance temp;
        if (id == BattingAnimatorValues.CoverDrive)
        {            
            if (isfour)
            {
                // The entry at the cursor is played first and the cursor advanced afterward. The
                // cursor stays below Length between calls because it is reset as soon as it
                // reaches Length.
                temp = RuntimeManager.CreateInstance(Cover_FourEvent[comm_ids[0]]);
                // Attaching makes the event follow this object's transform, with this object's
                // Rigidbody lookup passed along as well.
                RuntimeManager.AttachInstanceToGameObject(temp, transform,GetComponent<Rigidbody>());
                temp.start();
            
                comm_ids[0]++;
                // After the last entry has played, the list is reordered for the next pass and the
                // cursor restarts at 0. Example with 3 entries: calls play positions 0, 1 and 2.
                // After the third, the cursor hits 3, the list is shuffled, and the next cover
                // four plays whatever is now at 0.
                if (comm_ids[0] >= Cover_FourEvent.Length)
                {
                    rearrangeCommandry(false,BattingAnimatorValues.CoverDrive,true);
                    comm_ids[0] = 0;
                }
            }
            else
            {
                // Cover sixes use their own slot 1, so fours and sixes of the same shot advance
                // independently.
                temp = RuntimeManager.CreateInstance(Cover_SixEvent[comm_ids[1]]);
                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();
               
                comm_ids[1]++; 
                if (comm_ids[1] >= Cover_SixEvent.Length)
                {
                    rearrangeCommandry(false, BattingAnimatorValues.CoverDrive, false);
                    comm_ids[1] = 0;
                }
            }
        }
        else  if (id == BattingAnimatorValues.StrightDrive)
        {

            if (isfour)
            {
                // Straight drives follow the cover pattern, using slot 2 for fours and slot 3 for
                // sixes.
                temp = RuntimeManager.CreateInstance(Stright_FourEvent[comm_ids[2]]);
                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();
                
                comm_ids[2]++;

                if (comm_ids[2] >= Stright_FourEvent.Length)
                {
                    rearrangeCommandry(false, BattingAnimatorValues.StrightDrive, true);
                    comm_ids[2] = 0;
                }
            }
            else
            {
                temp = RuntimeManager.CreateInstance(Stright_SixEvent[comm_ids[3]]);
                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();
               
                comm_ids[3]++;
                if (comm_ids[3] >= Stright_SixEvent.Length)
                {
                    rearrangeCommandry(false, BattingAnimatorValues.StrightDrive, false);
                    comm_ids[3] = 0;
                }
            }
               
        }
        else if (id == BattingAnimatorValues.SquareDrive)
        {
            if(isfour)
            {
                // Square drive fours step past entries equal to these three event paths. The
                // checks run in this fixed order, and each one moves the cursor forward by at most
                // one. Example: if entry 2 holds the first path and entry 3 the third, the first
                // check moves 2 to 3, the second fails, and the third moves 3 to 4, so entry 4
                // plays.
                if (Square_FourEvent[comm_ids[4]] == "event:/Boundry/Squarecutanddrive/Scsd04")
                {
                    comm_ids[4] += 1;
                }
                // The bound check stops a skip that ran past the end from indexing out of range.
                // The first check needs no bound, because the cursor is below Length on entry.
                if (comm_ids[4] < Square_FourEvent.Length && Square_FourEvent[comm_ids[4]] == "event:/Boundry/Squarecutanddrive/Scsd05")
                {
                    comm_ids[4] += 1;
                }
                if (comm_ids[4] < Square_FourEvent.Length && Square_FourEvent[comm_ids[4]] == "event:/Boundry/Squarecutanddrive/Scsd06")
                {
                    comm_ids[4] += 1;
                }
                // If skipping ran past the end, the list is reshuffled and the cursor restarts at
                // 0. The entry now at 0 is played without going through the skip checks again.
                if (comm_ids[4] >= Square_FourEvent.Length)
                {
                    rearrangeCommandry(false, BattingAnimatorValues.SquareDrive, true);
                    comm_ids[4] = 0;
                }
                temp = RuntimeManager.CreateInstance(Square_FourEvent[comm_ids[4]]);
                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();

                // Advancing again after the play, with the same wrap, leaves the cursor below
                // Length for the next square four of either kind.
                comm_ids[4] += 1;
                if (comm_ids[4] >= Square_FourEvent.Length)
                {
                    rearrangeCommandry(false, BattingAnimatorValues.SquareDrive, true);
                    comm_ids[4] = 0;
                }
            }
            else
            {
                // Square drive sixes share General_SixEvent and slot 5 with the other shots. On
                // wrap, this branch only resets the cursor and does not call rearrangeCommandry.
                temp = RuntimeManager.CreateInstance(General_SixEvent[comm_ids[5]]);
                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();
               
                comm_ids[5] += 1;
                if (comm_ids[5] >= General_SixEvent.Length)
                {
                    comm_ids[5] = 0;
                }
            }
        
        }
        else if (id == BattingAnimatorValues.SquareCut)
        {         
            if (isfour)
            {
                // Square cuts read the same list and cursor as square drive fours but run no skip
                // checks. The three paths skipped above can therefore play here, and each square
                // cut moves the cursor that a later square drive continues from.
                temp = RuntimeManager.CreateInstance(Square_FourEvent[comm_ids[4]]);
                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();
              
                comm_ids[4]+=1;
                if (comm_ids[4] >= Square_FourEvent.Length)
                {
                    // The reorder passes SquareDrive because rearrangeCommandry has no SquareCut
                    // branch, and that value selects Square_FourEvent.
                    rearrangeCommandry(false, BattingAnimatorValues.SquareDrive, true);
                    comm_ids[4] = 0;
                }
            }
            else
            {
                temp = RuntimeManager.CreateInstance(General_SixEvent[comm_ids[5]]);
                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();
               
                comm_ids[5] += 1;
                if (comm_ids[5] >= General_SixEvent.Length)
                {
                    comm_ids[5] = 0;
                }
            }
        }
        else if (id == BattingAnimatorValues.LateCut)
        {
         
            if (isfour)
            {
                // Late cut fours are the only reader of General_FourEvent and slot 6.
                temp = RuntimeManager.CreateInstance(General_FourEvent[comm_ids[6]]);
                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();

                comm_ids[6]++;
                if (comm_ids[6] >= General_FourEvent.Length)
                {
                    // General_FourEvent has no branch in rearrangeCommandry, so this call leaves
                    // its order unchanged. Only the cursor reset below starts the next pass.
                    rearrangeCommandry(false, 100, true);
                    comm_ids[6] = 0;
                }
            }
            else
            {
                temp = RuntimeManager.CreateInstance(General_SixEvent[comm_ids[5]]);
                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();

                comm_ids[5] += 1;
                if (comm_ids[5] >= General_SixEvent.Length)
                {
                    // As with every General_SixEvent reader, the cursor resets here while that
                    // list's order stays as it was.
                    rearrangeCommandry(false, 100, false);
                    comm_ids[5] = 0;
                }
            }
            
        }

        else if (id == BattingAnimatorValues.Flick)
        {
            if (isfour)
            {
                // Flick fours use slot 8 and reorder Flick_FourEvent on wrap.
                temp = RuntimeManager.CreateInstance(Flick_FourEvent[comm_ids[8]]);
                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();
               
                comm_ids[8]++;
                if (comm_ids[8] >= Flick_FourEvent.Length)
                {
                    rearrangeCommandry(false, BattingAnimatorValues.Flick, true);
                    comm_ids[8] = 0;
                }
            }
            else
            {
                temp = RuntimeManager.CreateInstance(General_SixEvent[comm_ids[5]]);
                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();
               
                comm_ids[5] += 1;
                if (comm_ids[5] >= General_SixEvent.Length)
                {
                    rearrangeCommandry(false, 100, false);
                    comm_ids[5] = 0;
                }
            }
        }

        else if (id == BattingAnimatorValues.Sweep)
        {
            if (isfour)
            {
                // Sweep fours use slot 10.
                temp = RuntimeManager.CreateInstance(Sweep_FourEvent[comm_ids[10]]);
                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();
               
                comm_ids[10]++;
                if (comm_ids[10] >= Sweep_FourEvent.Length)
                {
                    rearrangeCommandry(false, BattingAnimatorValues.Sweep, true);
                    comm_ids[10] = 0;
                }
            }
            else
            {
                temp = RuntimeManager.CreateInstance(General_SixEvent[comm_ids[5]]);
                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();
               
                comm_ids[5] += 1;
                if (comm_ids[5] >= General_SixEvent.Length)
                {
                    rearrangeCommandry(false, 100, false);
                    comm_ids[5] = 0;
                }
            }

        }
        
        else if (id == BattingAnimatorValues.Pull)
        {
            if (isfour)
            {
                // Pull fours use slot 12.
                temp = RuntimeManager.CreateInstance(Pull_FourEvent[comm_ids[12]]);
                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();
                
                comm_ids[12]++;
                if (comm_ids[12] >= Pull_FourEvent.Length)
                {
                    rearrangeCommandry(false, BattingAnimatorValues.Pull, true);
                    comm_ids[12] = 0;
                }
            }
            else
            {
                temp = RuntimeManager.CreateInstance(General_SixEvent[comm_ids[5]]);
                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();
               
                comm_ids[5] += 1;
                if (comm_ids[5] >= General_SixEvent.Length)
                {
                    rearrangeCommandry(false, 100, false);
                    comm_ids[5] = 0;
                }
            }

        }

        else if (id == BattingAnimatorValues.Hook)
        {
            if (isfour)
            {
                // Hook fours use slot 14.
                temp = RuntimeManager.CreateInstance(Hook_FourEvent[comm_ids[14]]);
                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();
               
                comm_ids[14]++;
                if (comm_ids[14] >= Hook_FourEvent.Length)
                {
                    rearrangeCommandry(false, BattingAnimatorValues.Hook, true);
                    comm_ids[14] = 0;
                }
            }
            else
            {
                temp = RuntimeManager.CreateInstance(General_SixEvent[comm_ids[5]]);
                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();
               
                comm_ids[5] += 1;
                if (comm_ids[5] >= General_SixEvent.Length)
                {
                    rearrangeCommandry(false, 100, false);
                    comm_ids[5] = 0;
                }
            }

        }

        else if (id == BattingAnimatorValues.OnDrive)
        {
            if (isfour)
            {
                // OnDrive fours use slot 16, the highest boundary slot read.
                temp = RuntimeManager.CreateInstance(OnDrive_FourEvent[comm_ids[16]]);
                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();
               
                comm_ids[16]++;
                if (comm_ids[16] >= OnDrive_FourEvent.Length)
                {
                    rearrangeCommandry(false, BattingAnimatorValues.OnDrive, true);
                    comm_ids[16] = 0;
                }
            }
            else
            {
                temp = RuntimeManager.CreateInstance(General_SixEvent[comm_ids[5]]);
                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();

                comm_ids[5] += 1;
                if (comm_ids[5] >= General_SixEvent.Length)
                {
                    rearrangeCommandry(false, 100, false);
                    comm_ids[5] = 0;
                }
            }
         
        }
    }

    #endregion 

    #region Stable Sounds
    /// <summary>
    /// Reorders the stable lists in place with the same swap loop as rearrangeCommandry. With isAll
    /// false, id picks one list from 0 to 16, and any other id reorders nothing.
    /// </summary>
    private void stableCommandry(bool isAll, int id)
    {
        string temp;
        int random = 0;

        // These ids must stay equal to the otherComm_counter slots the playback methods use,
        // because each wrap passes its own slot number here as the id.
        if (isAll || id == 0)/////fifty
        {
            for (int i = 0; i < fiftys_Event.Length; i++)
            {
                random = Random.Range(i, fiftys_Event.Length - 1);
                temp = fiftys_Event[random];
                fiftys_Event[random] = fiftys_Event[i];
                fiftys_Event[i] = temp;
            }
        }
        if (isAll || id == 1)/////Hundreds
        {
            for (int i = 0; i < hundreds_Event.Length; i++)
            {
                random = Random.Range(i, hundreds_Event.Length - 1);
                temp = hundreds_Event[random];
                hundreds_Event[random] = hundreds_Event[i];
                hundreds_Event[i] = temp;
            }
        }
        if (isAll || id == 2)/////beaten
        {
            for (int i = 0; i < beaten_Event.Length; i++)
            {
                random = Random.Range(i, beaten_Event.Length - 1);
                temp = beaten_Event[random];
                beaten_Event[random] = beaten_Event[i];
                beaten_Event[i] = temp;
            }
        }
        if (isAll || id == 3)/////Bowled
        {
            for (int i = 0; i < bowled_Event.Length; i++)
            {
                random = Random.Range(i, bowled_Event.Length - 1);
                temp = bowled_Event[random];
                bowled_Event[random] = bowled_Event[i];
                bowled_Event[i] = temp;
            }
        }
        if (isAll || id == 4)/////General Catch
        {
            for (int i = 0; i < catch_General_Event.Length; i++)
            {
                random = Random.Range(i, catch_General_Event.Length - 1);
                temp = catch_General_Event[random];
                catch_General_Event[random] = catch_General_Event[i];
                catch_General_Event[i] = temp;
            }
        }
        // Id 5 is the Acc list and id 6 the Slip list, matching the slots catchout uses for them.
        if (isAll || id == 5)/////Acc Catch
        {
            for (int i = 0; i < catch_Acc_Event.Length; i++)
            {
                random = Random.Range(i, catch_Acc_Event.Length - 1);
                temp = catch_Acc_Event[random];
                catch_Acc_Event[random] = catch_Acc_Event[i];
                catch_Acc_Event[i] = temp;
            }
        }
        if (isAll || id == 6)/////Slip
        {
            for (int i = 0; i < catch_Slip_Event.Length; i++)
            {
                random = Random.Range(i, catch_Slip_Event.Length - 1);
                temp = catch_Slip_Event[random];
                catch_Slip_Event[random] = catch_Slip_Event[i];
                catch_Slip_Event[i] = temp;
            }
        }
        if (isAll || id == 7)/////Freehit
        {
            for (int i = 0; i < Freehit_Event.Length; i++)
            {
                random = Random.Range(i, Freehit_Event.Length - 1);
                temp = Freehit_Event[random];
                Freehit_Event[random] = Freehit_Event[i];
                Freehit_Event[i] = temp;
            }
        }
        // No ball is id 8 and Wide is id 9, matching the slots ExtraComm uses.
        if (isAll || id == 8)/////No ball
        {
            for (int i = 0; i < Noball_Event.Length; i++)
            {
                random = Random.Range(i, Noball_Event.Length - 1);
                temp = Noball_Event[random];
                Noball_Event[random] = Noball_Event[i];
                Noball_Event[i] = temp;
            }
        }
        if (isAll || id == 9)/////Wide
        {
            for (int i = 0; i < Wide_Event.Length; i++)
            {
                random = Random.Range(i, Wide_Event.Length - 1);
                temp = Wide_Event[random];
                Wide_Event[random] = Wide_Event[i];
                Wide_Event[i] = temp;
            }
        }
        // Lbw lists use ids 10 for out, 11 for not out and 12 for review, the same slots lbwComm
        // reads.
        if (isAll || id == 10)/////Lbw_out
        {
            for (int i = 0; i < Lbw_out_Event.Length; i++)
            {
                random = Random.Range(i, Lbw_out_Event.Length - 1);
                temp = Lbw_out_Event[random];
                Lbw_out_Event[random] = Lbw_out_Event[i];
                Lbw_out_Event[i] = temp;
            }
        }
        if (isAll || id == 11)/////Lbw_NotOut
        {
            for (int i = 0; i < Lbw_Notout_Event.Length; i++)
            {
                random = Random.Range(i, Lbw_Notout_Event.Length - 1);
                temp = Lbw_Notout_Event[random];
                Lbw_Notout_Event[random] = Lbw_Notout_Event[i];
                Lbw_Notout_Event[i] = temp;
            }
        }
        if (isAll || id == 12)///// LBw Review
        {
            for (int i = 0; i < Lbw_review_Event.Length; i++)
            {
                random = Random.Range(i, Lbw_review_Event.Length - 1);
                temp = Lbw_review_Event[random];
                Lbw_review_Event[random] = Lbw_review_Event[i];
                Lbw_review_Event[i] = temp;
            }
        }
        // Run-out lists use ids 13 for out, 14 for not out and 15 for review, matching runoutComm.
        if (isAll || id == 13)///// Run Out
        {
            for (int i = 0; i < run_out_Event.Length; i++)
            {
                random = Random.Range(i, run_out_Event.Length - 1);
                temp = run_out_Event[random];
                run_out_Event[random] = run_out_Event[i];
                run_out_Event[i] = temp;
            }
        }
        if (isAll || id == 14)///// Run NotOut
        {
            for (int i = 0; i < run_Notout_Event.Length; i++)
            {
                random = Random.Range(i, run_Notout_Event.Length - 1);
                temp = run_Notout_Event[random];
                run_Notout_Event[random] = run_Notout_Event[i];
                run_Notout_Event[i] = temp;
            }
        }
        if (isAll || id == 15)///// Run Review
        {
            for (int i = 0; i < run_review_Event.Length; i++)
            {
                random = Random.Range(i, run_review_Event.Length - 1);
                temp = run_review_Event[random];
                run_review_Event[random] = run_review_Event[i];
                run_review_Event[i] = temp;
            }
        }
        // Id 16 is the bat-hit list played by battingHitComm.
        if (isAll || id == 16)///// Battings hit events
        {
            for (int i = 0; i < battinghitsEvents.Length; i++)
            {
                random = Random.Range(i, battinghitsEvents.Length - 1);
                temp = battinghitsEvents[random];
                battinghitsEvents[random] = battinghitsEvents[i];
                battinghitsEvents[i] = temp;
            }
        }
    }
    #endregion

    #region BowlComm

    /// <summary>
    /// Reorders the bowl-start lists in place with the same swap loop. With isAll false, ids 0 to 7
    /// each pick one list, and any other id reorders nothing.
    /// </summary>
    private void rearrangeBowlComm(bool isAll, int id)
    {
        string temp;
        int random = 0;

        if (isAll || id == 0)/////firstBallBowl_Event
        {
            for (int i = 0; i < firstBallBowl_Event.Length; i++)
            {
                random = Random.Range(i, firstBallBowl_Event.Length - 1);
                temp = firstBallBowl_Event[random];
                firstBallBowl_Event[random] = firstBallBowl_Event[i];
                firstBallBowl_Event[i] = temp;
            }
        }
        if (isAll || id == 1)/////batsmanFirstball
        {
            for (int i = 0; i < batsmanFirstball_Event.Length; i++)
            {
                random = Random.Range(i, batsmanFirstball_Event.Length - 1);
                temp = batsmanFirstball_Event[random];
                batsmanFirstball_Event[random] = batsmanFirstball_Event[i];
                batsmanFirstball_Event[i] = temp;
            }
        }
        if (isAll || id == 2)/////lowrun3ball_Event
        {
            for (int i = 0; i < lowrun3ball_Event.Length; i++)
            {
                random = Random.Range(i, lowrun3ball_Event.Length - 1);
                temp = lowrun3ball_Event[random];
                lowrun3ball_Event[random] = lowrun3ball_Event[i];
                lowrun3ball_Event[i] = temp;
            }
        }
        if (isAll || id == 3)/////Lowrun5ball
        {
            for (int i = 0; i < lowrun5ball_Event.Length; i++)
            {
                random = Random.Range(i, lowrun5ball_Event.Length - 1);
                temp = lowrun5ball_Event[random];
                lowrun5ball_Event[random] = lowrun5ball_Event[i];
                lowrun5ball_Event[i] = temp;
            }
        }
        if (isAll || id == 4)/////highrun3ball_Event
        {
            for (int i = 0; i < highrun3ball_Event.Length; i++)
            {
                random = Random.Range(i, highrun3ball_Event.Length - 1);
                temp = highrun3ball_Event[random];
                highrun3ball_Event[random] = highrun3ball_Event[i];
                highrun3ball_Event[i] = temp;
            }
        }
        if (isAll || id == 5)/////highrun5ball
        {
            for (int i = 0; i < highrun5ball_Event.Length; i++)
            {
                random = Random.Range(i, highrun5ball_Event.Length - 1);
                temp = highrun5ball_Event[random];
                highrun5ball_Event[random] = highrun5ball_Event[i];
                highrun5ball_Event[i] = temp;
            }
        }
        // Id 6, the bowling-change list, is reshuffled when bowlstartupComm's first branch wraps
        // its cursor.
        if (isAll || id == 6)/////BowlChange
        {
            for (int i = 0; i < bowlChange_Event.Length; i++)
            {
                random = Random.Range(i, bowlChange_Event.Length - 1);
                temp = bowlChange_Event[random];
                bowlChange_Event[random] = bowlChange_Event[i];
                bowlChange_Event[i] = temp;
            }
        }
        if (isAll || id == 7)/////takewicketin3ball
        {
            for (int i = 0; i < takewicketin3ball_Event.Length; i++)
            {
                random = Random.Range(i, takewicketin3ball_Event.Length - 1);
                temp = takewicketin3ball_Event[random];
                takewicketin3ball_Event[random] = takewicketin3ball_Event[i];
                takewicketin3ball_Event[i] = temp;
            }
        }
    }
    #endregion

    public void walkinComm()
    {
        
    }

    public void walkoutComm(int score,string wktype)
    {
      

    }

    /// <summary>
    /// Plays at most one line at the start of a delivery, chosen by a priority chain. A bowling
    /// change comes first, then a batsman's first ball (batsmanball &lt;= 0), then the first
    /// delivery (ballincludeextra &lt;= 0), then checks at ball 3 and at ball 6. Only the first
    /// matching branch runs, so a bowling change on a new batsman's first ball plays only the
    /// bowling-change line.
    /// </summary>
    public void bowlstartupComm(int ballincludeextra,int ball,int batsmanball,int wktcount, int runcount,bool isbowlchangeup)
    {
        // The pref check matches the other playback methods, and returning here leaves every
        // cursor unchanged.
        if (!bool.Parse(PlayerPrefs.GetString("soundSetting")))
        {
            return;
        }

        if (isbowlchangeup)
        {
            EventInstance temp = RuntimeManager.CreateInstance(bowlChange_Event[bowlstartup_counter[6]]);

            RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
            temp.start();
            

            // Each branch advances its own cursor after playing. When the cursor reaches the list
            // length, it is reset and that list is reordered under the matching rearrangeBowlComm
            // id.
            bowlstartup_counter[6]++;
            if (bowlstartup_counter[6] >= bowlChange_Event.Length)
            {
                bowlstartup_counter[6] = 0;
                rearrangeBowlComm(false, 6);
            }
        }
        else if (batsmanball <= 0)
        {
            // When isAllPlay is set, the new-batsman case plays nothing, and because this is an
            // else-if chain, no later case is tried either. detailObj must have been set by
            // StartLoad_otherSounds, or this line throws NullReferenceException.
            if(detailObj.isAllPlay){
                return;
            }
            EventInstance temp = RuntimeManager.CreateInstance(batsmanFirstball_Event[bowlstartup_counter[1]]);

            RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
            temp.start();

            bowlstartup_counter[1]++;
            if (bowlstartup_counter[1] >= batsmanFirstball_Event.Length)
            {
                bowlstartup_counter[1] = 0;
                rearrangeBowlComm(false, 1);
            }
        }

        else if (ballincludeextra <= 0)
        {
            // Reached only when isbowlchangeup is false and batsmanball is above zero.
            EventInstance temp = RuntimeManager.CreateInstance(firstBallBowl_Event[bowlstartup_counter[0]]);

            RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
            temp.start();
            
            bowlstartup_counter[0]++;
            if (bowlstartup_counter[0] >= firstBallBowl_Event.Length)
            {
                bowlstartup_counter[0] = 0;
                rearrangeBowlComm(false, 0);
            }
        }
        else if (ball == 3)
        {
            // At ball 3, a wicket count above zero takes precedence over the run checks.
            if (wktcount > 0)
            {
                EventInstance temp = RuntimeManager.CreateInstance(takewicketin3ball_Event[bowlstartup_counter[7]]);

                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();

                bowlstartup_counter[7]++;
                if (bowlstartup_counter[7] >= takewicketin3ball_Event.Length)
                {
                    bowlstartup_counter[7] = 0;
                    rearrangeBowlComm(false, 7);
                }
            }
            else if (runcount < 3)
            {
                EventInstance temp = RuntimeManager.CreateInstance(lowrun3ball_Event[bowlstartup_counter[2]]);

                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();

                bowlstartup_counter[2]++;
                if (bowlstartup_counter[2] >= lowrun3ball_Event.Length)
                {
                    bowlstartup_counter[2] = 0;
                    rearrangeBowlComm(false, 2);
                }
            }
            else if (runcount > 3)
            {
                EventInstance temp = RuntimeManager.CreateInstance(highrun3ball_Event[bowlstartup_counter[4]]);

                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();

                bowlstartup_counter[4]++;
                if (bowlstartup_counter[4] >= highrun3ball_Event.Length)
                {
                    bowlstartup_counter[4] = 0;
                    rearrangeBowlComm(false, 4);
                }
            }
        }
        else if (ball == 6)
        {
            // At ball 6, runs split at 6: below 6 plays lowrun5ball_Event, above 6 plays
            // highrun5ball_Event, and exactly 6 plays nothing. wktcount is not checked at this
            // ball.
            if (runcount < 6)
            {
                EventInstance temp = RuntimeManager.CreateInstance(lowrun5ball_Event[bowlstartup_counter[3]]);

                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();

                bowlstartup_counter[3]++;
                if (bowlstartup_counter[3] >= lowrun5ball_Event.Length)
                {
                    bowlstartup_counter[3] = 0;
                    rearrangeBowlComm(false, 3);
                }
            }
            else if (runcount > 6)
            {
                EventInstance temp = RuntimeManager.CreateInstance(highrun5ball_Event[bowlstartup_counter[5]]);

                RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
                temp.start();

                bowlstartup_counter[5]++;
                if (bowlstartup_counter[5] >= highrun5ball_Event.Length)
                {
                    bowlstartup_counter[5] = 0;
                    rearrangeBowlComm(false, 5);
                }
            }
        }
    }

    public void shortComm(float shortId,bool isfrontfoot,string timing)
    {
        
    }

    /// <summary>
    /// Plays the next bat-hit line using slot 16. On wrap, it reshuffles battinghitsEvents with
    /// stableCommandry id 16.
    /// </summary>
    public void battingHitComm()
    {
        if (!bool.Parse(PlayerPrefs.GetString("soundSetting")))
        {
            return;
        }

        EventInstance temp = RuntimeManager.CreateInstance(battinghitsEvents[otherComm_counter[16]]);

        RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
        temp.start();

        otherComm_counter[16]++;
        if (otherComm_counter[16] >= battinghitsEvents.Length)
        {
            otherComm_counter[16] = 0;
            stableCommandry(false, 16);
        }
    }


    #region Others
    /// <summary>
    /// The milestone and dismissal methods share one pattern. Each checks the pref, plays the entry
    /// at its otherComm_counter slot and advances the slot. When the slot reaches the list length,
    /// it is reset and that list is reordered by stableCommandry under the same number.
    /// </summary>
    public void fiftyComm()
    {
        if (!bool.Parse(PlayerPrefs.GetString("soundSetting")))
        {
            return;
        }

        EventInstance temp = RuntimeManager.CreateInstance(fiftys_Event[otherComm_counter[0]]);

        RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
        temp.start();

        otherComm_counter[0]++;
        if (otherComm_counter[0] >= fiftys_Event.Length)
        {
            otherComm_counter[0] = 0;
            stableCommandry(false, 0);
        }
    }
    /// <summary>
    /// Hundreds use slot and shuffle id 1.
    /// </summary>
    public void HundredComm()
    {
        if (!bool.Parse(PlayerPrefs.GetString("soundSetting")))
        {
            return;
        }

        EventInstance temp = RuntimeManager.CreateInstance(hundreds_Event[otherComm_counter[1]]);

        RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
        temp.start();

        otherComm_counter[1]++;
        if (otherComm_counter[1] >= hundreds_Event.Length)
        {
            otherComm_counter[1] = 0;
            stableCommandry(false, 1);
        }
    }

    /// <summary>
    /// Beaten deliveries use slot and shuffle id 2.
    /// </summary>
    public void beatencomm()
    {
        if (!bool.Parse(PlayerPrefs.GetString("soundSetting")))
        {
            return;
        }

        EventInstance temp = RuntimeManager.CreateInstance(beaten_Event[otherComm_counter[2]]);

        RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
        temp.start();

        otherComm_counter[2] ++;
        if (otherComm_counter[2] >= beaten_Event.Length)
        {
            otherComm_counter[2] = 0;
            stableCommandry(false, 2);
        }
    }
    /// <summary>
    /// Bowled dismissals use slot and shuffle id 3.
    /// </summary>
    public void bowledOut()
    {
        if (!bool.Parse(PlayerPrefs.GetString("soundSetting")))
        {
            return;
        }

        EventInstance temp = RuntimeManager.CreateInstance(bowled_Event[otherComm_counter[3]]);

        RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
        temp.start();

        otherComm_counter[3]++;
        if (otherComm_counter[3] >= bowled_Event.Length)
        {
            otherComm_counter[3] = 0;
            stableCommandry(false, 3);
        }
    }
    /// <summary>
    /// isgeneral is checked first, so when both flags are true the general list plays and isacc is
    /// ignored. With both flags false, the slip list plays.
    /// </summary>
    public void catchout(bool isgeneral,bool isacc)
    {
        if (!bool.Parse(PlayerPrefs.GetString("soundSetting")))
        {
            return;
        }

        EventInstance temp;
        if (isgeneral)
        {
            temp = RuntimeManager.CreateInstance(catch_General_Event[otherComm_counter[4]]);

            RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
            temp.start();

            otherComm_counter[4]++;
            if (otherComm_counter[4] >= catch_General_Event.Length)
            {
                otherComm_counter[4] = 0;
                stableCommandry(false, 4);
            }
        }
        else if (isacc)
        {
            // This branch reads catch_Acc_Event using cursor 5, and when it wraps it
            // reshuffles list 5, which is catch_Acc_Event.
            temp = RuntimeManager.CreateInstance(catch_Acc_Event[otherComm_counter[5]]);

            RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
            temp.start();

            otherComm_counter[5]++;
            if (otherComm_counter[5] >= catch_Acc_Event.Length)
            {
                otherComm_counter[5] = 0;
                stableCommandry(false, 5);
            }
        }
        else
        {
            // Slip catches use slot 6 and reshuffle under id 6.
            temp = RuntimeManager.CreateInstance(catch_Slip_Event[otherComm_counter[6]]);

            RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
            temp.start();

            otherComm_counter[6]++;
            if (otherComm_counter[6] >= catch_Slip_Event.Length)
            {
                otherComm_counter[6] = 0;
                stableCommandry(false, 6);
            }
        }
    }
    /// <summary>
    /// Picks the list by exact, case-sensitive string match: "freehit" uses slot 7 and "noball"
    /// uses slot 8. Any other value, null included, plays from Wide_Event with slot 9.
    /// </summary>
    public void ExtraComm(string val)
    {
        if (!bool.Parse(PlayerPrefs.GetString("soundSetting")))
        {
            return;
        }

        EventInstance temp;
        if (val == "freehit")
        {
            temp = RuntimeManager.CreateInstance(Freehit_Event[otherComm_counter[7]]);

            RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
            temp.start();

            otherComm_counter[7]++;
            if (otherComm_counter[7] >= Freehit_Event.Length)
            {
                otherComm_counter[7] = 0;
                stableCommandry(false, 7);
            }
        }
        else if (val == "noball")
        {
            temp = RuntimeManager.CreateInstance(Noball_Event[otherComm_counter[8]]);

            RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
            temp.start();

            otherComm_counter[8]++;
            if (otherComm_counter[8] >= Noball_Event.Length)
            {
                otherComm_counter[8] = 0;
                stableCommandry(false, 8);
            }
        }
        else
        {
            temp = RuntimeManager.CreateInstance(Wide_Event[otherComm_counter[9]]);

            RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
            temp.start();

            otherComm_counter[9]++;
            if (otherComm_counter[9] >= Wide_Event.Length)
            {
                otherComm_counter[9] = 0;
                stableCommandry(false, 9);
            }
        }
    }
    /// <summary>
    /// isreview takes precedence, so isout is ignored on a review. Otherwise isout picks
    /// Lbw_out_Event (slot 10) over Lbw_Notout_Event (slot 11).
    /// </summary>
    public void lbwComm(bool isreview,bool isout)
    {
        if (!bool.Parse(PlayerPrefs.GetString("soundSetting")))
        {
            return;
        }

        EventInstance temp;
        if (isreview)
        {
            temp = RuntimeManager.CreateInstance(Lbw_review_Event[otherComm_counter[12]]);

            RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
            temp.start();

            otherComm_counter[12]++;
            if (otherComm_counter[12] >= Lbw_review_Event.Length)
            {
                otherComm_counter[12] = 0;
                stableCommandry(false, 12);
            }
        }
        else if (isout)
        {
            temp = RuntimeManager.CreateInstance(Lbw_out_Event[otherComm_counter[10]]);

            RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
            temp.start();

            otherComm_counter[10]++;
            if (otherComm_counter[10] >= Lbw_out_Event.Length)
            {
                otherComm_counter[10] = 0;
                stableCommandry(false, 10);
            }
        }
        else
        {
            temp = RuntimeManager.CreateInstance(Lbw_Notout_Event[otherComm_counter[11]]);

            RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
            temp.start();

            otherComm_counter[11]++;
            if (otherComm_counter[11] >= Lbw_Notout_Event.Length)
            {
                otherComm_counter[11] = 0;
                stableCommandry(false, 11);
            }
        }
    }  
    /// <summary>
    /// Same precedence as lbwComm: review first (slot 15), then out (slot 13), and otherwise not
    /// out (slot 14).
    /// </summary>
    public void runoutComm(bool isreview, bool isout)
    {
        if (!bool.Parse(PlayerPrefs.GetString("soundSetting")))
        {
            return;
        }

        EventInstance temp ;
        if (isreview)
        {
            temp = RuntimeManager.CreateInstance(run_review_Event[otherComm_counter[15]]);

            RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
            temp.start();

            otherComm_counter[15]++;
            if (otherComm_counter[15] >= run_review_Event.Length)
            {
                otherComm_counter[15] = 0;
                stableCommandry(false, 15);
            }
        }
        else if (isout)
        {
            temp = RuntimeManager.CreateInstance(run_out_Event[otherComm_counter[13]]);

            RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
            temp.start();

            otherComm_counter[13]++;
            if (otherComm_counter[13] >= run_out_Event.Length)
            {
                otherComm_counter[13] = 0;
                stableCommandry(false, 13);
            }
        }
        else
        {
            temp = RuntimeManager.CreateInstance(run_Notout_Event[otherComm_counter[14]]);

            RuntimeManager.AttachInstanceToGameObject(temp, transform, GetComponent<Rigidbody>());
            temp.start();

            otherComm_counter[14]++;
            if (otherComm_counter[14] >= run_Notout_Event.Length)
            {
                otherComm_counter[14] = 0;
                stableCommandry(false, 14);
            }
        }
    }
    #endregion
}
