/*
 * Keeps three object references and switches the _colliders object on or off.
 */
using UnityEngine;

public class BatInfo : MonoBehaviour
{
    public GameObject _parent;
    public GameObject _handObj;
    public GameObject _colliders;

    public void hideColliders(bool val)
    {
        _colliders.SetActive(val);
    }

}
