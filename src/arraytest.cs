/*
 * Records the ball's position and rotation once per frame, then replays the samples in a loop, one
 * per frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class arraytest : MonoBehaviour
{
	public List<Vector3> ballPos = new List<Vector3>();

	public List<Quaternion> ballRot = new List<Quaternion>();

	public GameObject ball;

	private bool isstartRecord;

	private bool isstartReplay;

	private int movval;

	private void Update()
	{
		if (isstartRecord)
		{
			ballPos.Add(ball.transform.position);
			ballRot.Add(ball.transform.rotation);
		}
		else if (isstartReplay)
		{
			// Replay needs at least one recorded frame; startreplyd keeps movval where it was, and
			// only startRecord resets it to 0.
			ball.transform.position = ballPos[movval];
			ball.transform.rotation = ballRot[movval];
			movval++;
			if (movval >= ballPos.Count)
			{
				movval = 0;
			}
		}
	}

	public void startRecord()
	{
		movval = 0;
		ballPos.Clear();
		ballRot.Clear();
		isstartRecord = true;
		isstartReplay = false;
	}

	public void stoprecord()
	{
		isstartRecord = false;
		isstartReplay = false;
	}

	public void startreplyd()
	{
		stoprecord();
		isstartReplay = true;
	}
}
