/*
 * Turns a chosen batting shot into a launch vector and a launch angle. Most shot methods share one
 * pipeline: pick a base angle from shortType, adjust power and angle by the bat contact point,
 * pick an x/z direction window for the shot (sometimes swapped by timing, pitch position or
 * bowling pace), scale power by the timing string, then draw a random x and z inside that window
 * and multiply by power. The y component of every returned vector is zero. The angle goes into the
 * shared angle field instead, so a caller must read getAngle after a shot method and before the
 * next shot call overwrites it.
 */
using UnityEngine;

public class BattingPhysics : MonoBehaviour
{

    private float powerChange = 1;
    private float yChange;
    private float xChange;
    private float zChange;
    private float Stamina = 1;
    /// <summary>
    /// Last launch angle in degrees, written by every shot method and read through getAngle; holds
    /// 30 only until the first shot call.
    /// </summary>
    private float angle = 30;
    /// <summary>
    /// Timing power multipliers. Start overwrites all six of these declared values, so the values
    /// set there are the ones in effect once the component has started.
    /// </summary>
    private float perfect_power = 1.2f;
    private float good_power = 1f;
    private float early_power = 0.6f;
    private float veryearly_power = 0.3f;
    private float late_power = 0.6f;
    private float verylate_power = 0.4f;
    private float good_angle_min = 1f;
    private float good_angle_max = 1f;
    /// <summary>
    /// Extra launch-angle ranges in degrees, one pair per timing and added after the base angle.
    /// Worse timing gets bigger ranges, so mistimed shots climb more steeply; for example, very
    /// late adds 15 to 25 and early adds 2 to 6.
    /// </summary>
    private float early_angle_min = 2f;
    private float early_angle_max = 6f;
    private float veryearly_angle_min = 6f;
    private float veryearly_angle_max = 15f;
    private float late_angle_min = 8f;
    private float late_angle_max = 12f;
    private float verylate_angle_min = 15f;
    private float verylate_angle_max = 25f;
    /// <summary>
    /// Left at their default of 0, so Random.Range(0, 0) makes perfect timing add no extra angle.
    /// </summary>
    private float perfect_angle_min;
    private float perfect_angle_max;

    /// <summary>
    /// Used only by sweepFn, which reads isFastBowl from it; it must be assigned before a sweep is
    /// computed.
    /// </summary>
    public GameManager _manager;

    /// <summary>
    /// Unity calls this once before the first frame update. A shot method called before that point
    /// uses the declared multipliers instead, e.g. 1.2 rather than 1.3 for perfect.
    /// </summary>
    private void Start()
    {
        //timing power multipliers
        perfect_power = 1.3f;
        good_power = 0.95f;

        // power offsets early
        early_power = 0.75f;
        veryearly_power = 0.5f;

        //power offsets late
        late_power = 0.75f;
        verylate_power = 0.5f;

    }

    /// <summary>
    /// Example: batpower 10, shortType 1, "batMidCol", "perfect". The angle is 25 to 34 degrees.
    /// Power goes 10 × 1.1 = 11, then × 1.3 = 14.3, which is logged. The vector is (x, 0, z) × 14.3
    /// × 0.9, which is × 12.87, so a z drawn from 48 to 53 becomes about 618 to 682.
    /// </summary>
    public Vector3 coverDriveFn(float shortType, string batHitpos, string timing, float batpower)
    {
        Vector3 hitVector = new Vector3(0, 0, 0);

        //find the angle of shot & reduces bathitpos ( mid, bot)
        if (shortType > 0)
        {
            // Integer overload, so the upper bound is exclusive and the base angle is a whole
            // number from 25 to 34.
            angle = Random.Range(25, 35);
        }
        else
        {
            // Flat base angle of 5 to 7 degrees, paid for below by cutting power to 60%.
            angle = Random.Range(5, 8);
            batpower = batpower * 0.6f;
        }

        // Contact point is matched by exact string. Middle contact adds 10% power and no angle.
        // Bottom adds 3 to 7 degrees. Any other value, null included, adds 5 to 9 degrees.
        if (batHitpos == "batMidCol")
        {
            batpower = batpower * 1.1f;
        }
        else if(batHitpos == "batBotCol")
        {
            angle = angle + UnityEngine.Random.Range(3, 8);
        }
        else
        {
            angle = angle + UnityEngine.Random.Range(5, 10);
        }

        //random x,z directions & diff direction for late timing
        float x_rangemin = -9f;
        // Default direction window for a cover drive; only late timing replaces it below.
        float x_rangemax = -26f;

        float z_rangemin = 48f;
        float z_rangemax = 53f;

        // Timing strings are matched exactly. A string that matches no branch, such as "good",
        // leaves both power and window unchanged.
        if (timing == "perfect")
        {
            //perfect skill inc
            batpower *= perfect_power;

            angle = angle + Random.Range(perfect_angle_min, perfect_angle_max);

        }
        else if (timing == "early")
        {
            //early skill inc
            batpower *= early_power;

            angle = angle + Random.Range(early_angle_min, early_angle_max);

            
        }
        else if (timing == "veryearly")
        {
            //early skill inc

       batpower *= veryearly_power;

                
            angle = angle + Random.Range(veryearly_angle_min, veryearly_angle_max);
        }
        else if (timing == "verylate")
        {
            //late skill inc
                batpower *= verylate_power;
            

            angle = angle + Random.Range(verylate_angle_min, verylate_angle_max);

        }
        else if (timing == "late")
        {
                //late skill inc
            batpower *= late_power;
              

            angle = angle + Random.Range(late_angle_min, late_angle_max);

            // Late cover drives switch to the window that latecutFn uses for every timing, sending
            // the ball to a different side.
            x_rangemin = 45.6f;
            x_rangemax = 76.8f;

            z_rangemin = 7.6f;
            z_rangemax = 41f;

            
        }


        //transfer power to Z vel
        hitVector = new Vector3(UnityEngine.Random.Range(x_rangemin, x_rangemax), 0, UnityEngine.Random.Range(z_rangemin, z_rangemax)) * batpower *0.9f;

        // Logs power before the extra 0.9 factor, so the logged figure is larger than the scale
        // actually applied to the vector.
        Debug.Log("power output : " + batpower);

        return hitVector;
    }

    /// <summary>
    /// Follows coverDriveFn's pipeline but applies no 0.9 factor, uses an x window of -1 to 12, and
    /// swaps windows on very late timing rather than late. Example: batpower 10, shortType 0,
    /// "batBotCol", "early" gives 10 × 0.6 = 6, then × 0.75 = 4.5, and an angle of 5–7 plus 3–7
    /// plus 2–6 degrees.
    /// </summary>
    public Vector3 squareDriveFn(float shortType, string batHitpos, string timing, float batpower)
    {
        Vector3 hitVector = new Vector3(0, 0, 0);

        //find the angle of shot & reduces bathitpos ( mid, bot)
        if (shortType > 0)
        {
            angle = Random.Range(25, 35);
        }
        else
        {
            angle = Random.Range(5, 8);
            batpower = batpower * 0.6f;
        }
        
        // Same contact rules as the other shots: middle adds 10% power, bottom adds 3 to 7
        // degrees, and anything else adds 5 to 9.
        if (batHitpos == "batMidCol")
        {
            batpower = batpower * 1.1f;
        }
        else if (batHitpos == "batBotCol")
        {
            angle = angle + UnityEngine.Random.Range(3, 8);
        }
        else
        {
            angle = angle + UnityEngine.Random.Range(5, 10);
        }

        //random x,z directions & diff direction for very late timing
        float x_rangemin = -1f;
        // Narrow window with x of -1 to 12 and z of 48 to 53; late timing keeps it and only very
        // late timing replaces it.
        float x_rangemax = 12f;

        float z_rangemin = 48f;
        float z_rangemax = 53f;

        if (timing == "perfect")
        {
            //perfect skill inc
            batpower *= perfect_power;

            angle = angle + Random.Range(perfect_angle_min, perfect_angle_max);

        }
        else if (timing == "early")
        {
            //early skill inc
            batpower *= early_power;

            angle = angle + Random.Range(early_angle_min, early_angle_max);

            
        }
        else if (timing == "veryearly")
        {
            //early skill inc
            batpower *= veryearly_power;
                
            angle = angle + Random.Range(veryearly_angle_min, veryearly_angle_max);
        }
        else if (timing == "verylate")
        {
            // Very late square drives move into the window latecutFn uses by default: x 45.6 to
            // 76.8, z 7.6 to 41.
            x_rangemin = 45.6f;
            x_rangemax = 76.8f;
            z_rangemin = 7.6f;
            z_rangemax = 41f;

            //late skill inc
            angle = angle + Random.Range(verylate_angle_min, verylate_angle_max);
            batpower *= verylate_power;

        }
        else if (timing == "late")
        {
            //late skill inc
            batpower *= late_power;
              

            angle = angle + Random.Range(late_angle_min, late_angle_max);

        }


        //transfer power to Z vel
        hitVector = new Vector3(UnityEngine.Random.Range(x_rangemin, x_rangemax), 0, UnityEngine.Random.Range(z_rangemin, z_rangemax)) * batpower;

        // The logged power equals the factor applied to the vector, because this shot has no extra
        // 0.9 scale.
        Debug.Log("power output : " + batpower);

        return hitVector;
    }

    /// <summary>
    /// Square cut: the pipeline of the other shots plus a fixed extra lift, with separate windows
    /// for late and for very late timing.
    /// </summary>
    public Vector3 squarecutFn(float shortType, string batHitpos, string timing, float batpower)
    {
        Vector3 hitVector = new Vector3(0, 0, 0);

        //find the angle of shot & reduces bathitpos ( mid, bot)
        if (shortType > 0)
        {
            angle = Random.Range(25, 35);
        }
        else
        {
            angle = Random.Range(5, 8);
            batpower = batpower * 0.6f;
        }

        if (batHitpos == "batMidCol")
        {
            batpower = batpower * 1.1f;
        }
        else if (batHitpos == "batBotCol")
        {
            angle = angle + UnityEngine.Random.Range(3, 8);
        }
        else
        {
            angle = angle + UnityEngine.Random.Range(5, 10);
        }

        // Every square cut gains another 2 to 4 degrees after the contact-point step, so its
        // flattest possible angle is 10 rather than 8.
        angle = angle + UnityEngine.Random.Range(2, 5);

        //random x,z directions & diff direction for late timing
        float x_rangemin = 36.6f;
        // Default window of x 36.6 to 60.9 and z 49 to 73.3, used for perfect, early and very
        // early timing.
        float x_rangemax = 60.9f;

        float z_rangemin = 49f;
        float z_rangemax = 73.3f;

        if (timing == "perfect")
        {
            //perfect skill inc
            batpower *= perfect_power;

            angle = angle + Random.Range(perfect_angle_min, perfect_angle_max);

        }
        else if (timing == "early")
        {
            //early skill inc
            batpower *= early_power;

            angle = angle + Random.Range(early_angle_min, early_angle_max);

            
        }
        else if (timing == "veryearly")
        {
            //early skill inc
            batpower *= veryearly_power;

            angle = angle + Random.Range(veryearly_angle_min, veryearly_angle_max);
        }
        else if (timing == "verylate")
        {
            // Very late cuts use a narrow x band of 45.6 to 48 and a z range running from 7.6 down
            // to -7.
            x_rangemin = 45.6f;
            x_rangemax = 48f;

            z_rangemin = 7.6f;
            z_rangemax = -7f;

            //late skill inc
            angle = angle + Random.Range(verylate_angle_min, verylate_angle_max);
            batpower *= verylate_power;

        }
        else if (timing == "late")
        {
            // Late cuts use the same window as latecutFn's default.
            x_rangemin = 45.6f;
            x_rangemax = 76.8f;

            z_rangemin = 7.6f;
            z_rangemax = 41f;

            //late skill inc
            angle = angle + Random.Range(late_angle_min, late_angle_max);
            batpower *= late_power;

        }

        //transfer power to Z vel
        hitVector = new Vector3(UnityEngine.Random.Range(x_rangemin, x_rangemax), 0, UnityEngine.Random.Range(z_rangemin, z_rangemax)) * batpower;

        // Logged power is the same factor applied to the vector.
        Debug.Log("power output : " + batpower);

        return hitVector;
    }

    /// <summary>
    /// Late cut: the direction window does not depend on timing, so only power and angle vary with
    /// it.
    /// </summary>
    public Vector3 latecutFn(float shortType, string batHitpos, string timing, float batpower)
    {
        Vector3 hitVector = new Vector3(0, 0, 0);

        //find the angle of shot & reduces bathitpos ( mid, bot)
        if (shortType > 0)
        {
            angle = Random.Range(25, 35);
        }
        else
        {
            angle = Random.Range(5, 8);
            batpower = batpower * 0.6f;
        }

        if (batHitpos == "batMidCol")
        {
            batpower = batpower * 1.1f;
        }
        else if (batHitpos == "batBotCol")
        {
            angle = angle + UnityEngine.Random.Range(3, 8);
        }
        else
        {
            angle = angle + UnityEngine.Random.Range(5, 10);
        }

        //random x,z directions
        float x_rangemin = 45.6f;
        // Window of x 45.6 to 76.8 and z 7.6 to 41 for every timing.
        float x_rangemax = 76.8f;

        float z_rangemin = 7.6f;
        float z_rangemax = 41f;

        // Timing multipliers as set in Start: perfect 1.3, early and late 0.75, very early and
        // very late 0.5.
        if (timing == "perfect")
        {
            //perfect skill inc
            batpower *= perfect_power;

            angle = angle + Random.Range(perfect_angle_min, perfect_angle_max);

        }
        else if (timing == "early")
        {
            //early skill inc
            batpower *= early_power;

            angle = angle + Random.Range(early_angle_min, early_angle_max);

            
        }
        else if (timing == "veryearly")
        {
            //early skill inc
            batpower *= veryearly_power;

                
            angle = angle + Random.Range(veryearly_angle_min, veryearly_angle_max);
        }
        else if (timing == "verylate")
        {
            //late skill inc
            batpower *= verylate_power;
            
            angle = angle + Random.Range(verylate_angle_min, verylate_angle_max);

        }
        else if (timing == "late")
        {
            
            //late skill inc
            batpower *= late_power;
              

            angle = angle + Random.Range(late_angle_min, late_angle_max);

        }

        //transfer power to Z vel
        hitVector = new Vector3(UnityEngine.Random.Range(x_rangemin, x_rangemax), 0, UnityEngine.Random.Range(z_rangemin, z_rangemax)) * batpower;

        Debug.Log("power output : " + batpower);

        return hitVector;
    }

    /// <summary>
    /// Flick: picthpos only changes the z window. Power gets the extra 0.9 factor, as in
    /// coverDriveFn and sweepFn.
    /// </summary>
    public Vector3 flickFn(float shortType, string batHitpos, string timing, float batpower,float picthpos)
    {
        Vector3 hitVector = new Vector3(0, 0, 0);

        //find the angle of shot & reduces bathitpos ( mid, bot)
        if (shortType > 0)
        {
            angle = Random.Range(25, 35);
        }
        else
        {
            angle = Random.Range(5, 8);
            batpower = batpower * 0.6f;
        }

        if (batHitpos == "batMidCol")
        {
            batpower = batpower * 1.1f;
        }
        else if (batHitpos == "batBotCol")
        {
            angle = angle + UnityEngine.Random.Range(3, 8);
        }
        else
        {
            angle = angle + UnityEngine.Random.Range(5, 10);
        }

        //random x,z directions & diff direction for wide pitch position
        float x_rangemin = 46.219f;
        // Default window with z from -36.7 to -10.5, used when picthpos is within ±0.35.
        float x_rangemax = 76.8f;

        float z_rangemin = -36.7f;
        float z_rangemax = -10.5f;


        // Beyond ±0.35 on either side, z moves to -36.7 to -60.5 while x stays the same. At
        // exactly ±0.35 the default window still applies.
        if (picthpos > 0.35f || picthpos < -0.35f )
        {
             z_rangemin = -36.7f;
             z_rangemax = -60.5f;

        }

        if (timing == "perfect")
        {
            //perfect skill inc
            batpower *= perfect_power;

            angle = angle + Random.Range(perfect_angle_min, perfect_angle_max);

        }
        else if (timing == "early")
        {
            //early skill inc
            batpower *= early_power;

            angle = angle + Random.Range(early_angle_min, early_angle_max);

            
        }
        else if (timing == "veryearly")
        {
            //early skill inc
            batpower *= veryearly_power;

                
            angle = angle + Random.Range(veryearly_angle_min, veryearly_angle_max);
        }
        else if (timing == "verylate")
        {
            //late skill inc
            batpower *= verylate_power;

            angle = angle + Random.Range(verylate_angle_min, verylate_angle_max);

        }
        else if (timing == "late")
        {
            //late skill inc
            batpower *= late_power;
              

            angle = angle + Random.Range(late_angle_min, late_angle_max);

        }

        //transfer power to Z vel
        hitVector = new Vector3(UnityEngine.Random.Range(x_rangemin, x_rangemax), 0, UnityEngine.Random.Range(z_rangemin, z_rangemax)) * batpower * 0.9f;

        // Logs power before the 0.9 factor.
        Debug.Log("power output : " + batpower);

        return hitVector;
    }

    /// <summary>
    /// Sweep: bowling pace picks the window, and a top-edge contact lifts the ball more than in
    /// other shots.
    /// </summary>
    public Vector3 sweepFn(float shortType, string batHitpos, string timing, float batpower)
    {
        Vector3 hitVector = new Vector3(0, 0, 0);

        //find the angle of shot & reduces bathitpos ( mid, bot)
        if (shortType > 0)
        {
            angle = Random.Range(25, 35);
        }
        else
        {
            angle = Random.Range(5, 8);
            batpower = batpower * 0.6f;
        }

        if (batHitpos == "batMidCol")
        {
            batpower = batpower * 1.1f;
        }
        else if (batHitpos == "batBotCol")
        {
            angle = angle + UnityEngine.Random.Range(3, 8);
        }
        else
        {
            // Contact outside the middle and bottom adds 10 to 19 degrees here, against 5 to 9 in
            // the other shots.
            angle = angle + UnityEngine.Random.Range(10, 20);
        }

        //random x,z directions & diff direction for slow bowling
        float x_rangemin = 11.6f;
        // Fast-bowling window of x 11.6 to 57.74 and z -65.115 to -51.
        float x_rangemax = 57.74f;

        float z_rangemin = -65.115f;
        float z_rangemax = -51f;


        // Slow bowling swaps in the same window hookFn uses. Reading isFastBowl needs _manager to
        // be set.
        if (!_manager.isFastBowl)
        {
            x_rangemin = 32.6f;
            x_rangemax = 42.74f;

            z_rangemin = -66.115f;
            z_rangemax = -38f;
        }

        if (timing == "perfect")
        {
            //perfect skill inc
            batpower *= perfect_power;

            angle = angle + Random.Range(perfect_angle_min, perfect_angle_max);

        }
        else if (timing == "early")
        {
            //early skill inc
            batpower *= early_power;

            angle = angle + Random.Range(early_angle_min, early_angle_max);

            
        }
        else if (timing == "veryearly")
        {
            //early skill inc
            batpower *= veryearly_power;

                
            angle = angle + Random.Range(veryearly_angle_min, veryearly_angle_max);
        }
        else if (timing == "verylate")
        {
            //late skill inc

              batpower *= verylate_power;
            

            angle = angle + Random.Range(verylate_angle_min, verylate_angle_max);

        }
        else if (timing == "late")
        {
            //late skill inc
              batpower *= late_power;
              
            angle = angle + Random.Range(late_angle_min, late_angle_max);

        }

        //transfer power to Z vel
        hitVector = new Vector3(UnityEngine.Random.Range(x_rangemin, x_rangemax), 0, UnityEngine.Random.Range(z_rangemin, z_rangemax)) * batpower * 0.9f;

        // Logs power before the 0.9 factor.
        Debug.Log("power output : " + batpower);

        return hitVector;
    }

    /// <summary>
    /// Hook: a fixed window of x 32.6 to 42.74 and z -66.115 to -38, the same as a sweep against
    /// slow bowling.
    /// </summary>
    public Vector3 hookFn(float shortType, string batHitpos, string timing, float batpower)
    {
        // This starting value is replaced by the computed vector before the method returns.
        Vector3 hitVector = new Vector3(-10, 0, 10);

        //find the angle of shot & reduces bathitpos ( mid, bot)
        if (shortType > 0)
        {
            angle = Random.Range(25, 35);
        }
        else
        {
            angle = Random.Range(5, 8);
            batpower = batpower * 0.6f;
        }

        if (batHitpos == "batMidCol")
        {
            batpower = batpower * 1.1f;
        }
        else if (batHitpos == "batBotCol")
        {
            angle = angle + UnityEngine.Random.Range(3, 8);
        }
        else
        {
            angle = angle + UnityEngine.Random.Range(5, 10);
        }

        //random x,z directions
        float x_rangemin = 32.6f;
        float x_rangemax = 42.74f;

        float z_rangemin = -66.115f;
        float z_rangemax = -38f;

        // Same timing ladder as the other shots; a shot with an unmatched timing string keeps its
        // contact-adjusted power.
        if (timing == "perfect")
        {
            //perfect skill inc
            batpower *= perfect_power;

            angle = angle + Random.Range(perfect_angle_min, perfect_angle_max);

        }
        else if (timing == "early")
        {
            //early skill inc
            batpower *= early_power;

            angle = angle + Random.Range(early_angle_min, early_angle_max);

            
        }
        else if (timing == "veryearly")
        {
            //early skill inc
            batpower *= veryearly_power;

                
            angle = angle + Random.Range(veryearly_angle_min, veryearly_angle_max);
        }
        else if (timing == "verylate")
        {
            //late skill inc
            batpower *= verylate_power;

            angle = angle + Random.Range(verylate_angle_min, verylate_angle_max);

        }
        else if (timing == "late")
        {
            //late skill inc
            batpower *= late_power;
              

            angle = angle + Random.Range(late_angle_min, late_angle_max);

        }

        //transfer power to Z vel
        hitVector = new Vector3(UnityEngine.Random.Range(x_rangemin, x_rangemax), 0, UnityEngine.Random.Range(z_rangemin, z_rangemax)) * batpower;

        Debug.Log("power output : " + batpower);

        // batpower is applied once, in the vector above.
        return hitVector;
    }

    /// <summary>
    /// Pull: window of x -33.4 to 1.54 and z -77.339 to -51 for every timing.
    /// </summary>
    public Vector3 pullFn(float shortType, string batHitpos, string timing, float batpower)
    {
        Vector3 hitVector = new Vector3(0, 0, 0);

        //find the angle of shot & reduces bathitpos ( mid, bot)
        if (shortType > 0)
        {
            angle = Random.Range(25, 35);
        }
        else
        {
            angle = Random.Range(5, 8);
            batpower = batpower * 0.6f;
        }

        if (batHitpos == "batMidCol")
        {
            batpower = batpower * 1.1f;
        }
        else if (batHitpos == "batBotCol")
        {
            angle = angle + UnityEngine.Random.Range(3, 8);
        }
        else
        {
            angle = angle + UnityEngine.Random.Range(5, 10);
        }

        //random x,z directions
        float x_rangemin = -33.4f;
        float x_rangemax = 1.54f;

        float z_rangemin = -77.339f;
        float z_rangemax = -51f;

        // Example: batpower 10 with "late" and middle contact gives 10 × 1.1 × 0.75 = 8.25, both
        // logged and applied to the vector.
        if (timing == "perfect")
        {
            //perfect skill inc
            batpower *= perfect_power;

            angle = angle + Random.Range(perfect_angle_min, perfect_angle_max);

        }
        else if (timing == "early")
        {
            //early skill inc
            batpower *= early_power;

            angle = angle + Random.Range(early_angle_min, early_angle_max);

            
        }
        else if (timing == "veryearly")
        {
            //early skill inc
            batpower *= veryearly_power;

                
            angle = angle + Random.Range(veryearly_angle_min, veryearly_angle_max);
        }
        else if (timing == "verylate")
        {
            //late skill inc
            batpower *= verylate_power;

            angle = angle + Random.Range(verylate_angle_min, verylate_angle_max);

        }
        else if (timing == "late")
        {
            //late skill inc
            batpower *= late_power;
              

            angle = angle + Random.Range(late_angle_min, late_angle_max);

        }

        //transfer power to Z vel
        hitVector = new Vector3(UnityEngine.Random.Range(x_rangemin, x_rangemax), 0, UnityEngine.Random.Range(z_rangemin, z_rangemax)) * batpower;

        Debug.Log("power output : " + batpower);

        return hitVector;
    }

    /// <summary>
    /// On drive: one window for every timing, with negative z from -50.2 to -16.9.
    /// </summary>
    public Vector3 ondriveFn(float shortType, string batHitpos, string timing, float batpower)
    {
        Vector3 hitVector = new Vector3(0, 0, 0);

        //find the angle of shot & reduces bathitpos ( mid, bot)
        if (shortType > 0)
        {
            angle = Random.Range(25, 35);
        }
        else
        {
            angle = Random.Range(5, 8);
            batpower = batpower * 0.6f;
        }

        if (batHitpos == "batMidCol")
        {
            batpower = batpower * 1.1f;
        }
        else if (batHitpos == "batBotCol")
        {
            angle = angle + UnityEngine.Random.Range(3, 8);
        }
        else
        {
            angle = angle + UnityEngine.Random.Range(5, 10);
        }

        //random x,z directions
        float x_rangemin = -42.2f;
        float x_rangemax = -67.65f;

        float z_rangemin = -50.2f;
        float z_rangemax = -16.9f;

        // Timing changes only power and angle here; the direction window stays fixed.
        if (timing == "perfect")
        {
            //perfect skill inc
            batpower *= perfect_power;

            angle = angle + Random.Range(perfect_angle_min, perfect_angle_max);

        }
        else if (timing == "early")
        {
            //early skill inc
            batpower *= early_power;

            angle = angle + Random.Range(early_angle_min, early_angle_max);

            
        }
        else if (timing == "veryearly")
        {
            //early skill inc
            batpower *= veryearly_power;

                
            angle = angle + Random.Range(veryearly_angle_min, veryearly_angle_max);
        }
        else if (timing == "verylate")
        {
            //late skill inc
            batpower *= verylate_power;

            angle = angle + Random.Range(verylate_angle_min, verylate_angle_max);

        }
        else if (timing == "late")
        {
            //late skill inc
            batpower *= late_power;
              

            angle = angle + Random.Range(late_angle_min, late_angle_max);

        }

        //transfer power to Z vel
        hitVector = new Vector3(UnityEngine.Random.Range(x_rangemin, x_rangemax), 0, UnityEngine.Random.Range(z_rangemin, z_rangemax)) * batpower;

        Debug.Log("power output : " + batpower);

        return hitVector;
    }

    /// <summary>
    /// Straight drive: x from -77.249 to -51.8 with z near zero (-10.2 to 9.6), so the ball travels
    /// mostly along x.
    /// </summary>
    public Vector3 strightFn(float shortType, string batHitpos, string timing, float batpower)
    {
        Vector3 hitVector = new Vector3(0, 0, 0);

        //find the angle of shot & reduces bathitpos ( mid, bot)
        if (shortType > 0)
        {
            angle = Random.Range(25, 35);
        }
        else
        {
            angle = Random.Range(5, 8);
            batpower = batpower * 0.6f;
        }

        if (batHitpos == "batMidCol")
        {
            batpower = batpower * 1.1f;
        }
        else if (batHitpos == "batBotCol")
        {
            angle = angle + UnityEngine.Random.Range(3, 8);
        }
        else
        {
            angle = angle + UnityEngine.Random.Range(5, 10);
        }

        //random x,z directions
        float x_rangemin = -77.249f;
        float x_rangemax = -51.8f;

        float z_rangemin = -10.2f;
        float z_rangemax = 9.6f;

        // Very late timing multiplies power by 0.5 and adds 15 to 25 degrees, the largest angle
        // range.
        if (timing == "perfect")
        {
            //perfect skill inc
            batpower *= perfect_power;

            angle = angle + Random.Range(perfect_angle_min, perfect_angle_max);

        }
        else if (timing == "early")
        {
            //early skill inc
            batpower *= early_power;

            angle = angle + Random.Range(early_angle_min, early_angle_max);

            
        }
        else if (timing == "veryearly")
        {
            //early skill inc
            batpower *= veryearly_power;

                
            angle = angle + Random.Range(veryearly_angle_min, veryearly_angle_max);
        }
        else if (timing == "verylate")
        {
            //late skill inc
            batpower *= verylate_power;

            angle = angle + Random.Range(verylate_angle_min, verylate_angle_max);

        }
        else if (timing == "late")
        {
            //late skill inc
            batpower *= late_power;

            angle = angle + Random.Range(late_angle_min, late_angle_max);

        }

        //transfer power to Z vel
        hitVector = new Vector3(UnityEngine.Random.Range(x_rangemin, x_rangemax), 0, UnityEngine.Random.Range(z_rangemin, z_rangemax)) * batpower;

        Debug.Log("power output : " + batpower);

        return hitVector;
    }

    /// <summary>
    /// Returns the fixed vector (10, 0, -10). Only the stored angle depends on shortType here, and
    /// no contact-point or timing adjustment is made.
    /// </summary>
    public Vector3 lateShort(float shortType, float batpower, float short_Anim_val)
    {
        Vector3 hitVector = new Vector3(0, 0, 0);

        //find the angle of shot
        if (shortType > 0)
        {
            angle = Random.Range(25, 35);
        }
        else
        {
            angle = Random.Range(5, 8);
        }

        hitVector = new Vector3(10, 0, -10);

        

        return hitVector;
    }

    /// <summary>
    /// Reports the angle from the most recent shot call, or 30 if no shot has been computed yet.
    /// </summary>
    public float getAngle()
    {
        return angle;
    }
}
