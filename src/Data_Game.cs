/*
 * Static score, needed score, time limit and animator, shared by the game's scripts.
 */
using UnityEngine;

public class Data_Game : MonoBehaviour
{
    public static int Score;
    public static int ScoreNeed;
    public static int TimeNeed;
    public static Animator Anim;
}
