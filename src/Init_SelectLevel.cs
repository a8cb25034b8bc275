/*
 * Enables level buttons on load: with N accessed levels, indexes 0 to N-2 become interactable, so
 * N = 3 enables two buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class Init_SelectLevel : MonoBehaviour
{
    public Button[] buttonsLevels;

    void Awake()
    {
        OpenLevels();
    }

    private void OpenLevels()
    {
        if (CommonData.accessedLevelsCount == 1)
        {
            return;
        }

        for (int i = 0; i < CommonData.accessedLevelsCount - 1; i++)
        {
            buttonsLevels[i].interactable = true;
        }
    }
}
