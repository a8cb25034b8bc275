/*
 * Holds the price of the board shown in the board shop, which Action_Buy subtracts from the score.
 */
using UnityEngine;

public class Data_SelectBoard : MonoBehaviour
{
    public static int prize = 0;
}
