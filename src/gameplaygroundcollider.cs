/*
 * Handles the ball's contacts with a ground surface. Any contact by the object named Ball turns on
 * gravity when the ball carries gameplaychkBall. On the pitch surface (isPicth), the first contact
 * records the pitch point and deactivates this collider. It then pushes the ball with a bounce
 * force taken from bands of its x position, plus the swing force from getSwing. Elsewhere, contact
 * only shrinks the ball's sphere collider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class gameplaygroundcollider : MonoBehaviour
{
    public gameplayController _gameManager;
    /// <summary>
    /// Set on the pitch surface only; other ground colliders take the plain branch at the end.
    /// </summary>
    public bool isPicth;
    public bool isBounced;
    public bool isforceapplied;
    public GameObject particle;
    public GameObject marker;
    float xPos, zPos;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    void OnCollisionEnter(Collision collision)
    {
        // Matched by object name, so the ball must be named exactly "Ball".
        if (collision.gameObject.name == "Ball")
        {
            if (collision.gameObject.GetComponent<gameplaychkBall>())
                collision.gameObject.GetComponent<Rigidbody>().useGravity = true;
            if (isPicth)
            {
                if (!isforceapplied)
                {
                    isforceapplied = true;
                    StartCoroutine(def());
                    // The contact position read here chooses the bounce band, and zPos is reused
                    // directly as the z component of the force.
                    xPos = collision.gameObject.transform.position.x;
                    zPos = collision.gameObject.transform.position.z;
                    collision.gameObject.GetComponent<SphereCollider>().radius = 0.01f;
                    collision.gameObject.GetComponent<gameplaychkBall>().picthPos = collision.gameObject.transform.position;
                    // Deactivated so this surface gets no more collision events this delivery;
                    // gameplayController.resetallobj turns it back on.
                    gameObject.SetActive(false);
                    // The fast and spin tables match except for x between 1.5 and 2.5, where fast
                    // gets a purely upward push and spin adds a small x push with less lift. A
                    // fast ball pitching at x 1.8 falls in the > 1.5 band and gets 250 to 279
                    // upward with z force equal to its z position. A spin ball at the same point
                    // gets 180 to 209 upward plus 20 to 49 in x.
                    if (_gameManager.isfastbowl)
                    {
                        if (xPos > 3.5f)
                        {
                            collision.gameObject.GetComponent<Rigidbody>().AddForce(Random.Range(10, 30), Random.Range(50, 10), zPos);
                        }
                        else if (xPos > 3.0f)
                        {
                            collision.gameObject.GetComponent<Rigidbody>().AddForce(Random.Range(20, 40), Random.Range(50, 10), zPos);
                        }
                        else if (xPos > 2.5f)
                        {
                            collision.gameObject.GetComponent<Rigidbody>().AddForce(Random.Range(20, 60), Random.Range(80, 120), zPos);

                        }
                        else if (xPos > 2f)
                        {
                            collision.gameObject.GetComponent<Rigidbody>().AddForce(0, Random.Range(200, 230), zPos);

                        }
                        else if (xPos > 1.5f)
                        {
                            collision.gameObject.GetComponent<Rigidbody>().AddForce(0, Random.Range(250, 280), zPos);

                        }
                        else if (xPos > 1f)
                        {
                            collision.gameObject.GetComponent<Rigidbody>().AddForce(0, Random.Range(240, 280), zPos);
                        }
                        else if (xPos > -1.4f)
                        {
                            if (zPos >= 0.3f)
                            {
                                collision.gameObject.GetComponent<Rigidbody>().AddForce(0, Random.Range(300, 340), zPos);
                            }
                            else
                            {
                                collision.gameObject.GetComponent<Rigidbody>().AddForce(0, Random.Range(300, 340), zPos);
                            }
                        }
                        else
                        {
                            collision.gameObject.GetComponent<Rigidbody>().AddForce(0, Random.Range(320, 360), zPos);
                        }
                        collision.gameObject.GetComponent<SphereCollider>().radius = 0.01f;
                        isBounced = true;
                    }
                    else
                    {
                        if (xPos > 3.5f)
                        {
                            collision.gameObject.GetComponent<Rigidbody>().AddForce(Random.Range(10, 30), Random.Range(50, 10), zPos);
                        }
                        else if (xPos > 3.0f)
                        {
                            collision.gameObject.GetComponent<Rigidbody>().AddForce(Random.Range(20, 40), Random.Range(50, 10), zPos);
                        }
                        else if (xPos > 2.5f)
                        {
                            collision.gameObject.GetComponent<Rigidbody>().AddForce(Random.Range(20, 60), Random.Range(80, 120), zPos);

                        }
                        else if (xPos > 2f)
                        {
                            collision.gameObject.GetComponent<Rigidbody>().AddForce(Random.Range(20, 50), Random.Range(150, 180), zPos);

                        }
                        else if (xPos > 1.5f)
                        {
                            collision.gameObject.GetComponent<Rigidbody>().AddForce(Random.Range(20, 50), Random.Range(180, 210), zPos);

                        }
                        else if (xPos > 1f)
                        {
                            collision.gameObject.GetComponent<Rigidbody>().AddForce(0, Random.Range(240, 280), zPos);
                        }
                        else if (xPos > -1.4f)
                        {
                            if (zPos >= 0.3f)
                            {
                                collision.gameObject.GetComponent<Rigidbody>().AddForce(0, Random.Range(300, 340), zPos);
                            }
                            else
                            {
                                collision.gameObject.GetComponent<Rigidbody>().AddForce(0, Random.Range(300, 340), zPos);
                            }
                        }
                        else
                        {
                            collision.gameObject.GetComponent<Rigidbody>().AddForce(0, Random.Range(320, 360), zPos);
                        }
                        collision.gameObject.GetComponent<SphereCollider>().radius = 0.01f;
                    }
                    // Stored again after the forces are queued; the position is unchanged, since
                    // AddForce only acts in the next physics step.
                    collision.gameObject.GetComponent<gameplaychkBall>().picthPos = collision.gameObject.transform.position;
                    // The swing comes from the controller held by the ball's own script rather
                    // than from _gameManager here. It is added on top of the bounce force within
                    // the same step.
                    collision.gameObject.GetComponent<Rigidbody>().AddForce(collision.gameObject.GetComponent<gameplaychkBall>()._gameManager.getSwing());
                }
                else
                {
                    // A contact that arrives while isforceapplied is set only marks the ball as
                    // having hit the ground.
                    collision.gameObject.GetComponent<gameplaychkBall>().isHitGround = true;
                }
                isforceapplied = false;
            }
            else
            {
                // Off the pitch, contact does nothing more than shrink the ball's collider.
                collision.gameObject.GetComponent<SphereCollider>().radius = 0.01f;

            }
        }
    }
    IEnumerator def()
    {
        yield return new WaitForSeconds(3.0f);
        isforceapplied = false;
    }
}
