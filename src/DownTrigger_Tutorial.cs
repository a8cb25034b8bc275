/*
 * Each frame, shows the driving buttons while the down trigger reports ground contact and the
 * trick buttons while it does not, and drives the tutorial's pauses. The first time the trick
 * buttons are up, the first canvas is closed and the character passes x 19.6, time is frozen and
 * the second canvas opens. After that, any frame with ground contact shows the finish canvas and
 * freezes time again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DownTrigger_Tutorial : DownTriggerScript
{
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

    /// <summary>
    /// Set once the second canvas has opened and never cleared here, so that canvas opens only once
    /// per scene load, and the finish check waits until it has opened.
    /// </summary>
    bool isTutorialOpen;

    void Update()
    {
        _RenderButtons();
    }

    void _RenderButtons()
    {
        // The forward flip button's state comes from the previous frame's rendering below, so this
        // effectively asks whether the character was airborne last frame.
        if (buttonForwardFlip.activeSelf && !canvasTutorial_1.activeSelf && !isTutorialOpen)
        {
            if (character.transform.position.x > 19.6)
            {
                Time.timeScale = 0f;
                isTutorialOpen = true;
                canvasTutorial_2.SetActive(true);
            }
        }

        // Runs on every frame in which both hold, so time stays frozen for as long as the finish
        // canvas is up.
        if (IsOnTriggerStay && isTutorialOpen)
        {
            canvasTutorialFinish.SetActive(true);
            Time.timeScale = 0f;
        }

        // On the ground, gas, brake and steering are shown and the four trick buttons are hidden;
        // in the air it is the reverse.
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
