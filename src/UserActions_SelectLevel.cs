/*
 * Handles level select. Each Level action stores its number in CommonData.levelNumber and loads
 * Game, while Back or Escape returns to Start. OpenNext_Action plays a video, and when it
 * finishes, OpenNext unlocks one more level up to 10, saves the count and enables the buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UserActions_SelectLevel : MonoBehaviour
{
    public Button[] buttonsLevels;

    void Update ()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene("Start");
        }
    }

    public void Back_Action()
    {
        SceneManager.LoadScene("Start");
    }

    public void OpenNext_Action()
    {
        AdsController.Instance().onVideoFinished = OpenNext;
        AdsController.Instance().TryToShowVideoBanner();
    }

    void OpenNext()
    {
        // The count is capped at 10, so no further level is unlocked or saved.
        if (CommonData.accessedLevelsCount == 10)
        {
            return;
        }

        CommonData.accessedLevelsCount++;
        DataBaseHelper.Save_AccessLevelCount();

        OpenLevels();
    }
    
    public void Level1_Action()
    {
        CommonData.levelNumber = 1;
        SceneManager.LoadScene("Game");
    }

    public void Level_2_Action()
    {
        CommonData.levelNumber = 2;
        SceneManager.LoadScene("Game");
    }

    public void Level_3_Action()
    {
        CommonData.levelNumber = 3;
        SceneManager.LoadScene("Game");
    }

    public void Level_4_Action()
    {
        CommonData.levelNumber = 4;
        SceneManager.LoadScene("Game");
    }

    public void Level_5_Action()
    {
        CommonData.levelNumber = 5;
        SceneManager.LoadScene("Game");
    }

    public void Level_6_Action()
    {
        CommonData.levelNumber = 6;
        SceneManager.LoadScene("Game");
    }

    public void Level_7_Action()
    {
        CommonData.levelNumber = 7;
        SceneManager.LoadScene("Game");
    }

    public void Level_8_Action()
    {
        CommonData.levelNumber = 8;
        SceneManager.LoadScene("Game");
    }

    public void Level_9_Action()
    {
        CommonData.levelNumber = 9;
        SceneManager.LoadScene("Game");
    }

    public void Level_10_Action()
    {
        CommonData.levelNumber = 10;
        SceneManager.LoadScene("Game");
    }

    private void OpenLevels()
    {
        if (CommonData.accessedLevelsCount == 1)
        {
            return;
        }

        // Enables indexes 0 to N-1, so a count of 4 enables four buttons; buttonsLevels must hold
        // at least that many entries.
        for (int i = 0; i < CommonData.accessedLevelsCount; i++)
        {
            buttonsLevels[i].interactable = true;
        }
    }
}
