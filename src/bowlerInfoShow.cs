/*
 * Shows a bowler card for about three seconds, then hands the screen back to the in-game UI.
 * showInfo fills the name, style, avatar and flag from the score card for the fielding side, and
 * dresses the preview avatar in that side's kit and the bowler's skin. It then hides the in-game
 * UI and starts a coroutine that later restores it and deactivates this object and its parent.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class bowlerInfoShow : MonoBehaviour
{
    public GameManager _gameManager;
    public GameObject _parent;

    public Text bowlname, age, bowlstyle, bowlend;
    public Image flag;
    public GameObject ingameUI;
    /// <summary>
    /// Set by showInfo and cleared by endOfPartnership; while it is true, Update keeps the in-game
    /// UI hidden.
    /// </summary>
    bool isInfoShown;
    public Image avatar;
    public AvatarInfo viewPlayer;

    public void showInfo()
    {
        try
        {
            // As with the kit below, the bowler is from the side that is not batting.
            bool isMyInn = _gameManager.ScoreCard.currentInn == _gameManager.ScoreCard.myInn;
            bowlname.text = (isMyInn ? _gameManager.ScoreCard.playerName_oppteam : _gameManager.ScoreCard.playerName_myteam)[_gameManager.ScoreCard.currentBowlerId];
            bowlstyle.text = (isMyInn ? _gameManager.ScoreCard.bowlStyle_selection_oppteam : _gameManager.ScoreCard.bowlStyle_selection_myteam)[_gameManager.ScoreCard.currentBowlerId];

            // Only the exact value "career" picks the profile picture; any other value, null
            // included, gets the alternate image.
            if (_gameManager.MatchDetail_val.lastClicked == "career")
            {
                avatar.sprite = _gameManager.MatchDetail_val.fbconnect.profilePic;
            }
            else
            {
                avatar.sprite = _gameManager.MatchDetail_val.fbconnect.alternateImg;
            }

            flag.sprite = isMyInn ? _gameManager.MatchDetail_val.getOppFlag() : _gameManager.MatchDetail_val.getmyFlag();

        }
        catch (System.Exception e)
        {
            Debug.Log(e);
        }

        if (_gameManager.ScoreCard.currentInn == _gameManager.ScoreCard.myInn)
        {
            viewPlayer.changeJersy(_gameManager.MatchDetail_val.OppTexture);
        }
        else
        {
            viewPlayer.changeJersy(_gameManager.MatchDetail_val.myTexture);
        }

        // The real bowler's skinId indexes both skins_body and skins_face, so it must be valid for
        // each; head material 1 takes the body skin.
        viewPlayer.arm.GetComponent<Renderer>().material.mainTexture = viewPlayer.skins_body[_gameManager.Bowler.GetComponent<AvatarInfo>().skinId];
        viewPlayer.head.GetComponent<Renderer>().materials[0].mainTexture = viewPlayer.skins_face[_gameManager.Bowler.GetComponent<AvatarInfo>().skinId];
        viewPlayer.head.GetComponent<Renderer>().materials[1].mainTexture = viewPlayer.skins_body[_gameManager.Bowler.GetComponent<AvatarInfo>().skinId];
        ingameUI.SetActive(false);
        isInfoShown = true;

        StartCoroutine(endOfPartnership());
    }

    /// <summary>
    /// Re-hides the in-game UI every frame, so it stays hidden for the whole wait even if it is
    /// turned back on in the meantime.
    /// </summary>
    void Update()
    {
        if ( isInfoShown )
        {
            ingameUI.SetActive(false);
        }
    }

    IEnumerator endOfPartnership()
    {
        yield return new WaitForSeconds(3);
        // The flag must be cleared before the UI is reactivated, or the next Update would hide it
        // again.
        isInfoShown = false;
        ingameUI.SetActive(true);
        this.gameObject.SetActive(false);
        _parent.SetActive(false);
    }
}
