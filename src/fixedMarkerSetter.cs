/*
 * Places a bowling marker at a random point inside a rectangle, then starts play by invoking a
 * button. The rectangle is picked from the bowler type, the batsman's hand, the front-foot flag
 * and a shot index. startPlay reads the bowler and batsman flags from the GameManager, lets one of
 * the three table methods write the four bound fields, and only then samples the marker position
 * from them. The bounds and isFrontFoot are fields that persist between calls, so fronFootChk must
 * run before startPlay for the flag to count, and a shot that no table matches leaves the previous
 * rectangle in place.
 */
using UnityEngine;
using UnityEngine.UI;

public class fixedMarkerSetter : MonoBehaviour
{
    /// <summary>
    /// Activated on every startPlay, then moved in its parent's local space to a fixed height of
    /// 0.02.
    /// </summary>
    public GameObject Bowlmarker;
    /// <summary>
    /// Source of isFastBowl, isOffSpin and isRightHandBat, read afresh on each startPlay.
    /// </summary>
    public GameManager _manager;
    /// <summary>
    /// Its onClick listeners run at the end of each startPlay, after the marker has moved.
    /// </summary>
    public Button playBtn;
    /// <summary>
    /// Rectangle bounds in local X and Z, rewritten by whichever table method runs. The pairs are
    /// not kept in order: many rows put the larger value in Xmin or Zmin, as the back-foot cover
    /// drive does with 0.1 and -0.1.
    /// </summary>
    public float Xmin;
    public float Xmax;
    public float Zmin;
    public float Zmax;
    /// <summary>
    /// Picks the front-foot or back-foot row for cover drive, flick, defence and straight drive;
    /// the other shots ignore it.
    /// </summary>
    public bool isFrontFoot;
    /// <summary>
    /// Only stores the flag, so it must be called before startPlay to affect the next marker; after
    /// that it persists.
    /// </summary>
    public void fronFootChk(bool val)
    {
        isFrontFoot = val;
    }
    /// <summary>
    /// val is one-based: the tables receive val - 1, so val 3 is compared as shot index 2. Fast
    /// bowling takes precedence, isOffSpin is read only when isFastBowl is false, and every other
    /// bowler falls through to the leg-spin table.
    /// </summary>
    public void startPlay(int val)
    {
        bool isFastbowler = _manager.isFastBowl;
        bool isrighthand = _manager.isRightHandBat;
        bool isoffspin = _manager.isOffSpin;
        Bowlmarker.SetActive(true);
        if (isFastbowler)
        {
            fastMarkerPos(isrighthand,val-1);
            // Worked case: a fast bowler, a right-handed batsman, the front foot and a cover drive
            // give X in 1.49 to 1.5 and Z in 0.45 to 0.46, so a position such as (1.495, 0.02,
            // 0.455).
            Bowlmarker.transform.localPosition = new Vector3(Random.Range(Xmax,Xmin),0.02f,Random.Range(Zmax,Zmin));
        }
        else if (isoffspin)
        {
            offspinMarkerPos(isrighthand, val-1);
            Bowlmarker.transform.localPosition = new Vector3(Random.Range(Xmax, Xmin), 0.02f, Random.Range(Zmax, Zmin));
        }
        else
        {
            legspinMarkerPos(isrighthand, val-1);
            Bowlmarker.transform.localPosition = new Vector3(Random.Range(Xmax, Xmin), 0.02f, Random.Range(Zmax, Zmin));
        }
        // Runs after the marker has moved, so its listeners see the new position.
        playBtn.onClick.Invoke();
    }
    /// <summary>
    /// Bounds for off-spin. Every row holds the same numbers as fastMarkerPos, but the tables are
    /// separate, so changing one leaves the other as it is. randVal is compared by exact float
    /// equality with the shot constants.
    /// </summary>
    public void offspinMarkerPos(bool isrighthand, float randVal)
    {
        //**********cover drive.

        if (randVal == BattingAnimatorValues.CoverDrive)
        {
            // Front foot and back foot differ mostly in X: about 1.49 to 1.68 on the front foot,
            // and a band from 0.1 to -0.1 on the back foot.
            if (isFrontFoot)
            {
                if (isrighthand)
                {
                    Xmin = 1.49f;
                    Xmax = 1.5f;
                    Zmin = 0.45f;
                    Zmax = 0.46f;
                }
                else
                {
                    // A left-hander's Z takes the opposite sign here, as it also does for the
                    // square drive, late cut and pull.
                    Xmin = 1.67f;
                    Xmax = 1.68f;
                    Zmin = -0.47f;
                    Zmax = -0.48f;
                }
            }
            else
            {
                if(isrighthand)
                {
                    Xmin = 0.1f;
                    Xmax = -0.1f;
                    Zmin = 0.45f;
                    Zmax = 0.46f;
                }
                else
                {
                    Xmin = 0.1f;
                    Xmax = -0.1f;
                    Zmin = -0.32f;
                    Zmax = -0.33f;
                }
            }
           
        }

        //*********square drive.
        else if (randVal == BattingAnimatorValues.SquareDrive)
        {
            // Only Z depends on the hand; X is shared.
            if (isrighthand)
            {
                Zmin = 0.79f;
                Zmax = 0.81f;
            }
            else
            {
                Zmin = -0.79f;
                Zmax = -0.81f;
            }
            Xmin = 2.14f;
            Xmax = 2.16f;
        }

        //*********square cut.
        else if (randVal == BattingAnimatorValues.SquareCut)
        {
            // Both branches are identical and Z is shared, so the hand has no effect on a square
            // cut here.
            if (isrighthand)
            {
                Xmin = -0.45f;
                Xmax = -0.46f;
            }
            else
            {
                Xmin = -0.45f;
                Xmax = -0.46f;
            }
            Zmin = 0.44f;
            Zmax = 0.46f;
        }

        //*********late cut.
        else if (randVal == BattingAnimatorValues.LateCut)
        {
            if (isrighthand)
            {
                Xmin = 0.89f;
                Xmax = 0.91f;
                Zmin = 0.56f;
                Zmax = 0.58f;
            }
            else
            {
                // Xmin is the larger value of this pair, 1.00 against 0.98.
                Xmin = 1.00f;
                Xmax = 0.98f;
                Zmin = -0.39f;
                Zmax = -0.41f;
            }
        }

        //*********flick shot.
        else if (randVal == BattingAnimatorValues.Flick)
        {
            if (isFrontFoot)
            {
                if(isrighthand)
                {
                    Xmin = 0.49f;
                    Xmax = 0.51f;
                    Zmin = -0.04f;
                    Zmax = -0.06f;
                }
                else
                {
                    // A left-hander's front-foot flick sits much further along X than a
                    // right-hander's, 2.14 to 2.16 against 0.49 to 0.51, with Z straddling zero.
                    Xmin = 2.14f;
                    Xmax = 2.16f;
                    Zmin = 0.01f;
                    Zmax = -0.01f;
                }
               
            }
            else
            {
                // Back-foot flick: both hands share X 0.69 to 0.71 and Z -0.11 to -0.13.
                if (isrighthand)
                {
                    Xmin = 0.69f;
                    Xmax = 0.71f;
                }
                else
                {
                    Xmin = 0.69f;
                    Xmax = 0.71f;
                }
                Zmin = -0.11f;
                Zmax = -0.13f;
            }
           
        }
        else if(randVal==BattingAnimatorValues.Hook)
        {
            // Largest rectangle in this table: X spans 0.8 and Z spans 0.4, and neither the hand
            // nor the foot changes it.
            if (isrighthand)
            {
                Xmin = -1.3f;
                Xmax = -0.5f;
            }
            else
            {
                Xmin = -1.3f;
                Xmax = -0.5f;
            }
            Zmin = -0.25f;
            Zmax = 0.15f;
        }
        else if (randVal == BattingAnimatorValues.Sweep)
        {
            // Sweep ignores the hand: X 1.44 to 1.46, Z -0.15 to -0.16.
            if (isrighthand)
            {
                Xmin = 1.44f;
                Xmax = 1.46f;
            }
            else
            {
                Xmin = 1.44f;
                Xmax = 1.46f;
            }
            Zmin = -0.15f;
            Zmax = -0.16f;
        }
        else if (randVal == BattingAnimatorValues.Defence)
        {
            // Only the foot changes defence: X is 1.01 to 1.03 in front and -0.01 to 0.02 behind,
            // with Z shared.
            if (isFrontFoot)
            {
                if(isrighthand)
                {
                    Xmin = 1.01f;
                    Xmax = 1.03f;
                }
                else
                {
                    Xmin = 1.01f;
                    Xmax = 1.03f;
                }

            }
            else
            {
                if(isrighthand)
                {
                    Xmin = -0.01f;
                    Xmax = 0.02f;
                }
                else{
                    Xmin = -0.01f;
                    Xmax = 0.02f;
                }

            }
            Zmin = -0.07f;
            Zmax = -0.09f;
        }
        else if (randVal == BattingAnimatorValues.Pull)
        {
            // The hand only flips the sign of Z.
            if (isrighthand)
            {
                Xmin = -0.24f;
                Xmax = -0.26f;
                Zmin = 0.19f;
                Zmax = 0.21f;
            }
            else
            {
                Xmin = -0.24f;
                Xmax = -0.26f;
                Zmin = -0.19f;
                Zmax = -0.21f;
            }
        }
        else if (randVal == BattingAnimatorValues.StrightDrive)
        {
            if (isFrontFoot)
            {
                if(isrighthand)
                {
                    Xmin = 2.19f;
                    Xmax = 2.21f;
                }
                else
                {
                    Xmin = 2.19f;
                    Xmax = 2.21f;
                }
                Zmin = 0.04f;
                Zmax = 0.06f;
            }
            else
            {
                // Back-foot straight drive differs on both axes by hand: X near -0.5 and Z near
                // 0.38 for a right-hander, X near -0.35 and Z near 0.055 for a left-hander.
                if (isrighthand)
                {
                    Xmin = -0.49f;
                    Xmax = -0.51f;
                    Zmin = 0.37f;
                    Zmax = 0.39f;
                }
                else{
                    Xmin = -0.34f;
                    Xmax = -0.36f;
                    Zmin = 0.05f;
                    Zmax = 0.06f;
                }
            }
        }
        else if (randVal == BattingAnimatorValues.OnDrive)
        {
            // On drive ignores both the hand and the foot.
            if (isrighthand)
            {
                Xmin = 2.21f;
                Xmax = 2.23f;
            }
            else
            {
                Xmin = 2.21f;
                Xmax = 2.23f;
            }
            Zmin = 0.05f;
            Zmax = 0.06f;
        }
    }

    /// <summary>
    /// Bounds for any bowler who is neither fast nor off-spin. It covers the same shots as the
    /// other tables, but many rows differ, such as a front-foot right-hand cover drive at Z 0.29 to
    /// 0.31 instead of 0.45 to 0.46.
    /// </summary>
    public void legspinMarkerPos(bool isrighthand, float randVal)
    {
        if (randVal == BattingAnimatorValues.CoverDrive)
        {
            if (isFrontFoot)
            {
                if (isrighthand)
                {
                    Xmin = 1.69f;
                    Xmax = 1.71f;
                    Zmin = 0.29f;
                    Zmax = 0.31f;
                }
                else
                {
                    Xmin = 1.69f;
                    Xmax = 1.71f;
                    Zmin = -0.49f;
                    Zmax = -0.51f;
                }
            }
            else
            {
                // Back-foot cover drive keeps the front-foot Z bands and moves X to 0.04 to 0.06.
                if (isrighthand)
                {
                    Xmin = 0.04f;
                    Xmax = 0.06f;
                    Zmin = 0.29f;
                    Zmax = 0.31f;
                }
                else{
                    Xmin = 0.04f;
                    Xmax = 0.06f;
                    Zmin = -0.49f;
                    Zmax = -0.51f;
                }

            }

        }

        //*********square drive.
        else if (randVal == BattingAnimatorValues.SquareDrive)
        {
            // Square drive here mirrors Z by hand, 0.69 to 0.71 against -0.69 to -0.71.
            if (isrighthand)
            {
                Xmin = 2.14f;
                Xmax = 2.16f;
                Zmin = 0.69f;
                Zmax = 0.71f;
            }
            else{
                Xmin = 2.14f;
                Xmax = 2.16f;
                Zmin = -0.69f;
                Zmax = -0.71f;
            }
        }

        //*********square cut.
        else if (randVal == BattingAnimatorValues.SquareCut)
        {
            // The right-handed square cut spans X from 0.3 to -1.2, far wider than the left-handed
            // row's 0.01 band.
            if (isrighthand)
            {
                Xmin = 0.3f;
                Xmax = -1.2f;
                Zmin = 0.39f;
                Zmax = 0.41f;
            }
            else
            {
                Xmin = -0.45f;
                Xmax = -0.46f;
                Zmin = -0.57f;
                Zmax = -0.59f;
            }

        }

        //*********late cut.
        else if (randVal == BattingAnimatorValues.LateCut)
        {
            // Late cut shares X 0.89 to 0.91; only Z changes with the hand.
            if (isrighthand)
            {
                Xmin = 0.89f;
                Xmax = 0.91f;
                Zmin = 0.14f;
                Zmax = 0.16f;
            }
            else
            {
                Xmin = 0.89f;
                Xmax = 0.91f;
                Zmin = -0.49f;
                Zmax = -0.51f;
            }
        }

        //*********flick shot.
        else if (randVal == BattingAnimatorValues.Flick)
        {
            // Front-foot flick uses the same values for both hands here, unlike the off-spin and
            // fast tables.
            if (isFrontFoot)
            {
                if(isrighthand)
                {
                    Xmin = 2.14f;
                    Xmax = 2.16f;
                }
                else{
                    Xmin = 2.14f;
                    Xmax = 2.16f;
                }
                Zmin = 0.01f;
                Zmax = -0.01f;
            }
            else
            {
                if (isrighthand)
                {
                    Xmin = 0.69f;
                    Xmax = 0.71f;
                }
                else{
                    Xmin = 0.69f;
                    Xmax = 0.71f;
                }
                Zmin = -0.11f;
                Zmax = -0.13f;
            }
        }
        else if (randVal == BattingAnimatorValues.Hook)
        {
            // Same hook rectangle as the other two tables.
            if (isrighthand)
            {
                Xmin = -1.3f;
                Xmax = -0.5f;
            }
            else
            {
                Xmin = -1.3f;
                Xmax = -0.5f;
            }
            Zmin = -0.25f;
            Zmax = 0.15f;
        }
        else if (randVal == BattingAnimatorValues.Sweep)
        {
            if (isrighthand)
            {
                Xmin = 1.44f;
                Xmax = 1.46f;
            }
            else
            {
                Xmin = 1.44f;
                Xmax = 1.46f;
            }
            // Sweep Z here is -0.13 to -0.11, slightly nearer zero than the -0.15 to -0.16 of the
            // other tables.
            Zmin = -0.13f;
            Zmax = -0.11f;
        }
        else if (randVal == BattingAnimatorValues.Defence)
        {
            if (isFrontFoot)
            {
                if(isrighthand)
                {
                    Xmin = 1.01f;
                    Xmax = 1.03f;
                }
                else{
                    Xmin = 1.01f;
                    Xmax = 1.03f;
                }
            }
            else
            {
                if(isrighthand)
                {
                    Xmin = -0.01f;
                    Xmax = 0.02f;
                }
                else{
                    Xmin = -0.01f;
                    Xmax = 0.02f;
                }
            }
            Zmin = -0.07f;
            // Zmax is -0.094 here, rather than the -0.09 of the other tables.
            Zmax = -0.094f;
        }
        else if (randVal == BattingAnimatorValues.Pull)
        {
            if (isrighthand)
            {
                Xmin = -0.24f;
                Xmax = -0.26f;
                Zmin = 0.19f;
                Zmax = 0.21f;
            }
            else
            {
                Xmin = -0.24f;
                Xmax = -0.26f;
                Zmin = -0.19f;
                Zmax = -0.21f;
            }
        }
        else if (randVal == BattingAnimatorValues.StrightDrive)
        {
            // Front-foot straight drive gives a left-hander a separate negative Z band, -0.06 to
            // -0.08.
            if (isFrontFoot)
            {
                if(isrighthand)
                {
                    Xmin = 2.19f;
                    Xmax = 2.21f;
                    Zmin = 0.04f;
                    Zmax = 0.06f;
                }
                else{
                    Xmin = 2.19f;
                    Xmax = 2.21f;
                    Zmin = -0.06f;
                    Zmax = -0.08f;
                }

            }
            else
            {
                // Back-foot straight drive is wide: X is 0.4 to -0.1 for both hands, with Z -0.1
                // to 0.01 for a right-hander and -0.5 to -0.3 for a left-hander.
                if (isrighthand)
                {
                    Xmin = 0.4f;
                    Xmax = -0.1f;
                    Zmin = -0.1f;
                    Zmax = 0.01f;
                }
                else{
                    Xmin = 0.4f;
                    Xmax = -0.1f;
                    Zmin =  -0.5f;
                    Zmax = -0.3f;
                }
            }
        }
        else if (randVal == BattingAnimatorValues.OnDrive)
        {
            // Both hands share the same wide on-drive rectangle, X 1.75 to 2.69 and Z -0.1 to
            // 0.01.
            if (isrighthand)
            {
                Xmin = 1.75f;
                Xmax = 2.69f;
                Zmin = -0.1f;
                Zmax = 0.01f;
            }
            else
            {
                Xmin = 1.75f;
                Xmax = 2.69f;
                Zmin = -0.1f;
                Zmax = 0.01f;
            }
        }
    }

    /// <summary>
    /// Used by startPlay whenever isFastBowl is true, whatever isOffSpin holds.
    /// </summary>
    public void fastMarkerPos(bool isrighthand, float randVal)
    {
        //**********cover drive.

        if (randVal == BattingAnimatorValues.CoverDrive)
        {
            // Worked case for the back foot: a left-handed cover drive samples X between -0.1 and
            // 0.1 and Z between -0.33 and -0.32.
            if (isFrontFoot)
            {
                if (isrighthand)
                {
                    Xmin = 1.49f;
                    Xmax = 1.5f;
                    Zmin = 0.45f;
                    Zmax = 0.46f;
                }
                else
                {
                    Xmin = 1.67f;
                    Xmax = 1.68f;
                    Zmin = -0.47f;
                    Zmax = -0.48f;
                }
            }
            else
            {
                if (isrighthand)
                {
                    Xmin = 0.1f;
                    Xmax = -0.1f;
                    Zmin = 0.45f;
                    Zmax = 0.46f;
                }
                else
                {
                    Xmin = 0.1f;
                    Xmax = -0.1f;
                    Zmin = -0.32f;
                    Zmax = -0.33f;
                }
            }

        }

        //*********square drive.
        else if (randVal == BattingAnimatorValues.SquareDrive)
        {
            // Square drive: X is 2.14 to 2.16 for both hands, and Z is near 0.8 with its sign set
            // by the hand.
            if (isrighthand)
            {
                Zmin = 0.79f;
                Zmax = 0.81f;
            }
            else
            {
                Zmin = -0.79f;
                Zmax = -0.81f;
            }
            Xmin = 2.14f;
            Xmax = 2.16f;
        }

        //*********square cut.
        else if (randVal == BattingAnimatorValues.SquareCut)
        {
            if (isrighthand)
            {
                Xmin = -0.45f;
                Xmax = -0.46f;
            }
            else
            {
                Xmin = -0.45f;
                Xmax = -0.46f;
            }
            Zmin = 0.44f;
            Zmax = 0.46f;
        }

        //*********late cut.
        else if (randVal == BattingAnimatorValues.LateCut)
        {
            // Worked case: a left-handed late cut samples X between 0.98 and 1.00 and Z between
            // -0.41 and -0.39.
            if (isrighthand)
            {
                Xmin = 0.89f;
                Xmax = 0.91f;
                Zmin = 0.56f;
                Zmax = 0.58f;
            }
            else
            {
                Xmin = 1.00f;
                Xmax = 0.98f;
                Zmin = -0.39f;
                Zmax = -0.41f;
            }
        }

        //*********flick shot.
        else if (randVal == BattingAnimatorValues.Flick)
        {
            // The flick row depends on both flags; only the back-foot branch is the same for both
            // hands.
            if (isFrontFoot)
            {
                if (isrighthand)
                {
                    Xmin = 0.49f;
                    Xmax = 0.51f;
                    Zmin = -0.04f;
                    Zmax = -0.06f;
                }
                else
                {
                    Xmin = 2.14f;
                    Xmax = 2.16f;
                    Zmin = 0.01f;
                    Zmax = -0.01f;
                }

            }
            else
            {
                if (isrighthand)
                {
                    Xmin = 0.69f;
                    Xmax = 0.71f;
                }
                else
                {
                    Xmin = 0.69f;
                    Xmax = 0.71f;
                }
                Zmin = -0.11f;
                Zmax = -0.13f;
            }

        }
        else if (randVal == BattingAnimatorValues.Hook)
        {
            // Hook ignores both flags: X -1.3 to -0.5, Z -0.25 to 0.15.
            if (isrighthand)
            {
                Xmin = -1.3f;
                Xmax = -0.5f;
            }
            else
            {
                Xmin = -1.3f;
                Xmax = -0.5f;
            }
            Zmin = -0.25f;
            Zmax = 0.15f;
        }
        else if (randVal == BattingAnimatorValues.Sweep)
        {
            if (isrighthand)
            {
                Xmin = 1.44f;
                Xmax = 1.46f;
            }
            else
            {
                Xmin = 1.44f;
                Xmax = 1.46f;
            }
            Zmin = -0.15f;
            Zmax = -0.16f;
        }
        else if (randVal == BattingAnimatorValues.Defence)
        {
            // Defence depends only on isFrontFoot, as in the other two tables.
            if (isFrontFoot)
            {
                if (isrighthand)
                {
                    Xmin = 1.01f;
                    Xmax = 1.03f;
                }
                else
                {
                    Xmin = 1.01f;
                    Xmax = 1.03f;
                }
            }
            else
            {
                if (isrighthand)
                {
                    Xmin = -0.01f;
                    Xmax = 0.02f;
                }
                else
                {
                    Xmin = -0.01f;
                    Xmax = 0.02f;
                }
            }
            Zmin = -0.07f;
            Zmax = -0.09f;
        }
        else if (randVal == BattingAnimatorValues.Pull)
        {
            // Pull: X -0.24 to -0.26 for both hands, with Z near 0.2 for a right-hander and near
            // -0.2 for a left-hander.
            if (isrighthand)
            {
                Xmin = -0.24f;
                Xmax = -0.26f;
                Zmin = 0.19f;
                Zmax = 0.21f;
            }
            else
            {
                Xmin = -0.24f;
                Xmax = -0.26f;
                Zmin = -0.19f;
                Zmax = -0.21f;
            }
        }
        else if (randVal == BattingAnimatorValues.StrightDrive)
        {
            // Straight drive: the front foot shares X 2.19 to 2.21 and Z 0.04 to 0.06 across
            // hands, while the back foot differs by hand.
            if (isFrontFoot)
            {
                if (isrighthand)
                {
                    Xmin = 2.19f;
                    Xmax = 2.21f;
                }
                else
                {
                    Xmin = 2.19f;
                    Xmax = 2.21f;
                }
                Zmin = 0.04f;
                Zmax = 0.06f;
            }
            else
            {
                if (isrighthand)
                {
                    Xmin = -0.49f;
                    Xmax = -0.51f;
                    Zmin = 0.37f;
                    Zmax = 0.39f;
                }
                else
                {
                    Xmin = -0.34f;
                    Xmax = -0.36f;
                    Zmin = 0.05f;
                    Zmax = 0.06f;
                }
            }
        }
        else if (randVal == BattingAnimatorValues.OnDrive)
        {
            // On drive ignores the hand and the foot: X 2.21 to 2.23, Z 0.05 to 0.06.
            if (isrighthand)
            {
                Xmin = 2.21f;
                Xmax = 2.23f;
            }
            else
            {
                Xmin = 2.21f;
                Xmax = 2.23f;
            }
            Zmin = 0.05f;
            Zmax = 0.06f;
        }
    }
}
