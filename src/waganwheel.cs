/*
 * Records the ball's path during a shot and draws it as coloured line segments for a wagon-wheel
 * view. startTrace seeds the path with the point (6, 0, 0), and Update then appends the ball
 * position every frame until endTrace. writeWagon closes the trace and, for scoring shots, turns
 * the path into line objects under _parent. showWagonWheel and hideWagonWheel swap wagonObj with
 * the objects in DeActivateObj.
 */
using System.Collections;
using UnityEngine;

public class waganwheel : MonoBehaviour
{
    public Material[] lineMaterial;
    public GameObject[] DeActivateObj;
    public Vector3[] currentPoss;
    public GameObject ball;
    public GameObject _parent;
    public GameObject wagonObj;
    bool isStartTrace = false;
    public ArrayList wagonPos = new ArrayList();
    public ArrayList ballTracer = new ArrayList();
    public ArrayList runs = new ArrayList();
    public void startTrace()
    {
        ballTracer.Clear();
        ballTracer.Add(new Vector3(6f, 0, 0));
        isStartTrace = true;
    }
    private void Update()
    {
        if (isStartTrace)
            ballTracer.Add(ball.transform.position);
    }

    public void endTrace()
    {
        if (!isStartTrace)
            return;
        isStartTrace = false;
    }

    /// <summary>
    /// Zero or negative values only end the trace. A path of n points yields n-1 separate
    /// LineRenderer objects, so the seed plus three frames makes three lines.
    /// </summary>
    public void writeWagon(int val)
    {
        endTrace();
        if (val <= 0)
            return;
        runs.Add(val);
        wagonPos.Add(ballTracer);
        for (int a = 1; a < ballTracer.Count; a ++)
        {
            Vector3 v1 = (Vector3)ballTracer[a-1];
            Vector3 v2 = (Vector3)ballTracer[a];
            GameObject lineObj = new GameObject();
            lineObj.transform.position = new Vector3(0f, 0f, 0f);
            lineObj.name = "DebugLineRender";
            lineObj.AddComponent<LineRenderer>();
            LineRenderer lr = lineObj.GetComponent<LineRenderer>();
            lr.SetWidth(0.25f, 0.25f);
            // Runs of 6, 4, 3 and 2 each get their own material; 1, 5 and any other value share
            // index 4, so lineMaterial needs five entries.
            if (val == 6)
            {
                lr.material = lineMaterial[0];
            }
            else if (val == 4)
            {
                lr.material = lineMaterial[1];
            }
            else if (val == 3)
            {
                lr.material = lineMaterial[2];
            }
            else if (val == 2)
            {
                lr.material = lineMaterial[3];
            }
            else
            {
                lr.material = lineMaterial[4];
            }
            lr.SetPosition(0, v1);
            lr.SetPosition(1, v2);
            lineObj.layer = 10;
            lineObj.transform.parent = _parent.transform;

        }
    }

    public void showWagonWheel()
    {
        for(int a = 0; a < DeActivateObj.Length; a ++)
        {
            DeActivateObj[a].SetActive(false);
        }
        wagonObj.SetActive(true);
    }

    public void hideWagonWheel()
    {
        for (int a = 0; a < DeActivateObj.Length; a++)
        {
            DeActivateObj[a].SetActive(true);
        }
        wagonObj.SetActive(false);
    }
}
