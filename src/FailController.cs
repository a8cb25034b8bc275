/*
 * Each frame, detects a failed run, either because the ragdoll is active or because
 * CharacterColliderController.isFailing is set. It then stops the character, swaps the main canvas
 * for the lose canvas and, after just over a second, zeroes the score, clears the fail flag and
 * reloads the Game scene. time_Failing stamps when the failure began, and 0 means no failure is in
 * progress. SwitchLevel restores the saved start rotation and puts the character at its level's
 * start position.
 */
using UnityEngine;
using UnityEngine.SceneManagement;   
using UnityEngine.UI;

public class FailController : MonoBehaviour
{
    /// <Game>
    public GameObject gameObject_Character1;
    public Rigidbody rigidbody_Character1;

    public GameObject gameObject_Character;
    public GameObject gameObject_CharacterRagdoll;
    public Text textScore;

    public GameObject buttonGas;
    public GameObject buttonForward;

    public GameObject mainCanvas;
    public GameObject loseCanvas;
    /// <Game>

    Quaternion startQuaternion;

    /// <summary>
    /// Holds the Time.time at which the current failure began; 0 is used as the marker for "not
    /// started".
    /// </summary>
    float time_Failing;
    
	void Start ()
    {
        // Captured once at scene start so that SwitchLevel can put the character back to this
        // orientation.
        startQuaternion = gameObject_Character1.transform.rotation;
    }
	
	void Update ()
    {
        CheckFail();
    }

    void CheckFail()
    {
        // Both branches run the same sequence, and both are checked every frame, so either cause
        // alone triggers the lose canvas and the reload.
        if (gameObject_CharacterRagdoll.activeSelf)
        {
            /// <Game>
            rigidbody_Character1.velocity = new Vector3(0, 0, 0);
            /// <Game>

            if (time_Failing == 0)
            {
                // Stamped only on the first failing frame, so the delay below is measured from
                // when the failure began and not from the current frame.
                time_Failing = Time.time;
            }

            mainCanvas.SetActive(false);
            loseCanvas.SetActive(true);

            // Time.time is scaled time. For example, with a failure stamped at 10.0, the reload
            // happens on the first frame after 11.0.
            if (Time.time - time_Failing > 1 && time_Failing != 0)
            {
                time_Failing = 0;
                Data_Game.Score = 0;
                textScore.text = "0";
                // The flag is static and so survives the scene load, and it must be cleared first
                // or the reloaded scene would fail straight away.
                CharacterColliderController.isFailing = false;

                ResetHelper.ResetStatics("Game", false);

                
                SceneManager.LoadScene("Game");
            }
        }

        // Covers a crash that CharacterColliderController flags without activating the ragdoll.
        if (CharacterColliderController.isFailing)
        {
            /// <Game>
            rigidbody_Character1.velocity = new Vector3(0, 0, 0);
            /// <Game>
            
            if (time_Failing == 0)
            {
                time_Failing = Time.time;
            }

            mainCanvas.SetActive(false);
            loseCanvas.SetActive(true);

            if (Time.time - time_Failing > 1 && time_Failing != 0)
            {
                time_Failing = 0;
                Data_Game.Score = 0;
                textScore.text = "0";
                CharacterColliderController.isFailing = false;

                ResetHelper.ResetStatics("Game", false);

                
                SceneManager.LoadScene("Game");
            }
        }
    }

    void SwitchLevel()
    {
        // Resets rotation and canvases, stamps TimeLeft with the current time, then moves the
        // character to the start of CommonData.levelNumber.
        gameObject_Character1.transform.rotation = startQuaternion;

        mainCanvas.SetActive(true);
        loseCanvas.SetActive(false);
        
        /// <Game>
        CharacterColliderController.TimeLeft = Time.time;
        /// <Game>

        switch (CommonData.levelNumber)
        {
            // These positions match the starts that Init_Game.SwitchLevel uses for the same level;
            // any level outside 1 to 10 leaves the position unchanged.
            case 1:
                gameObject_Character1.transform.position = new Vector3(-45f, 1.35f, 180f);
                break;

            case 2:
                gameObject_Character1.transform.position = new Vector3(203.8f, 1.35f, -68f);
                break;
                
            case 3:
                gameObject_Character1.transform.position = new Vector3(132f, 1.35f, -68f);
                break;
                
            case 4:
                gameObject_Character1.transform.position = new Vector3(203.8f, 1.35f, -10f);
                break;
                
            case 5:
                gameObject_Character1.transform.position = new Vector3(35f, 1.35f, 142f);
                break;
                
            case 6:
                gameObject_Character1.transform.position = new Vector3(35.45f, 5.2f, 198.9f);
                break;
                
            case 7:
                gameObject_Character1.transform.position = new Vector3(190f, 54f, 50.175f);
                break;
                
            case 8:
                gameObject_Character1.transform.position = new Vector3(140, 1.35f, 118.6f);
                break;

            case 9:
                gameObject_Character1.transform.position = new Vector3(221.7f, 41.7f, 121.6f);
                break;
                
            case 10:
                gameObject_Character1.transform.position = new Vector3(80f, 59.75f, 34.9f);
                break;

            default:
                break;
        }
    }
}
