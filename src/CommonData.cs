/*
 * Static fields hold the player's progress across scene loads: current level, unlocked level and
 * board counts, chosen board, tutorial flag and score.
 */
using UnityEngine;

public class CommonData : MonoBehaviour
{
	public static ushort levelNumber = 1;
	public static int accessedLevelsCount = 1;
	public static int accessedBoardsCount = 1;
	public static int selectedBoard = 1;
    public static int isTutorialShowed;
    public static int score;
}
