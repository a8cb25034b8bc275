/*
 * Handles the tutorial scene's input. Update reloads the tutorial as soon as the ragdoll is
 * active, and Escape leaves for SelectLevel; both reset statics first. The button handlers set
 * TutorialController's static trick flags and threshold. The Ok buttons close canvases, and the
 * finish button saves the tutorial as shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UserActions_Tutorial : MonoBehaviour
{
    public GameObject canvasTutorial1;
    public GameObject canvasTutorial2;
    public GameObject canvasTutorialFinish;
    public GameObject ragd;

    void Update ()
    {
        // An active ragdoll means a crash, so the tutorial is reloaded right away.
        if (ragd.activeSelf)
        {
            ResetHelper.ResetStatics("Tutorial", false);
            SceneManager.LoadScene("Tutorial");
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ResetHelper.ResetStatics("Tutorial", false);
            SceneManager.LoadScene("SelectLevel");
        }
    }

    /// <UserButton>
    public void RightRotation()
    {
        TutorialController.IsRightRotating = true;
        // The tutorial uses 0.7 while rotating, where the game scene uses 0.8.
        TutorialController.scoreThreshold = 0.7f;
    }

    public void RightRotationOff()
    {
        TutorialController.IsRightRotating = false;
        TutorialController.scoreThreshold = 0.99f;
    }

    public void LeftRotation()
    {
        TutorialController.IsLeftRotating = true;
        TutorialController.scoreThreshold = 0.7f;
    }

    public void LeftRotationOff()
    {
        TutorialController.IsLeftRotating = false;
        TutorialController.scoreThreshold = 0.99f;
    }

    public void ForwardFlip()
    {
        TutorialController.IsForwardFlip = true;
        TutorialController.scoreThreshold = 0.9f;
    }

    public void ForwardFlipOff()
    {
        TutorialController.IsForwardFlip = false;
        TutorialController.scoreThreshold = 0.99f;
    }

    public void BackFlip()
    {
        TutorialController.IsBackFlip = true;
        TutorialController.scoreThreshold = 0.9f;
    }

    public void BackFlipOff()
    {
        TutorialController.IsBackFlip = false;
        TutorialController.scoreThreshold = 0.99f;
    }
    public void TutorialOk1()
    {
        canvasTutorial1.SetActive(false);
    }

    public void TutorialOk2()
    {
        // Unfreezes the time that DownTrigger_Tutorial stopped when it opened the second canvas.
        Time.timeScale = 1;
        canvasTutorial2.SetActive(false);
    }

    public void TutorialStartFinish()
    {
        // The finish canvas froze time, and timeScale persists across loads, so it is restored
        // before leaving.
        Time.timeScale = 1;
        // Once saved as 1, both Start_Action and the board shop's Action_Next skip the tutorial.
        CommonData.isTutorialShowed = 1;
        DataBaseHelper.Save_IsTutorialShowed();
        SceneManager.LoadScene("SelectLevel");
    }
    /// <UserButton/>
}
