/*
 * Loads saved progress into the CommonData statics when the start scene wakes, so later scenes
 * read those values. It also logs each value once.
 */
using UnityEngine;

public class Init_Start : MonoBehaviour
{
	void Awake()
    {
        Init();
    }

    void Init()
    {
        CommonData.isTutorialShowed = DataBaseHelper.Load_IsTutorialShowed();
        CommonData.accessedLevelsCount = DataBaseHelper.Load_AccessLevelCount();
        CommonData.accessedBoardsCount = DataBaseHelper.Load_AccessBoardCount();
        CommonData.selectedBoard = DataBaseHelper.Load_SelectedBoard();
        CommonData.score = DataBaseHelper.Load_Score();
        
        // These logs only report the values; nothing here changes them after loading.
        Debug.Log("accessedLevelsCount: " + CommonData.accessedLevelsCount);
        Debug.Log("accessedBoardsCount: " + CommonData.accessedBoardsCount);
        Debug.Log("selectedBoard: " + CommonData.selectedBoard);
        Debug.Log("score: " + CommonData.score);
        Debug.Log("tutorial: " + CommonData.isTutorialShowed);
    }
}
