/*
 * Moves saved progress between static CommonData fields and PlayerPrefs through PlayerPrefsHelper:
 * the tutorial flag, unlocked level and board counts, selected board and score. Each Load reads
 * its key into the field and returns it. If the read throws, usually because the key was never
 * stored, Load sets a default and saves it at once, so later loads find the key. Each Save stores
 * the field and assigns back the value the helper returns.
 */
using System;
using UnityEngine;

public class DataBaseHelper : MonoBehaviour {

	public static int Load_IsTutorialShowed()
	{
		try{
			// The type passed only has to be int so that the stored integer is read; the field
			// whose type is used here is also an int.
			CommonData.isTutorialShowed = Convert.ToInt32(PlayerPrefsHelper.Load("Is Tutorial Showed", CommonData.accessedLevelsCount.GetType()));
		}catch(Exception){
			// On a first run the key is missing and Load throws PlayerPrefsException, so this
			// writes 0 and creates the key.
			CommonData.isTutorialShowed = 0;
			Save_IsTutorialShowed();
		}
		return CommonData.isTutorialShowed;
	}

	public static int Load_AccessLevelCount()
	{
		try{
			CommonData.accessedLevelsCount = Convert.ToInt32(PlayerPrefsHelper.Load("Access Level Count", CommonData.accessedLevelsCount.GetType()));
		}catch(Exception){
			// Defaults are 1 for the level and board counts, so one of each is open, and 0 for the
			// tutorial flag, selected board and score.
			CommonData.accessedLevelsCount = 1;
			Save_AccessLevelCount();
		}
		return CommonData.accessedLevelsCount;
	}

	public static int Load_AccessBoardCount()
	{
		try{
			CommonData.accessedBoardsCount = Convert.ToInt32(PlayerPrefsHelper.Load("Access Board Count", CommonData.accessedBoardsCount.GetType()));
		}catch(Exception){
			CommonData.accessedBoardsCount = 1;
			Save_AccessBoardCount();
		}
		return CommonData.accessedBoardsCount;
	}

	public static int Load_SelectedBoard()
	{
		try{
			CommonData.selectedBoard = Convert.ToInt32(PlayerPrefsHelper.Load("Selected Board", CommonData.selectedBoard.GetType()));
		}catch(Exception){
			CommonData.selectedBoard = 0;
			Save_SelectedBoard();
		}
		return CommonData.selectedBoard;
	}

	public static int Load_Score()
	{
		try{
			CommonData.score = Convert.ToInt32(PlayerPrefsHelper.Load("Score", CommonData.score.GetType()));
		}catch(Exception){
			CommonData.score = 0;
			Save_Score();
		}
		return CommonData.score;
	}

	public static void Save_Score()
	{
		// Save returns the int it was given, boxed, so Convert.ToInt32 gives back the same number
		// and the field keeps its value.
		CommonData.score = Convert.ToInt32(PlayerPrefsHelper.Save("Score", CommonData.score));
	}

	public static void Save_IsTutorialShowed()
	{
		CommonData.isTutorialShowed = Convert.ToInt32(PlayerPrefsHelper.Save("Is Tutorial Showed", CommonData.isTutorialShowed));
	}

	public static void Save_SelectedBoard()
	{
		CommonData.selectedBoard = Convert.ToInt32(PlayerPrefsHelper.Save("Selected Board", CommonData.selectedBoard));
	}

	public static void Save_AccessLevelCount()
	{
		CommonData.accessedLevelsCount = Convert.ToInt32(PlayerPrefsHelper.Save("Access Level Count", CommonData.accessedLevelsCount));
	}

	public static void Save_AccessBoardCount()
	{
		CommonData.accessedBoardsCount = Convert.ToInt32(PlayerPrefsHelper.Save("Access Board Count", CommonData.accessedBoardsCount));
	}

}
