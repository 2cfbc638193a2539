using UnityEngine;

public class showinterstitial : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Start runs once, so each scene holding this shows one advert.
		ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
