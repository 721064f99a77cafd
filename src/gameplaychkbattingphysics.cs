/*
 * Works out the force and launch angle for a batted ball. Each shot method takes the same four
 * inputs and applies the same pipeline: a base angle and power cut from shortType, an adjustment
 * for the bat contact zone, then a power multiplier and extra angle from the timing string. The
 * force is a random point inside a per-shot x/z box, scaled by the final power, with y always 0.
 * The elevation is left in the shared angle field instead, which getAngle returns. Callers must
 * therefore read getAngle after the shot call and before the next one, since every shot method
 * overwrites it.
 */
using UnityEngine;

public class gameplaychkbattingphysics : MonoBehaviour {

	float yChange;
	float xChange;
	float zChange;

	float powerChange = 1f;
	float Stamina = 1f;
    /// <summary>
    /// Holds the angle from the most recent shot call. It is reassigned at the start of every shot
    /// method, so nothing carries over between shots.
    /// </summary>
    float angle = 30f;

    //Chk battingwise
    float perfect_power = 1.2f;
	float good_power = 1f;
	float early_power = 0.6f;
	float veryearly_power = 0.3f;
	float late_power = 0.6f;
	float verylate_power = 0.4f;

	/// <summary>
	/// These min/max pairs are passed to the float overload of Random.Range, which includes both
	/// ends. Perfect and good therefore add exactly 5 degrees, early and late add 8 to 12, very
	/// early adds 15 to 20 and very late adds 15 to 25.
	/// </summary>
	float perfect_angle_min = 5f;
	float perfect_angle_max = 5f;
	float good_angle_min = 5f;
	float good_angle_max = 5f;
	float early_angle_min = 8f;
	float early_angle_max = 12f;
	float veryearly_angle_min = 15f;
	float veryearly_angle_max = 20f;
	float late_angle_min = 8f;
	float late_angle_max = 12f;
	float verylate_angle_min = 15f;
	float verylate_angle_max = 25f;

	/// <summary>
	/// Replaces the power multipliers set in the field declarations: perfect becomes 1.5, early and
	/// late 0.75, very early and very late 0.5. Shot methods called before Start runs still use the
	/// declared values, such as 1.2 for perfect.
	/// </summary>
	void Start () {
        perfect_power = 1.5f;
        good_power = 1.0f;
        early_power = 0.75f;
        veryearly_power = 0.5f;
        late_power = 0.75f;
        verylate_power = 0.5f;
    }

    /// <summary>
    /// Follows the shared pipeline with a box of x between -9 and -26 and z between 48 and 53.
    /// Example: shortType 0, a hit position other than mid or bottom, timing "early" and batpower 1
    /// give an angle of 5–7 + 5–9 + 8–12, so 18 to 28 degrees. The power is 1 × 0.6 × 0.75 = 0.45
    /// after Start, so x and z are each scaled by 0.45.
    /// </summary>
    public Vector3 coverDriveFn(float shortType, string batHitpos, string timing, float batpower)
    {
        Vector3 tmpForce = new Vector3(0, 0, 0);

        // The integer overload of Random.Range excludes its maximum, so a positive shortType gives
        // 30 to 49 degrees. Zero or a negative value gives 5 to 7 degrees and cuts power to 60%.
        if (shortType > 0)
        {
            angle = Random.Range(30, 50);
        }
        else
        {
            angle = Random.Range(5, 8);
            batpower *= 0.6f;
        }

        // A "batMidCol" hit raises power by 10% and adds no angle. "batBotCol" adds 3 to 7
        // degrees, and any other string, including an empty one, adds 5 to 9 degrees.
        if (batHitpos == "batMidCol")
        {
            batpower *= 1.1f;
        }
        else if (batHitpos == "batBotCol")
        {
            angle += Random.Range(3, 8);
        }
        else
        {
            angle += Random.Range(5, 10);
        }

        // These are the bounds of the random landing direction before scaling by power. The y
        // component stays 0 for every shot.
        float x1 = -9;
        float x2 = -26;
        float z1 = 48;
        float z2 = 53;
        // Only these five strings change power and angle. Any other timing value leaves both as
        // the earlier steps set them.
        if (timing == "perfect")
        {
            batpower *= perfect_power;
            angle += UnityEngine.Random.Range(perfect_angle_min, perfect_angle_max);
        }

        else if (timing == "early")
        {
            batpower *= early_power;
            angle += UnityEngine.Random.Range(early_angle_min, early_angle_max);
        }
        else if (timing == "veryearly")
        {
            batpower *= veryearly_power;
            angle += UnityEngine.Random.Range(veryearly_angle_min, veryearly_angle_max);
        }
        else if (timing == "verylate")
        {
            batpower *= verylate_power;
            angle += UnityEngine.Random.Range(verylate_angle_min, verylate_angle_max);
        }
        else if (timing == "late")
        {
            batpower *= late_power;
            angle += UnityEngine.Random.Range(late_angle_min, late_angle_max);
        }

        // Each axis is drawn independently and then multiplied once by the final power. The angle
        // computed above is not part of this vector and must be fetched through getAngle.
        tmpForce = new Vector3(UnityEngine.Random.Range(x1, x2), (0), UnityEngine.Random.Range(z1, z2)) * batpower;
        Debug.Log("power output : " + batpower);

        return tmpForce;
    }

	/// <summary>
	/// Uses the same pipeline with a box of x from -1 to 12 and z from 48 to 53. Example: shortType
	/// 1, "batMidCol", "perfect" and batpower 1 give power 1.1 × 1.5 = 1.65. That puts x between
	/// -1.65 and 19.8 and z between 79.2 and 87.45, with an angle of 30 to 49 plus 5.
	/// </summary>
	public Vector3 squareDriveFn(float shortType, string  batHitpos, string  timing,float batpower) {
        Vector3 tmpForce = new Vector3(0, 0, 0);

        if (shortType > 0)
        {
            angle = Random.Range(30, 50);
        }
        else
        {
            angle = Random.Range(5, 8);
            batpower *= 0.6f;
        }

        if (batHitpos == "batMidCol")
        {
            batpower *= 1.1f;
        }
        else if (batHitpos == "batBotCol")
        {
            angle += Random.Range(3, 8);
        }
        else
        {
            angle += Random.Range(5, 10);
        }
		float x1  = -1;
		float x2 = 12;
		float z1 = 48;
		float z2 = 53;

		if(timing == "perfect"){
			batpower *= perfect_power;
			angle += UnityEngine.Random.Range(perfect_angle_min,perfect_angle_max);
		}

		else if (timing == "early"){
		
			batpower *= early_power;
			angle += UnityEngine.Random.Range(early_angle_min,early_angle_max);
		}
		else if (timing == "veryearly"){
		
			batpower *= veryearly_power;
			angle += UnityEngine.Random.Range(veryearly_angle_min,veryearly_angle_max);
		}
		else if (timing == "verylate"){
		
			batpower *= verylate_power;
			angle += UnityEngine.Random.Range(verylate_angle_min,verylate_angle_max);
		}
		else if (timing == "late"){
		
			batpower *= late_power;
			angle += UnityEngine.Random.Range(late_angle_min,late_angle_max);
		}



        tmpForce = new Vector3(UnityEngine.Random.Range(x1, x2), (0), UnityEngine.Random.Range(z1, z2)) * batpower;
        Debug.Log("power output : " + batpower);

        return tmpForce;
	}

	/// <summary>
	/// Adds a fixed extra lift step after the hit-position adjustment. It also switches to other
	/// boxes for "verylate" and "late" timing, so the direction itself depends on timing here, not
	/// just power and angle.
	/// </summary>
	public Vector3 squarecutFn(float shortType, string  batHitpos,string  timing,float batpower) {
        Vector3 tmpForce = new Vector3(0, 0, 0);

        if (shortType > 0)
        {
            angle = Random.Range(30, 50);
        }
        else
        {
            angle = Random.Range(5, 8);
            batpower *= 0.6f;
        }

        if (batHitpos == "batMidCol")
        {
            batpower *= 1.1f;
        }
        else if (batHitpos == "batBotCol")
        {
            angle += Random.Range(3, 8);
        }
        else
        {
            angle += Random.Range(5, 10);
        }
        // Adds another 2 to 4 degrees (integer range) whatever the inputs, so this shot always
        // rises at least 2 degrees more than the same inputs in the other drives.
        angle += UnityEngine.Random.Range(2, 5);

		float x1 = 36.6f;
		float x2 = 60.9f;
		float z1 =49;
		float z2 = 73.3f;

		if(timing == "perfect"){
		
			batpower *= perfect_power;
			angle += UnityEngine.Random.Range(perfect_angle_min,perfect_angle_max);
		}

		else if (timing == "early"){
		
			batpower *= early_power;
			angle += UnityEngine.Random.Range(early_angle_min,early_angle_max);
		}

		else if (timing == "veryearly"){
		
			batpower *= veryearly_power;
			angle += UnityEngine.Random.Range(veryearly_angle_min,veryearly_angle_max);
		}

		else if (timing == "verylate"){
		
			// For very late timing the box moves to x from 45.6 to 48 and z from 7.6 to -7. This
			// overrides the default box set just above, because the force is built only after this
			// chain.
			x1 = 45.6f;
			x2 = 48;
			z1 = 7.6f;
			z2 = -7;
			angle += UnityEngine.Random.Range(verylate_angle_min,verylate_angle_max);
			batpower *= verylate_power;
		}

		else if (timing == "late"){
		
			// Late timing uses x from 45.6 to 76.8 and z from 7.6 to 41, the same box latecutFn
			// uses for all timings.
			x1 = 45.6f;
			x2 = 76.8f;
			z1 = 7.6f;
			z2 = 41;
			angle += UnityEngine.Random.Range(late_angle_min,late_angle_max);
			batpower *= late_power;
		}

        tmpForce = new Vector3(UnityEngine.Random.Range(x1, x2), (0), UnityEngine.Random.Range(z1, z2)) * batpower;
        Debug.Log("power output : " + batpower);

        return tmpForce;
	}

	/// <summary>
	/// Uses the shared pipeline with one fixed box, x from 45.6 to 76.8 and z from 7.6 to 41, for
	/// every timing.
	/// </summary>
	public Vector3 latecutFn(float shortType, string  batHitpos,string  timing,float batpower) {
		Vector3 tmpForce = new Vector3(0,0,0);
        if (shortType > 0)
        {
            angle = Random.Range(30, 50);
        }
        else
        {
            angle = Random.Range(5, 8);
            batpower *= 0.6f;
        }

        if (batHitpos == "batMidCol")
        {
            batpower *= 1.1f;
        }
        else if (batHitpos == "batBotCol")
        {
            angle += Random.Range(3, 8);
        }
        else
        {
            angle += Random.Range(5, 10);
        }
        float x1 = 45.6f;
		float x2 = 76.8f;
		float z1 = 7.6f;
		float z2 = 41f;

		if(timing == "perfect"){
			batpower *= perfect_power;
			angle += UnityEngine.Random.Range(perfect_angle_min,perfect_angle_max);
		}

		else if (timing == "early"){
		
			batpower *= early_power;
			angle += UnityEngine.Random.Range(early_angle_min,early_angle_max);
		}

		else if (timing == "veryearly"){
		
			batpower *= veryearly_power;
			angle += UnityEngine.Random.Range(veryearly_angle_min,veryearly_angle_max);

		}

		else if (timing == "verylate"){
		
			batpower *= verylate_power;
			angle += UnityEngine.Random.Range(verylate_angle_min,verylate_angle_max);
		}

		else if (timing == "late"){
		
			batpower *= late_power;
			angle += UnityEngine.Random.Range(late_angle_min,late_angle_max);
		}

        tmpForce = new Vector3(UnityEngine.Random.Range(x1, x2), (0), UnityEngine.Random.Range(z1, z2)) * batpower;
        Debug.Log("power output : " + batpower);

        return tmpForce;
	}

	/// <summary>
	/// Uses the shared pipeline with a box of x from 46.219 to 76.8 and z from -36.7 to -0.3, so z
	/// is never positive before scaling.
	/// </summary>
	public Vector3 flickFn(float shortType, string  batHitpos, string  timing,float batpower) {
		Vector3 tmpForce = new Vector3(0,0,0);
        if (shortType > 0)
        {
            angle = Random.Range(30, 50);
        }
        else
        {
            angle = Random.Range(5, 8);
            batpower *= 0.6f;
        }

        if (batHitpos == "batMidCol")
        {
            batpower *= 1.1f;
        }
        else if (batHitpos == "batBotCol")
        {
            angle += Random.Range(3, 8);
        }
        else
        {
            angle += Random.Range(5, 10);
        }
        float x1 = 46.219f; 
		float x2 = 76.8f;
		float z1 = -36.7f;
		float z2 = -.3f;

		if(timing == "perfect"){
			batpower *= perfect_power;
			angle += UnityEngine.Random.Range(perfect_angle_min,perfect_angle_max);
		}

		else if (timing == "early"){
			batpower *= early_power;
			angle += UnityEngine.Random.Range(early_angle_min,early_angle_max);
		}

		else if (timing == "veryearly"){
		
			batpower *= veryearly_power;
			angle += UnityEngine.Random.Range(veryearly_angle_min,veryearly_angle_max);
		}

		else if (timing == "verylate"){
		
			batpower *= verylate_power;
			angle += UnityEngine.Random.Range(verylate_angle_min,verylate_angle_max);
		}

		else if (timing == "late"){
		
			batpower *= late_power;
			angle += UnityEngine.Random.Range(late_angle_min,late_angle_max);
		}

        tmpForce = new Vector3(UnityEngine.Random.Range(x1, x2), (0), UnityEngine.Random.Range(z1, z2)) * batpower;
        Debug.Log("power output : " + batpower);

        return tmpForce;
	}

	/// <summary>
	/// Uses the shared pipeline with a box of x from 11.6 to 39.74 and z from -77.115 to -51. It
	/// differs in the hit-position step below.
	/// </summary>
	public Vector3 sweepFn(float shortType, string  batHitpos, string  timing,float batpower) {
        Vector3 tmpForce = new Vector3(0, 0, 0);

        if (shortType > 0)
        {
            angle = Random.Range(30, 50);
        }
        else
        {
            angle = Random.Range(5, 8);
            batpower *= 0.6f;
        }

        if (batHitpos == "batMidCol")
        {
            batpower *= 1.1f;
        }
        else if (batHitpos == "batBotCol")
        {
            angle += Random.Range(3, 8);
        }
        else
        {
            // Hits off neither the middle nor the bottom of the bat add 10 to 19 degrees here,
            // against 5 to 9 in the other shots.
            angle += Random.Range(10, 20);
        }
        float x1  =11.6f;
		float x2 = 39.74f;
		float z1 = -77.115f;
		float z2 = -51f ;

		if(timing == "perfect"){
		
			batpower *= perfect_power;
			angle += UnityEngine.Random.Range(perfect_angle_min,perfect_angle_max);
			
		}

		else if (timing == "early"){
		
			batpower *= early_power;
			angle += UnityEngine.Random.Range(early_angle_min,early_angle_max);
		}

		else if (timing == "veryearly"){
		
			batpower *= veryearly_power;
			angle += UnityEngine.Random.Range(veryearly_angle_min,veryearly_angle_max);
		}

		else if (timing == "verylate"){
		
			batpower *= verylate_power;
			angle += UnityEngine.Random.Range(verylate_angle_min,verylate_angle_max);
		}

		else if (timing == "late"){
		
			batpower *= late_power;
			angle += UnityEngine.Random.Range(late_angle_min,late_angle_max);
		}

        tmpForce = new Vector3(UnityEngine.Random.Range(x1, x2), (0), UnityEngine.Random.Range(z1, z2)) * batpower;
        Debug.Log("power output : " + batpower);

        return tmpForce;
	}

	/// <summary>
	/// Shares the sweepFn box and the 5-to-9 degree hit-position step. The vector set on the first
	/// line is replaced before return.
	/// </summary>
	public Vector3 hookFn(float shortType, string  batHitpos, string  timing,float batpower) {

		Vector3 tmpForce = new Vector3(-10f,0,10f);

		if (shortType > 0) {

			angle = Random.Range (30, 50);
		} else {
			angle = Random.Range (5, 8);
			batpower *= 0.6f;
		}

		if (batHitpos == "batMidCol") {
			batpower *= 1.1f;
		} 
		else if(batHitpos == "batBotCol"){
			angle += Random.Range (3, 8);
		}else{
			angle += Random.Range (5, 10);
		}

		float x1 = 11.6f;
		float x2 = 39.74f ;
		float z1 = -77.115f;
		float z2 = -51f ;

		if (timing == "perfect") {

			batpower *= perfect_power;
			angle += UnityEngine.Random.Range (perfect_angle_min, perfect_angle_max);

		} else if (timing == "early") {

			batpower *= early_power;
			angle += UnityEngine.Random.Range (early_angle_min, early_angle_max);
		} else if (timing == "veryearly") {

			batpower *= veryearly_power;
			angle += UnityEngine.Random.Range (veryearly_angle_min, veryearly_angle_max);
		} else if (timing == "verylate") {

			batpower *= verylate_power;
			angle += UnityEngine.Random.Range (verylate_angle_min, verylate_angle_max);
		} else if (timing == "late") {

			batpower *= late_power;
			angle += UnityEngine.Random.Range (late_angle_min, late_angle_max);
		}
			
		tmpForce = new Vector3(UnityEngine.Random.Range(x1, x2), (0), UnityEngine.Random.Range(z1, z2)) * batpower;
        Debug.Log("power output : " + batpower);

        // Power is applied once, so the result scales linearly with batpower.
        // For example, a power of 2 gives 2 times the base range.
        return tmpForce;
       
	}

	/// <summary>
	/// Uses the shared pipeline with a box of x from -33.4 to 1.54 and z from -77.339 to -51.
	/// </summary>
	public Vector3 pullFn(float shortType, string  batHitpos, string  timing,float batpower) {
        Vector3 tmpForce = new Vector3(0, 0, 0);

        if (shortType > 0)
        {
            angle = Random.Range(30, 50);
        }
        else
        {
            angle = Random.Range(5, 8);
            batpower *= 0.6f;
        }

        if (batHitpos == "batMidCol")
        {
            batpower *= 1.1f;
        }
        else if (batHitpos == "batBotCol")
        {
            angle += Random.Range(3, 8);
        }
        else
        {
            angle += Random.Range(5, 10);
        }
        float x1 = -33.4f;
		float x2 = 1.54f ;
		float z1 = -77.339f;
		float z2 = -51f ;

		if(timing == "perfect"){
		
			batpower *= perfect_power;
			angle += UnityEngine.Random.Range(perfect_angle_min,perfect_angle_max);
		}

		else if (timing == "early"){
		
			batpower *= early_power;
			angle += UnityEngine.Random.Range(early_angle_min,early_angle_max);
			
		}

		else if (timing == "veryearly"){
			batpower *= veryearly_power;
			angle += UnityEngine.Random.Range(veryearly_angle_min,veryearly_angle_max);
			
		}

		else if (timing == "verylate"){
			batpower *= verylate_power;
			angle += UnityEngine.Random.Range(verylate_angle_min,verylate_angle_max);
		}

		else if (timing == "late"){
			batpower *= late_power;
			angle += UnityEngine.Random.Range(late_angle_min,late_angle_max);
			
		}

        tmpForce = new Vector3(UnityEngine.Random.Range(x1, x2), (0), UnityEngine.Random.Range(z1, z2)) * batpower;
        Debug.Log("power output : " + batpower);

        return tmpForce;
	}

	/// <summary>
	/// Uses the shared pipeline with a box of x between -42.2 and -67.65 and z from -50.2 to -16.9.
	/// </summary>
	public Vector3 ondriveFn(float shortType, string  batHitpos, string  timing,float batpower) {
        Vector3 tmpForce = new Vector3(0, 0, 0);

        if (shortType > 0)
        {
            angle = Random.Range(30, 50);
        }
        else
        {
            angle = Random.Range(5, 8);
            batpower *= 0.6f;
        }

        if (batHitpos == "batMidCol")
        {
            batpower *= 1.1f;
        }
        else if (batHitpos == "batBotCol")
        {
            angle += Random.Range(3, 8);
        }
        else
        {
            angle += Random.Range(5, 10);
        }
        float x1 = -42.2f;
		float x2 = -67.65f ;
		float z1 = -50.2f;
		float z2 = -16.9f ;

		if(timing == "perfect"){
		
			batpower *= perfect_power;
			angle += UnityEngine.Random.Range(perfect_angle_min,perfect_angle_max);
		}

		else if (timing == "early"){
		
			batpower *= early_power;
			angle += UnityEngine.Random.Range(early_angle_min,early_angle_max);
			
		}

		else if (timing == "veryearly"){

			batpower *= veryearly_power;
			angle += UnityEngine.Random.Range(veryearly_angle_min,veryearly_angle_max);
		}

		else if (timing == "verylate"){
		
			batpower *= verylate_power;
			angle += UnityEngine.Random.Range(verylate_angle_min,verylate_angle_max);
		}

		else if (timing == "late"){
		
			batpower *= late_power;
			angle += UnityEngine.Random.Range(late_angle_min,late_angle_max);
		}

        tmpForce = new Vector3(UnityEngine.Random.Range(x1, x2), (0), UnityEngine.Random.Range(z1, z2)) * batpower;
        Debug.Log("power output : " + batpower);

        return tmpForce;
	}

	/// <summary>
	/// Uses the shared pipeline with a box of x between -77.249 and -51.8 and z from -10.2 to 9.6,
	/// so z can fall on either side of 0.
	/// </summary>
	public Vector3 strightFn(float shortType, string  batHitpos, string  timing,float batpower) {
        Vector3 tmpForce = new Vector3(0, 0, 0);

        if (shortType > 0)
        {
            angle = Random.Range(30, 50);
        }
        else
        {
            angle = Random.Range(5, 8);
            batpower *= 0.6f;
        }

        if (batHitpos == "batMidCol")
        {
            batpower *= 1.1f;
        }
        else if (batHitpos == "batBotCol")
        {
            angle += Random.Range(3, 8);
        }
        else
        {
            angle += Random.Range(5, 10);
        }
        float x1 = -77.249f;
		float x2 = -51.8f ;
		float z1 = -10.2f;
		float z2 = 9.6f ;

		if(timing == "perfect"){
		
			batpower *= perfect_power;
			angle += UnityEngine.Random.Range(perfect_angle_min,perfect_angle_max);
		}

		else if (timing == "early"){
		
			batpower *= early_power;
			angle += UnityEngine.Random.Range(early_angle_min,early_angle_max);
			
		}

		else if (timing == "veryearly"){
			batpower *= veryearly_power;
			angle += UnityEngine.Random.Range(veryearly_angle_min,veryearly_angle_max);
			
		}

		else if (timing == "verylate"){
		
			batpower *= verylate_power;
			angle += UnityEngine.Random.Range(verylate_angle_min,verylate_angle_max);
		}

		else if (timing == "late"){
		
			batpower *= late_power;
			angle += UnityEngine.Random.Range(late_angle_min,late_angle_max);
		}

        tmpForce = new Vector3(UnityEngine.Random.Range(x1, x2), (0), UnityEngine.Random.Range(z1, z2)) * batpower;
        Debug.Log("power output : " + batpower);

        return tmpForce;
	}

	/// <summary>
	/// Sets only the angle, by the shortType rule, and always returns (10, 0, -10). The result does
	/// not depend on batpower or short_Anim_val, and there is no hit-position or timing adjustment.
	/// </summary>
	public Vector3 lateShort(float shortType, float batpower,float short_Anim_val) {
		
        Vector3 tmpForce = new Vector3(0, 0, 0);

        if (shortType > 0)
        {
            angle = Random.Range(30, 50);
        }
        else
        {
            angle = Random.Range(5, 8);
        }

        tmpForce = new Vector3(10f, 0, -10f);//Short shot left
		return tmpForce;
	}

	/// <summary>
	/// Returns the angle left by the most recent shot or lateShort call. Before any call it is the
	/// declared 30.
	/// </summary>
	public float getAngle(){

		return angle;
	}
}
