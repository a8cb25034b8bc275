/*
 * Runs the board shop. Left and Right cycle selectedBoard with wrap-around, then RenderComponent
 * redraws the view. It shows only the selected model, picks Buy or Play from the stored unlock
 * count, prices boards 1 and 2 when Buy is shown, and shows the score. Buying pays the shown price
 * and raises the unlock count, and a finished video adds 1000. Next saves the choice and goes to
 * the tutorial or to level select.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UserActions_SelectBoard : MonoBehaviour
{
    public GameObject buttonBuy;
    public GameObject buttonPlay;
    public Text textPrize;
    public Text textScore;
    public GameObject[] howerboards;

    void Update ()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene("Start");
        }
    }

    public void Action_Next()
    {
        DataBaseHelper.Save_SelectedBoard();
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

    public void Action_Left()
    {
        // With three boards, Left from 0 wraps to 2, and Right from 2 wraps to 0.
        if(CommonData.selectedBoard > 0)
        {
            CommonData.selectedBoard--;
        }
        else
        {
            CommonData.selectedBoard = howerboards.Length - 1;
        }
        RenderComponent();
    }

    public void Action_Right()
    {
        if(CommonData.selectedBoard < howerboards.Length - 1)
        {
            CommonData.selectedBoard += 1;
        }
        else
        {
            CommonData.selectedBoard = 0;
        }
        RenderComponent();
    }

    public void Action_Buy()
    {
        // prize is whatever RenderPrize last set, and Init_SelectBoard sets it to 0 on entry.
        if(CommonData.score >= Data_SelectBoard.prize)
        {
            CommonData.score -= Data_SelectBoard.prize;
            DataBaseHelper.Save_Score();

            CommonData.accessedBoardsCount++;
            DataBaseHelper.Save_AccessBoardCount();

            RenderComponent();
        }
    }

    public void Action_GetMoney()
    {
        // GetMoney is registered as the video callback before the video is requested.
        AdsController.Instance().onVideoFinished = GetMoney;
        AdsController.Instance().TryToShowVideoBanner();
    }

    void GetMoney()
    {
        CommonData.score += 1000;
        DataBaseHelper.Save_Score();

        RenderComponent();
    }    

    private void RenderComponent()
    {
        RenderBoards();
        RenderButtons();
        RenderPrize();
		RenderScore();
    }

    private void RenderBoards()
    {
        foreach (GameObject o in howerboards)
        {
            o.SetActive(false);
        }

        howerboards[CommonData.selectedBoard].SetActive(true);
    }

    private void RenderButtons()
    {
        // The count is reloaded from storage rather than read from the static, so it reflects the
        // value last saved.
        CommonData.accessedBoardsCount = DataBaseHelper.Load_AccessBoardCount();

        // Boards with an index below the count are owned, so a count of 2 makes boards 0 and 1
        // playable.
        if (CommonData.selectedBoard < CommonData.accessedBoardsCount)
        {
            buttonBuy.SetActive(false);
            buttonPlay.SetActive(true);
        }
        else
        {
            buttonBuy.SetActive(true);
            buttonPlay.SetActive(false);
        }
    }

    private void RenderPrize()
    {
        // This depends on RenderButtons having run just before in RenderComponent. Only boards 1
        // and 2 have prices, and other indexes leave the prize and its text unchanged.
        if (buttonBuy.activeSelf)
        {
            switch (CommonData.selectedBoard)
            {
                case 1:
                    Data_SelectBoard.prize = 10000;
                    textPrize.text = "$ " + Data_SelectBoard.prize;
                    break;

                case 2:
                    Data_SelectBoard.prize = 25000;
                    textPrize.text = "$ " + Data_SelectBoard.prize;
                    break;
            }
        }
    }

    private void RenderScore()
    {
        textScore.text = CommonData.score + string.Empty;
    }
}
