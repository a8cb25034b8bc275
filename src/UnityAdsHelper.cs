/*
 * Initializes Unity Ads with the game id and the test flag of a new UnityAdsSettings.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsHelper : MonoBehaviour
{
    public static void Initialize()
    {
        UnityAdsSettings settings = ScriptableObject.CreateInstance<UnityAdsSettings>();
        Advertisement.Initialize(settings.androidGameId, settings.enableTestMode);
    }
}
