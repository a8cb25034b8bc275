/*
 * Switches the character to its ragdoll when the head trigger touches any collider except the
 * listed objects, which are ignored.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class HeadTrigger : MonoBehaviour
{
    public GameObject gameObject_Character;
    public GameObject gameObject_CharacterRagdoll;
    
    void OnTriggerEnter(Collider other)
    {
        // Matching is by exact GameObject name, so renaming one of these objects would make it
        // knock the character down.
        if (other.name == "Road Block"
            || other.name == "RotatingTrigger"
            || other.name == "ChelCollider"
            || other.name == "Line001"
            || other.name == "Line002"
            || other.name == "FrontCollider"
            || other.name == "BackCollider"
            || other.name == "mixamorig:Head"
            )
        {
            return;
        }

        gameObject_Character.SetActive(false);
        gameObject_CharacterRagdoll.SetActive(true);
    }
}
