using UnityEngine;

/// <summary>
/// Shows the pitch surface that matches GameManager.picthType (1 smooth, 2 full, 3 straight,
/// 4 short, 5 bounce); GameManager calls ActivatePicth at every ball reset, so a changed type
/// shows from the next ball. picthObjs[0] is type 1.
/// </summary>
public class ChangePicthType : MonoBehaviour
{
    public GameManager _gameManager;
    public GameObject[] picthObjs;

    public void ActivatePicth()
    {
        if (!_gameManager)
        {
            _gameManager = GameObject.Find("GameManager").GetComponent<GameManager>();
        }
        for (int i = 0; i < picthObjs.Length; i++)
        {
            if (picthObjs[i])
                picthObjs[i].SetActive(i == _gameManager.picthType - 1);
        }
    }
}
