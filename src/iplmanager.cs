using UnityEngine;

/// <summary>
/// Stores "iplcareer" as the career mode entered last.
/// </summary>
public class iplmanager : MonoBehaviour {
    MatchDetail _detailObj;
    // Use this for initialization
    void Start ()
    {
        // Needs a live "MatchDetail" object.
        _detailObj = GameObject.Find("MatchDetail").GetComponent<MatchDetail>();
        _detailObj.lastClicked = "iplcareer";

    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
