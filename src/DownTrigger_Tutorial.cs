using UnityEngine;
using UnityEngine.SceneManagement;

public class DownTrigger_Tutorial : MonoBehaviour
{
    public static bool IsOnTriggerStay { get; set; }

    public GameObject ragd;
    public GameObject character;
    public GameObject canvasTutorial_1;
    public GameObject canvasTutorial_2;
    public GameObject canvasTutorialFinish;
    public GameObject centerTrigger;

    public GameObject buttonGas;
    public GameObject buttonBrake;
    public GameObject buttonLeft;
    public GameObject buttonRight;
    public GameObject buttonForwardFlip;
    public GameObject buttonBackFlip;
    public GameObject buttonLeftRotation;
    public GameObject buttonRightRotation;

    float time_Score;

    bool isTutorialOpen;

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

        if (time_Score == 0)
        {
            time_Score = Time.time;
        }

        if (Time.time - time_Score >= 0.5)
        {
            IsOnTriggerStay = false;
        }
    }

    void Update()
    {
        _RenderButtons();
    }

    void _RenderButtons()
    {
        if (buttonForwardFlip.activeSelf && !canvasTutorial_1.activeSelf && !isTutorialOpen)
        {
            if (character.transform.position.x > 19.6)
            {
                Time.timeScale = 0f;
                isTutorialOpen = true;
                canvasTutorial_2.SetActive(true);
            }
        }

        if (IsOnTriggerStay && isTutorialOpen)
        {
            canvasTutorialFinish.SetActive(true);
            Time.timeScale = 0f;
        }

        buttonGas.SetActive(IsOnTriggerStay);
        buttonBrake.SetActive(IsOnTriggerStay);
        buttonLeft.SetActive(IsOnTriggerStay);
        buttonRight.SetActive(IsOnTriggerStay);
        buttonForwardFlip.SetActive(!IsOnTriggerStay);
        buttonBackFlip.SetActive(!IsOnTriggerStay);
        buttonLeftRotation.SetActive(!IsOnTriggerStay);
        buttonRightRotation.SetActive(!IsOnTriggerStay);
    }
}
