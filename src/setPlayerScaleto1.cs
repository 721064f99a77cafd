/*
 * Every frame, sets each player to unit scale with no animator controller and keeps every listed
 * object deactivated.
 */
using UnityEngine;

public class setPlayerScaleto1 : MonoBehaviour
{
    public GameObject[] players, deactivateObj;
    void Update()
    {
        for (int a = 0; a < players.Length; a++)
        {
            players[a].transform.localScale = new Vector3(1f, 1f, 1f);
            players[a].GetComponent<Animator>().runtimeAnimatorController=null;
        }
        for (int b = 0; b < deactivateObj.Length; b++)
        {
            deactivateObj[b].SetActive(false);
        }
    }
}
