/*
 * Handles the Game scene's input and win flow. Update waits for the score to reach the target,
 * then schedules _LoadCanvas 5 seconds later. _LoadCanvas banks the score, unlocks the next level
 * when this was the newest one, advances levelNumber, shows the success canvas and freezes time.
 * The button handlers set CharacterColliderController's static trick flags and scoring threshold.
 * Escape resets statics and returns to Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UserActions_Game : MonoBehaviour
{
    public GameObject canvasPause;
    public GameObject canvasSuccess;

    /// <summary>
    /// Guards against scheduling _LoadCanvas on every frame once the target is met; nothing in this
    /// class sets it back to false.
    /// </summary>
    public static bool success = false;

    void Start()
    {
        Debug.Log(CommonData.accessedLevelsCount);
        Debug.Log(CommonData.levelNumber);
    }

	void Update ()
    {
        if (Data_Game.Score >= Data_Game.ScoreNeed && !success)
        {
            success = true;
            // Invoke runs on scaled time, so pausing delays the success canvas.
            Invoke("_LoadCanvas", 5F);
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ResetHelper.ResetStatics("Game", true);
            SceneManager.LoadScene("Start");
        }
    }

	void _LoadCanvas()
    {
		CommonData.score += Data_Game.Score;
		DataBaseHelper.Save_Score ();

        // Unlocks only when the newest level is beaten. With levelNumber 3 and 3 accessed, the
        // count becomes 4; replaying level 2 with 4 accessed changes nothing; the count stops at
        // 10.
        if (CommonData.accessedLevelsCount < 10
            && CommonData.accessedLevelsCount == CommonData.levelNumber)
        {
			CommonData.accessedLevelsCount++;
            DataBaseHelper.Save_AccessLevelCount();
        }

		// Advanced so that Next_Action's reload of Game starts the following level.
		CommonData.levelNumber++; 

        canvasSuccess.SetActive(true);
        // Stays frozen until Next_Action or Resume_Menu restores timeScale.
        Time.timeScale = 0f;
    }
    
    /// <Actions>
    public void Jump()
    {
        ResetHelper.ResetStatics("Game", false);

        // A new jump is requested only when the animator is not already jumping.
        if (!Data_Game.Anim.GetBool("IsJump"))
        {
            CharacterColliderController.IsJump = true;
        }
    }

    public void RightRotation()
    {
        CharacterColliderController.IsRightRotating = true;
        // The thresholds are 0.8 while rotating and 0.9 while flipping, and each release handler
        // sets 0.99.
        CharacterColliderController.scoreThreshold = 0.8f;
    }

    public void RightRotationOff()
    {
        CharacterColliderController.IsRightRotating = false;
        CharacterColliderController.scoreThreshold = 0.99f;
    }

    public void LeftRotation()
    {
        CharacterColliderController.IsLeftRotating = true;
        CharacterColliderController.scoreThreshold = 0.8f;
    }

    public void LeftRotationOff()
    {
        CharacterColliderController.IsLeftRotating = false;
        CharacterColliderController.scoreThreshold = 0.99f;
    }

    public void ForwardFlip()
    {
        if (!Data_Game.Anim.GetBool("IsJump"))
        {
            CharacterColliderController.IsForwardFlip = true;
            CharacterColliderController.scoreThreshold = 0.9f;
        }
    }

    public void ForwardFlipOff()
    {
        if (!Data_Game.Anim.GetBool("IsJump"))
        {
            CharacterColliderController.IsForwardFlip = false;
            CharacterColliderController.scoreThreshold = 0.99f;
        }
    }

    public void BackFlip()
    {
        if (!Data_Game.Anim.GetBool("IsJump"))
        {
            CharacterColliderController.IsBackFlip = true;
            CharacterColliderController.scoreThreshold = 0.9f;
        }
    }

    public void BackFlipOff()
    {
        if (!Data_Game.Anim.GetBool("IsJump"))
        {
            CharacterColliderController.IsBackFlip = false;
            CharacterColliderController.scoreThreshold = 0.99f;
        }
    }

    public void Pause_Action()
    {
        canvasPause.SetActive(true);
        // A timeScale of 0 also halts physics and the pending Invoke until Resume_Action.
        Time.timeScale = 0f;
    }

    public void Resume_Action()
    {
        canvasPause.SetActive(false);
        Time.timeScale = 1f;
    }

    public void Next_Action()
    {
        canvasSuccess.SetActive(false);
        Time.timeScale = 1f;
        // timeScale is restored before loading, because it would otherwise carry into the next
        // scene.
        SceneManager.LoadScene("Game");
    }

    public void Resume_Menu()
    {
        canvasSuccess.SetActive(false);
        Time.timeScale = 1f;
        SceneManager.LoadScene("Start");
    }
    /// <Actions>
}
