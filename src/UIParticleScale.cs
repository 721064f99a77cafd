/*
 * Each frame scales this object by screen size against a 2436x1125 reference and requests that
 * resolution fullscreen.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIParticleScale : MonoBehaviour
{
	public Image _parent;

	public Canvas can;

	private int actualWidth = 2436;

	private int actualHeight = 1125;

	private void Start()
	{
	}

	private void Update()
	{
		// For example, at 1920x1080 x becomes 0.96 and y about 0.79.
		float num = (float)Screen.height / (float)actualHeight;
		float num2 = (float)Screen.width / (float)actualWidth;
		base.gameObject.transform.localScale = new Vector3(num, num2, 1f);
		Screen.SetResolution(actualWidth, actualHeight, fullscreen: true);
	}
}
