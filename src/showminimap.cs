/*
 * Each frame, moves every minimap dot to 0.5 units above the local position of the character at
 * the same index.
 */
using UnityEngine;

public class showminimap : MonoBehaviour {

	public GameObject[] minimapChars;
	public GameObject[] minimapDots;

	// Update is called once per frame
	void Update () {
		for (int i = 0; i < minimapChars.Length; i++) {
			minimapDots [i].transform.localPosition = minimapChars [i].transform.localPosition + new Vector3 (0f, 0.5f, 0f);
		}
	}
}
