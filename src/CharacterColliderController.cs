/*
 * Drives the rider in the Game each frame: Update runs jump, score, time limit, board turn and
 * flips, in that order. It reads static flags with public setters, and it takes the ground contact
 * from DownTriggerScript.IsOnTriggerStay. Data_Game holds the score, the time limit and the
 * animator. A hit from a collider outside the ignored names, at a speed over 3 either way on x or
 * over 5 either way on y or z, swaps the rider for the ragdoll and sets the static isFailing; any
 * other hit only stops the rider.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterColliderController : MonoBehaviour
{
    public GameObject gameObject_Sedan;

    /// <Game>
    public GameObject gameObject_Character;
    public GameObject gameObject_CharacterRagdoll;
    public GameObject gameObject_HowerboardCOM;

    public Rigidbody rigidbody_Character;

    public Text textScore;
    /// </Game>

    float time_Failing;

    bool isInAir;

    public static bool IsRightRotating { get; set; }

    public static bool IsLeftRotating { get; set; }

    public static bool IsForwardFlip { get; set; }

    public static bool IsBackFlip { get; set; }

    public static bool IsJump { get; set; }

    /// <summary>
    /// Random.value beats 0.99 on about 1% of frames, so at 60 frames a second the score grows by
    /// about 0.6 a second.
    /// </summary>
    public static float scoreThreshold = 0.99f;

    public static bool isFailing;

    public static float TimeLeft;

    void Start()
    {
        // Statics outlive scene loads, so each start of the scene resets the timer and the fail
        // flag here.
        TimeLeft = Time.time;
        isFailing = false;
    }

    void Update()
    {
        Jumping();
        Scoring();
        CheckTime();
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

        // Example: a velocity of (0, 0, 10) fails the rider, while (2, 4, 5) only stops it,
        // because exactly 5 is not over the limit.
        if(rigidbody_Character.velocity.x > 3
            || rigidbody_Character.velocity.y > 5 
            || rigidbody_Character.velocity.z > 5 
            || rigidbody_Character.velocity.x < -3
            || rigidbody_Character.velocity.y < -5 
            || rigidbody_Character.velocity.z < -5)
        {
            gameObject_Character.SetActive(false);
            gameObject_CharacterRagdoll.SetActive(true);
        
            rigidbody_Character.velocity = new Vector3(0, 0, 0);
            isFailing = true;
            time_Failing = Time.time;
        }
        else
        {
            rigidbody_Character.velocity = new Vector3(0, 0, 0);
        }
    }

    void Jumping()
    {
        if (IsJump)
        {
            // The flag is used up on the first frame that sees it; the jump sets y speed to 4 and
            // keeps x and z.
            IsJump = false;
            Data_Game.Anim.SetBool("IsJump", true);
            rigidbody_Character.velocity = new Vector3(rigidbody_Character.velocity.x, 4, rigidbody_Character.velocity.z);
        }
        else if (Data_Game.Anim.GetBool("IsJump"))
        {
            // The jump ends only after the down trigger has reported leaving the ground and then
            // touching it again; while the rider stays grounded, the jump bool stays set.
            if (!DownTriggerScript.IsOnTriggerStay)
            {
                isInAir = true;
            }
            else if (isInAir)
            {
                isInAir = false;
                Data_Game.Anim.SetBool("IsJump", false);
            }
        }
    }

    void Scoring()
    {
        if (!isFailing && Time.timeScale > 0 && Random.value > scoreThreshold)
        {
            Data_Game.Score++;
            textScore.text = Data_Game.Score + string.Empty;
        }
    }

    void CheckTime()
    {
        // Example: with TimeNeed 60 and Start at 2 s, the rider fails after 62 s unless
        // UserActions_Game.success is set.
        if (!UserActions_Game.success && Time.time - TimeLeft > Data_Game.TimeNeed)
        {
            isFailing = true;
        }
    }

    void Rotating()
    {
        // Turning works only off the ground, at 360 degrees a second, which is 6 degrees in a 1/60
        // s frame.
        if (IsRightRotating && !DownTriggerScript.IsOnTriggerStay)
        {
            gameObject_HowerboardCOM.transform.Rotate(new Vector3(0, 360 * Time.deltaTime, 0));
        }
        else if (IsLeftRotating && !DownTriggerScript.IsOnTriggerStay)
        {
            gameObject_HowerboardCOM.transform.Rotate(new Vector3(0, -360 * Time.deltaTime, 0));
        }
        else if (!IsForwardFlip)
        {
            gameObject_HowerboardCOM.transform.rotation = Quaternion.identity;
        }
    }

    void ForwardFliping()
    { 
        if (IsForwardFlip && !DownTriggerScript.IsOnTriggerStay)
        {
            // 120 degrees a second is 2 degrees a frame at 1/60 s, so a full flip takes 3 s;
            // nothing here resets the sedan's rotation.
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
