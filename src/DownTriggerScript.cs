/*
 * Keeps the static IsOnTriggerStay, read elsewhere as being on the ground, up to date from trigger
 * messages. It ignores colliders with the rider's own wheel and body names. Stay and enter set the
 * flag, and exit clears it only from 0.5 s after the first exit this component saw.
 */
using UnityEngine;

public class DownTriggerScript : MonoBehaviour
{
    public static bool IsOnTriggerStay { get; set; }

    float time_Score;

    void OnTriggerStay(Collider other)
    {
        if (other.name == "Wheel_FL"
            || other.name == "Wheel_FR"
            || other.name == "Wheel_RL"
            || other.name == "Wheel_RR"
            || other.name == "ChelCollider"
            || other.name == "FrontCollider"
            || other.name == "BackCollider"
            )
        {
            return;
        }

        IsOnTriggerStay = true;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.name == "Wheel_FL"
            || other.name == "Wheel_FR"
            || other.name == "Wheel_RL"
            || other.name == "Wheel_RR"
            || other.name == "ChelCollider"
            || other.name == "FrontCollider"
            || other.name == "BackCollider"
            )
        {
            return;
        }

        IsOnTriggerStay = true;
    }
    
    void OnTriggerExit(Collider other)
    {
        if (other.name == "Wheel_FL"
            || other.name == "Wheel_FR"
            || other.name == "Wheel_RL"
            || other.name == "Wheel_RR"
            || other.name == "ChelCollider"
            || other.name == "FrontCollider"
            || other.name == "BackCollider"
            )
        {
            return;
        }

        // time_Score is set once and never reset. Example: a first exit at 10 s records 10 and
        // leaves the flag set; an exit at 10.6 s clears it, and so does every later one.
        if (time_Score == 0)
        {
            time_Score = Time.time;
        }

        if (Time.time - time_Score >= 0.5)
        {
            IsOnTriggerStay = false;
        }
    }
}
