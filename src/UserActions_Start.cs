/*
 * Runs the start menu. Escape quits. Start re-reads the saved tutorial flag and goes to Tutorial
 * while it is 0, or to SelectLevel otherwise. The other button opens the board shop.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UserActions_Start : MonoBehaviour
{

    void Update ()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }

    public void Start_Action()
    {
        CommonData.isTutorialShowed = DataBaseHelper.Load_IsTutorialShowed();

        if(CommonData.isTutorialShowed == 0)
        {
            SceneManager.LoadScene("Tutorial");
        }
        else
        {
            SceneManager.LoadScene("SelectLevel");
        }
    }

    public void SelectBoard_Action()
    {
        SceneManager.LoadScene("SelectBoard");
    }
}
