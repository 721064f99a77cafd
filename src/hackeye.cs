/*
 * Records the ball's flight as sampled positions and redraws it as line segments for a
 * ball-tracking view. loopContinue samples ball.transform.position every 0.015 seconds while a
 * trace is open between startTrace and endTrace. endTrace then stores the samples as one path in
 * hackeyePos and extrapolates past the last point to set hitWicket. showCurrentHackEye animates
 * the latest ballTracer, while showAllHackEye draws every path that clearAllArray moved into
 * dup_hackeyePos. hideAllHackEye destroys the drawn segments and restores the objects it hid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class hackeye : MonoBehaviour
{
	/// <summary>
	/// Each element is an ArrayList of Vector3 samples for one trace, without that trace's final
	/// sample.
	/// </summary>
	public ArrayList hackeyePos = new ArrayList();

	public ArrayList dup_hackeyePos = new ArrayList();

	public Material[] lineMaterial;

	public GameObject[] DeActivateObj;

	public GameObject ball;

	public GameObject _parent;

	public ArrayList ballTracer = new ArrayList();

	public ArrayList runs = new ArrayList();

	private bool isStartTrace;

	public GameObject hackeyeObj;

	public GameManager _gameManager;

	public Camera frontCam;

	public Camera backCam;

	public Vector3 impactPos;

	public bool hitWicket;

	private void OnEnable()
	{
		StartCoroutine(loopContinue());
	}

	public void startTrace()
	{
		ballTracer.Clear();
		// The previous trace is discarded, and loopContinue starts adding samples on its next
		// pass.
		isStartTrace = true;
	}

	public void endTrace()
	{
		// endTrace needs at least one sample and drawRemainLine at least two, since both index
		// back from the end of ballTracer.
		if (isStartTrace)
		{
			ArrayList tracePoints = new ArrayList();
			for (int i = 0; i < ballTracer.Count - 1; i++)
			{
				tracePoints.Add(ballTracer[i]);
			}
			hackeyePos.Add(tracePoints);
			isStartTrace = false;
			hitWicket = false;
			impactPos = (Vector3)ballTracer[ballTracer.Count - 1];
			StartCoroutine(drawRemainLine());
		}
	}

	private IEnumerator drawRemainLine()
	{
		// Trailing samples with zero movement are dropped, keeping at least two, so moveDiff
		// becomes the last nonzero step; this also shortens the path that showCurrentHackEye later
		// draws.
		Vector3 moveDiff = (Vector3)ballTracer[ballTracer.Count - 1] - (Vector3)ballTracer[ballTracer.Count - 2];
		Vector3 currentPos = impactPos;
		while (moveDiff == Vector3.zero && ballTracer.Count > 2)
		{
			ballTracer.RemoveAt(ballTracer.Count - 1);
			moveDiff = (Vector3)ballTracer[ballTracer.Count - 1] - (Vector3)ballTracer[ballTracer.Count - 2];
			yield return new WaitForSeconds(0.015f);
		}
		int moveCount = 0;
		// Projects from impactPos in moveDiff steps, up to 30 of them, drawing nothing. Entering
		// the box |z|<0.121, x>3.86, y<1 sets hitWicket and ends the loop, while x>4 or |z|>1
		// stops it early. For example, x starting at 2.0 with a 0.2 step reaches 4.0 on the tenth
		// step.
		while (moveCount < 30)
		{
			currentPos += moveDiff;
			if (currentPos.z > -0.121f && currentPos.z < 0.121f && currentPos.x > 3.86f && currentPos.y < 1f)
			{
				hitWicket = true;
				moveCount = 30;
			}
			yield return new WaitForSeconds(0.015f);
			if (currentPos.x > 4f || currentPos.z > 1f || currentPos.z < -1f)
			{
				break;
			}
			moveCount++;
		}
	}

	private IEnumerator loopContinue()
	{
		if (isStartTrace)
		{
			ballTracer.Add(ball.transform.position);
		}
		yield return new WaitForSeconds(0.015f);
		StartCoroutine(loopContinue());
	}

	public IEnumerator writeHackEye(bool val)
	{
		if (val)
		{
			// One segment appears every 0.05 seconds, each its own LineRenderer object under
			// _parent so hideAllHackEye can destroy it; deactivating hackeyeObj stops the drawing.
			for (int i = 1; i < ballTracer.Count; i++)
			{
				if (!hackeyeObj.activeInHierarchy)
				{
					break;
				}
				yield return new WaitForSeconds(0.05f);
				Vector3 mainPoint = (Vector3)ballTracer[i - 1];
				Vector3 currentPoint = (Vector3)ballTracer[i];
				GameObject lineObj = new GameObject();
				lineObj.transform.position = new Vector3(0f, 0f, 0f);
				lineObj.name = "DebugLineRender";
				lineObj.AddComponent<LineRenderer>();
				LineRenderer lineObjRend = lineObj.GetComponent<LineRenderer>();
				lineObjRend.SetWidth(0.25f, 0.25f);
				lineObjRend.material = lineMaterial[0];
				lineObjRend.SetPosition(0, mainPoint);
				lineObjRend.SetPosition(1, currentPoint);
				lineObj.layer = 11;
				lineObj.transform.parent = _parent.transform;
			}
		}
		else
		{
			for (int j = 0; j < dup_hackeyePos.Count; j++)
			{
				if (!hackeyeObj.activeInHierarchy)
				{
					break;
				}
				ArrayList ballTracer_dub = (ArrayList)dup_hackeyePos[j];
				for (int i = 1; i < ballTracer_dub.Count; i++)
				{
					if (!hackeyeObj.activeInHierarchy)
					{
						break;
					}
					// A very short wait still resumes on a later frame, so stored paths draw at
					// about one segment per frame.
					yield return new WaitForSeconds(0.0001f);
					Vector3 mainPoint = (Vector3)ballTracer_dub[i - 1];
					Vector3 currentPoint = (Vector3)ballTracer_dub[i];
					GameObject lineObj = new GameObject();
					lineObj.transform.position = new Vector3(0f, 0f, 0f);
					lineObj.name = "DebugLineRender";
					lineObj.AddComponent<LineRenderer>();
					LineRenderer lineObjRend = lineObj.GetComponent<LineRenderer>();
					lineObjRend.SetWidth(0.25f, 0.25f);
					lineObjRend.material = lineMaterial[2];
					// Paths 0 to 5 each get their own lineMaterial entry; later paths use
					// lineMaterial[2].
					if (j < 6)
					{
						lineObjRend.material = lineMaterial[j];
					}
					lineObjRend.SetPosition(0, mainPoint);
					lineObjRend.SetPosition(1, currentPoint);
					lineObj.layer = 11;
					lineObj.transform.parent = _parent.transform;
				}
			}
		}
	}

	public void removehackeyeForEnd()
	{
	}

	public void showAllHackEye()
	{
		hackeyeObj.SetActive(value: true);
		for (int i = 0; i < DeActivateObj.Length; i++)
		{
			DeActivateObj[i].SetActive(value: false);
		}
		// Draws from dup_hackeyePos, so only paths already moved there by clearAllArray appear.
		StartCoroutine(writeHackEye(val: false));
	}

	public void hideAllHackEye()
	{
		foreach (Transform item in _parent.transform)
		{
			// Destroy takes effect at the end of the frame, so the children stay in the transform
			// during this loop and each one is visited.
			UnityEngine.Object.Destroy(item.gameObject);
		}
		for (int i = 0; i < DeActivateObj.Length; i++)
		{
			DeActivateObj[i].SetActive(value: true);
		}
		hackeyeObj.SetActive(value: false);
	}

	public void showCurrentHackEye()
	{
		hackeyeObj.SetActive(value: true);
		StartCoroutine(writeHackEye(val: true));
	}

	public void clearAllArray()
	{
		// dup_hackeyePos keeps its own copy of the finished paths, so Clear leaves it intact.
		dup_hackeyePos = new ArrayList(hackeyePos);
		hackeyePos.Clear();
	}

	public void switchCam()
	{
		// Exactly one of the two cameras ends up enabled after each call.
		if (frontCam.enabled)
		{
			frontCam.enabled = false;
			backCam.enabled = true;
		}
		else
		{
			frontCam.enabled = true;
			backCam.enabled = false;
		}
	}
}
