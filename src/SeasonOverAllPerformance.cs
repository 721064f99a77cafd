/*
 * Drives a four-stage season wrap-up panel. Each ChangeStep call moves CurrentStep on by one,
 * shows the matching player stand, marks the finished steps, sets the progress bar and swaps
 * between the SeasonSummary, Awards and Offers panels. Start makes the first move, from 1 to 2. A
 * call made once CurrentStep has reached 5 hides the whole object.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class SeasonOverAllPerformance : MonoBehaviour
{
    public int CurrentStep = 1;
    public GameObject[] playerStand;

  
    public Image fillAmount;
    int i;
    public GameObject[] setisCompelete;
    public GameObject SeasonSummary;
    public GameObject Awards;
    public GameObject Offers;

    // Start is called before the first frame update
    void Start()
    {
        ChangeStep();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void getSeasonSummary()
    {
        
    }

    public void ChangeStep()
    {
        // Only steps 1 to 4 advance, so the default start of 1 gives the sequence 2, 3, 4, 5.
        if(CurrentStep>0 && CurrentStep < 5)
        {
            CurrentStep++;
            for (i=0;i<playerStand.Length;i++)
            {
                playerStand[i].SetActive(false);
            }
            if (CurrentStep < 5)
            {
                // Step 2 shows stand 0 and step 4 shows stand 2. At step 5 every stand stays
                // hidden.
                playerStand[CurrentStep - 2].SetActive(true);

            }

            // Marks entries 0 through CurrentStep-1 as done, so setisCompelete needs at least five
            // entries.
            for (i=0;i< CurrentStep;i++)
            {
                setisCompelete[i].SetActive(true);
            }

            switch(CurrentStep)
            {
                case 2:
                    fillAmount.fillAmount = 0.2f;
                    SeasonSummary.SetActive(true);
                    break;
                case 3:
                    fillAmount.fillAmount = 0.5f;
                    SeasonSummary.SetActive(false);
                    Awards.SetActive(true);
                    break;
                case 4:
                    fillAmount.fillAmount = 0.7f;
                    Awards.SetActive(false);
                    Offers.SetActive(true);
                    break;
                case 5:
                    fillAmount.fillAmount = 1.0f;
                    Offers.SetActive(false);
                    break;
            }
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

}
