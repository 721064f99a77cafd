/*
 * Each frame, switches every game light off while the first cut-scene light is active in the
 * hierarchy, and back on otherwise.
 */
using UnityEngine;

public class lightmanagement : MonoBehaviour
{
	public GameObject[] gameLight;
	public GameObject[] cutSceneLight;

	void Update()
	{
		if (cutSceneLight[0].activeInHierarchy)
		{
			for (int i = 0; i < gameLight.Length; i++)
			{
				gameLight[i].SetActive(false);
			}
		}
		else
		{
			for (int i = 0; i < gameLight.Length; i++)
			{
				gameLight[i].SetActive(true);
			}
		}
	}
}
