/*
 * Fills the DRS panel's pitching, impact and hitting rows each time the panel is enabled. Pitching
 * comes from the ball marker's z position and impact from the impact position on hockeyeObj. The
 * DRS line is shown only while the panel is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class drsBallHitdetail : MonoBehaviour
{
    public Text hit_txt;
    public Text impact_txt;
    public Text picth_txt;
    public hackeye hockeyeObj;
    public GameObject ballmarker;
    public Sprite[] hitSprite;
    public Image hit_image;
    public Image impact_image;
    public Image picthImage;
    public GameObject drsLine;
    public GameManager _gameManager;

    void OnEnable()
    {
        drsLine.SetActive(true);
        // A z strictly inside ±0.135 is in line. Exactly 0.135 or -0.135 falls to the outside
        // branches and reads OUT SIDE OFF for either batting hand.
        if(ballmarker.transform.position.z < 0.135f && ballmarker.transform.position.z > -0.135f){
            picth_txt.text = "IN LINE";
            picthImage.sprite = hitSprite[1];
        }else {
            // Leg side is negative z for a right-handed batter and positive z for a left-handed
            // one. For example, z = -0.3 reads OUT SIDE LEG for a right-hander and OUT SIDE OFF
            // for a left-hander.
            if(_gameManager.isRightHandBat){
                picthImage.sprite = hitSprite[0];
                if(ballmarker.transform.position.z < -0.135f){
                    picth_txt.text = "OUT SIDE LEG";
                }else {
                    picth_txt.text = "OUT SIDE OFF";
                }
            }else {
                picthImage.sprite = hitSprite[0];
                if(ballmarker.transform.position.z > 0.135f){
                    picth_txt.text = "OUT SIDE LEG";
                }else {
                    picth_txt.text = "OUT SIDE OFF";
                }
            }
        }

        // This branch sets the impact image, not the pitch image; the impact image is then set
        // again by the hit result below.
        if(hockeyeObj.impactPos.z < 0.135f && hockeyeObj.impactPos.z > -0.135f){
            impact_image.sprite = hitSprite[1];
            impact_txt.text = "IN LINE";
        }else{
            if(_gameManager.isRightHandBat){
                if(hockeyeObj.impactPos.z < -0.135f){
                    
                    impact_txt.text = "OUT SIDE LEG";
                }else {
                    
                    impact_txt.text = "OUT SIDE OFF";
                }
            }else {
                if(hockeyeObj.impactPos.z > 0.135f){
                    
                    impact_txt.text = "OUT SIDE LEG";
                }else {
                    
                    impact_txt.text = "OUT SIDE OFF";
                }
                
            }
        }
        

        // This overrides the impact image chosen above, so the impact and hitting images always
        // follow hitWicket, whatever the impact text says.
        if(hockeyeObj.hitWicket){
            hit_txt.text = "HITTING";
            impact_image.sprite = hitSprite[1];
            hit_image.sprite = hitSprite[1];
        }else{
            hit_txt.text = "MISSING";
            impact_image.sprite = hitSprite[0];
            hit_image.sprite = hitSprite[0];
        }
    }
    /// <summary>
    /// Pairs with turning the line on in OnEnable.
    /// </summary>
    void OnDisable()
    {
        drsLine.SetActive(false);
    }


}
