/*
 * Runs tricks and crash detection in the tutorial. Each frame, static flags set by
 * UserActions_Tutorial while buttons are held spin the board's centre of mass or flip the sedan
 * object, but only while DownTriggerScript reports no ground contact. On touching any collider
 * other than the listed names or the "Build" tag, a fast enough velocity turns the character into
 * its ragdoll and marks the run as failing; a slower one just stops it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;   

public class TutorialController : MonoBehaviour
{
    public GameObject gameObject_Sedan;
    
    /// <Game>
    public GameObject gameObject_Character;
    public GameObject gameObject_Howerboard;
    public GameObject gameObject_CharacterRagdoll;
    public GameObject gameObject_FrontCollider;
    public GameObject gameObject_BackCollider;
    public GameObject gameObject_HowerboardCOM;

    public Rigidbody rigidbody_Character;

    /// </Game>

    float time_InAir;
    float time_FlipKick;
    float time_Failing;
    float time_ScoreThreshold;
    float distanceRollback;

    bool isFliping;
    bool isCollidersUpping;
    bool isCollidersDowning;

    /// <summary>
    /// These are static, so they are shared with the button handlers and persist across scene
    /// loads.
    /// </summary>
    public static bool IsRightRotating { get; set; }

    public static bool IsLeftRotating { get; set; }

    public static bool IsForwardFlip { get; set; }

    public static bool IsBackFlip { get; set; }

    /// <summary>
    /// Set by the tutorial button handlers (0.7 while rotating, 0.9 while flipping, 0.99 when
    /// released).
    /// </summary>
    public static float scoreThreshold = 0.99f;

    public static bool isFailing;

    void Update()
    {
        Rotating();
        ForwardFliping();
        BackFliping();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.name == "Road Block"
            || other.name == "RotatingTrigger"
            || other.name == "ChelCollider"
            || other.name == "Line001"
            || other.name == "Line002"
            || other.name == "mixamorig:Head"
            || other.tag == "Build"
            )
        {
            return;
        }

        // The limits are ±3 on x and ±5 on y and z. A velocity of (2, -6, 0) crashes because y is
        // below -5, while (2.9, 4, 4) only stops.
        if(rigidbody_Character.velocity.x > 3
            || rigidbody_Character.velocity.y > 5 
            || rigidbody_Character.velocity.z > 5 
            || rigidbody_Character.velocity.x < -3
            || rigidbody_Character.velocity.y < -5 
            || rigidbody_Character.velocity.z < -5)
        {
            gameObject_Character.SetActive(false);
            gameObject_CharacterRagdoll.SetActive(true);
        
            // Velocity is zeroed in both branches, so any contact that is not ignored halts the
            // character.
            rigidbody_Character.velocity = new Vector3(0, 0, 0);
            isFailing = true;
            time_Failing = Time.time;
        }
        else
        {
            rigidbody_Character.velocity = new Vector3(0, 0, 0);
        }
    }

    void Rotating()
    {
        if (IsRightRotating && !DownTriggerScript.IsOnTriggerStay)
        {
            // 360 times deltaTime per frame gives one full turn per second at any frame rate; with
            // timeScale at 0, deltaTime is 0, so nothing turns while paused.
            gameObject_HowerboardCOM.transform.Rotate(new Vector3(0, 360 * Time.deltaTime, 0));
        }
        else if (IsLeftRotating && !DownTriggerScript.IsOnTriggerStay)
        {
            gameObject_HowerboardCOM.transform.Rotate(new Vector3(0, -360 * Time.deltaTime, 0));
        }
        else if (!IsForwardFlip)
        {
            // Releasing rotation snaps the centre of mass back to world identity, unless a forward
            // flip is being held.
            gameObject_HowerboardCOM.transform.rotation = Quaternion.identity;
        }
    }

    void ForwardFliping()
    { 
        if (IsForwardFlip && !DownTriggerScript.IsOnTriggerStay)
        {
            // At 120 degrees per second, a full flip takes 3 seconds of air time.
            gameObject_Sedan.transform.Rotate(new Vector3(120 * Time.deltaTime, 0, 0));
        }
    }

    void BackFliping()
    {
        if (IsBackFlip && !DownTriggerScript.IsOnTriggerStay)
        {
            gameObject_Sedan.transform.Rotate(new Vector3(-120 * Time.deltaTime, 0, 0));
        }
    }
}
