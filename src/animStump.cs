using UnityEngine;

/// <summary>
/// The two sets of stumps and bails (up to five pieces each; RecordGamePlay pairs them slot by
/// slot). A hit knocks over the set at the keeper's end ("WK") or at the bowler's end (anything
/// else): its pieces become physical and are pushed away. resetStump puts every piece back where
/// it stood at Start.
/// </summary>
public class animStump : MonoBehaviour
{
    public GameObject[] animWKStump;
    public GameObject[] animBowlStump;

    Vector3[] wkPos, bowlPos;
    Quaternion[] wkRot, bowlRot;

    void Start()
    {
        store(animWKStump, out wkPos, out wkRot);
        store(animBowlStump, out bowlPos, out bowlRot);
    }

    void store(GameObject[] set, out Vector3[] pos, out Quaternion[] rot)
    {
        pos = new Vector3[set.Length];
        rot = new Quaternion[set.Length];
        for (int i = 0; i < set.Length; i++)
        {
            pos[i] = set[i].transform.localPosition;
            rot[i] = set[i].transform.localRotation;
        }
    }

    public void animStump_for_hit(string val)
    {
        GameObject[] set = animBowlStump;
        if (val == "WK")
        {
            set = animWKStump;
        }
        // The keeper's end is at +x and the bowler's at -x, so the pieces fly away from the pitch.
        float away = val == "WK" ? 1f : -1f;
        for (int i = 0; i < set.Length; i++)
        {
            Rigidbody rb = set[i].GetComponent<Rigidbody>();
            if (rb)
            {
                rb.isKinematic = false;
                rb.AddForce(new Vector3(away * Random.Range(2f, 4f), Random.Range(1f, 3f), Random.Range(-1f, 1f)), ForceMode.Impulse);
            }
        }
    }

    /// <summary>
    /// val false lets a throw pass the stumps without bouncing off them; trigger colliders (which
    /// BallScript uses to see a direct hit) stay on.
    /// </summary>
    public void OnOffColliders(bool val)
    {
        setColliders(animWKStump, val);
        setColliders(animBowlStump, val);
    }

    void setColliders(GameObject[] set, bool val)
    {
        for (int i = 0; i < set.Length; i++)
        {
            foreach (Collider col in set[i].GetComponents<Collider>())
            {
                if (!col.isTrigger)
                    col.enabled = val;
            }
        }
    }

    public void resetStump()
    {
        reset(animWKStump, wkPos, wkRot);
        reset(animBowlStump, bowlPos, bowlRot);
        OnOffColliders(true);
    }

    void reset(GameObject[] set, Vector3[] pos, Quaternion[] rot)
    {
        if (pos == null)
            return;
        for (int i = 0; i < set.Length; i++)
        {
            Rigidbody rb = set[i].GetComponent<Rigidbody>();
            if (rb)
            {
                rb.velocity = Vector3.zero;
                rb.angularVelocity = Vector3.zero;
                rb.isKinematic = true;
            }
            set[i].transform.localPosition = pos[i];
            set[i].transform.localRotation = rot[i];
        }
    }
}
