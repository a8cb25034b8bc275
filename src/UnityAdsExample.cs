/*
 * Initializes Unity Ads through UnityAdsHelper when this component's Start runs.
 */
using UnityEngine;

public class UnityAdsExample : MonoBehaviour {

	void Start () {
		UnityAdsHelper.Initialize();
	}
}
