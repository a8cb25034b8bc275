/*
 * When the board shop opens, it loads the saved board choice, shows that board's model and the
 * score, and clears the price.
 */
using UnityEngine;
using UnityEngine.UI;

public class Init_SelectBoard : MonoBehaviour
{
    public GameObject[] howerboards;
    public Text textScore;

    void Start()
    {
        CommonData.selectedBoard = DataBaseHelper.Load_SelectedBoard();
		howerboards[CommonData.selectedBoard].SetActive(true);
        textScore.text = CommonData.score + string.Empty;

        Data_SelectBoard.prize = 0;
    }
}
