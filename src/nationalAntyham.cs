/*
 * At start, finds the scene's MatchDetail object and dresses every anthem lineup avatar in its
 * team's jersey texture. Prop textures are added only when the match detail supplies them.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class nationalAntyham : MonoBehaviour
{

    public GameObject[] teamA;
    public GameObject[] teamB;
    public MatchDetail MatchDetail_val;

    void Start()
    {
        MatchDetail_val = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        changeJersy();

    }

    public void changeJersy()
    {
        // The loop runs over teamA's length and uses the same index for teamB, so teamB needs at
        // least as many entries.
        for (int a = 0; a < teamA.Length; a++)
        {
            teamA[a].GetComponent<AvatarInfo>().changeJersy(MatchDetail_val.getMyTexture());
            if(MatchDetail_val.getMyTexture_props() != null)
            {
                teamA[a].GetComponent<AvatarInfo>().changePropsTexture(MatchDetail_val.getMyTexture_props());
            }


            teamB[a].GetComponent<AvatarInfo>().changeJersy(MatchDetail_val.getOppTexture());
            if(MatchDetail_val.getOppTexture_props() != null)
            {
                teamB[a].GetComponent<AvatarInfo>().changePropsTexture(MatchDetail_val.getOppTexture_props());
            }

           
        }

    }
}
