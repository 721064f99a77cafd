/*
 * Hides its own object on enable unless a tutorial match is playing.
 */
using UnityEngine;

public class EndTutoriel : MonoBehaviour
{
	public GameManager _gameManager;

	private void OnEnable()
	{
		if (!_gameManager.MatchDetail_val.isTutorialPlay)
		{
			base.gameObject.SetActive(false);
		}
	}
}
