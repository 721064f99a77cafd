/*
 * Sets up the playing-XI screen each time its object is enabled. It copies match and stadium text,
 * team flags and strips from the GameManager's match detail, fills eleven name and role rows per
 * side from the scorecard with each captain moved to the top row, and starts the stadium
 * animation. The main canvas is hidden on enable, and a coroutine shows it again two seconds later
 * and turns off the cutscene camera. playingXIEnd also shows the canvas, and it stops the stadium
 * animation. Every value comes through manager, so it must be assigned and its match detail and
 * scorecard filled before the object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;
using Firebase.Auth;
using Firebase;
using System.Collections;
using System.Collections.Generic;
using System;
using TMPro;
using Firebase.Database;
using DG.Tweening;
using UnityEngine.Networking;
public class ShowPlayinXI : MonoBehaviour
{

    public GameManager manager;

    /// <summary>
    /// batFlag/batFlag1 and bowlFlag/bowlFlag1 each receive the same sprite pair, so the two sets
    /// always match.
    /// </summary>
    public Image batFlag;
    public Image bowlFlag;

    public Image batFlag1;
    public Image bowlFlag1;

    /// <summary>
    /// Parallel row arrays indexed by lineup slot; OnEnable writes indices 0 to 10, so each needs
    /// at least eleven elements.
    /// </summary>
    public Text[] bat_PlayerName;
    public Text[] bowl_PlayerName;
    public Text[] bat_Role;
    public Text[] bowl_role;


    public Sprite[] batFieldIcon;

    public Canvas mainCanvas;


    public Button continueBtn;

    public GameObject stadiumAnim;

    public GameObject[] allPlayers;
    public GameObject back_btn;

    public Text tourDetail;
    public Text stadiumDetail;
    public Text teamnametitle;
    public Text teamnametitle_opp;

    public Text stadiuminfo;
    public Text matchinfo;

    public Image batflagStrip;
    public Image bowlflagStrip;

    public Text crowdCount;

    /// <summary>
    /// Runs on every activation, so the whole screen is rebuilt each time the object is switched
    /// on.
    /// </summary>
    private void OnEnable()
    {
        

        stadiuminfo.text = manager.MatchDetail_val.stadiumDetail;
        matchinfo.text = manager.MatchDetail_val.matchInfo;

        stadiumAnim.SetActive(true);
        // Every object in allPlayers is parked at (1000,1000,1000) each time the screen opens.
        for (int n = 0; n < allPlayers.Length; n++)
        {
            allPlayers[n].transform.position = new Vector3(1000, 1000, 1000);
        }

        batflagStrip.sprite = manager.MatchDetail_val.myteamStrip;
        bowlflagStrip.sprite = manager.MatchDetail_val.oppteamStrip;

        batFlag.sprite = manager.MatchDetail_val.getmyFlag();
        bowlFlag.sprite = manager.MatchDetail_val.getOppFlag();
        batFlag1.sprite = manager.MatchDetail_val.getmyFlag();
        bowlFlag1.sprite = manager.MatchDetail_val.getOppFlag();

        #region REPLACE WITH CASTAIN
        // Row n first gets player n. When player n is the captain, row 0's current content moves
        // to row n and the captain takes row 0. Example: with the captain at index 4, at n = 4 row
        // 4 receives player 0 and row 0 receives player 4; later iterations only write rows above
        // 4, so the captain stays on top. A captain at index 0 swaps with itself.
        for (int n = 0; n < 11; n++)
        {
            bat_PlayerName[n].text = manager.ScoreCard.playerName_myteam[n];
            bowl_PlayerName[n].text = manager.ScoreCard.playerName_oppteam[n];
            bat_Role[n].text = manager.ScoreCard.allrounder_myteam[n];
            bowl_role[n].text = manager.ScoreCard.allrounder_oppteam[n];

            if(manager.ScoreCard.playerName_myteam[n]==manager.MatchDetail_val.myCapton)
            {
                bat_PlayerName[n].text = bat_PlayerName[0].text;
                bat_Role[n].text = bat_Role[0].text;

                bat_PlayerName[0].text = manager.ScoreCard.playerName_myteam[n];
                bat_Role[0].text = manager.ScoreCard.allrounder_myteam[n];
            }

            if (manager.ScoreCard.playerName_oppteam[n] == manager.MatchDetail_val.oppCapton)
            {
                bowl_PlayerName[n].text = bowl_PlayerName[0].text;
                bowl_role[n].text = bowl_role[0].text;

                bowl_PlayerName[0].text = manager.ScoreCard.playerName_oppteam[n];
                bowl_role[0].text = manager.ScoreCard.allrounder_oppteam[n];
            }
        }
        #endregion
        // Hidden now and shown by enableCanvas after 2 seconds; playingXIEnd can show it sooner.
        mainCanvas.enabled = false;
        StartCoroutine(enableCanvas());


        tourDetail.text = manager.MatchDetail_val.getCurrentTourInfo();
        stadiumDetail.text = manager.MatchDetail_val.stadiumDetail;
        teamnametitle.text= manager.MatchDetail_val.getMyteamName().ToUpper()+ "  LINEUP";
        teamnametitle_opp.text = manager.MatchDetail_val.getMyOppteamName().ToUpper() + "  LINEUP";
        // Only ever deactivated here, so once hidden it stays hidden on later enables unless
        // something else activates it.
        if (manager.MatchDetail_val.isCap==false)
        {
            back_btn.SetActive(false);
        }
        StartCoroutine(crowdCalculation());
    }

    /// <summary>
    /// Assumes manager.PlayerInfoShow carries a playerInfoCutscene component; without one,
    /// GetComponent returns null and the camera line throws after the canvas is shown.
    /// </summary>
    IEnumerator enableCanvas()
    {
        yield return new WaitForSeconds(2f);
        mainCanvas.enabled = true;
        manager.PlayerInfoShow.GetComponent<playerInfoCutscene>().cutsceneCam.enabled = false;
    }

    /// <summary>
    /// Shows the canvas at once and deactivates the stadium animation that OnEnable started.
    /// </summary>
    public void playingXIEnd()
    {
        mainCanvas.enabled = true;
        stadiumAnim.SetActive(false);
    }

    IEnumerator crowdCalculation()
    {
        yield return new WaitForSeconds(1f);
        
    }
}
