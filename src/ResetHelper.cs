using UnityEngine;
using UnityEngine.SceneManagement;

public class ResetHelper : MonoBehaviour
{
	/// <summary>
	/// Statics outlive scene loads, so they are cleared before each round. resetSuccess affects only
	/// the Game case, and unknown scene names do nothing.
	/// </summary>
	public static void ResetStatics(string sceneName, bool resetSuccess){
		// reset static state of the controller for the given scene
		switch (sceneName) {
		case "Game":
			CharacterColliderController.IsRightRotating = false;
			CharacterColliderController.IsLeftRotating = false;
			CharacterColliderController.IsForwardFlip = false;
			CharacterColliderController.IsBackFlip = false;
			if (resetSuccess) {
				UserActions_Game.success = false;
			}
			CharacterColliderController.scoreThreshold = 0.99f;
			break;
		case "Tutorial":
			TutorialController.IsRightRotating = false;
			TutorialController.IsLeftRotating = false;
			TutorialController.IsForwardFlip = false;
			TutorialController.IsBackFlip = false;
			TutorialController.scoreThreshold = 0.99f;
			break;
		default:
			break;
		}
	}
}
