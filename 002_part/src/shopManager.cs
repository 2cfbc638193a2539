/*
 * Shows the saved coin total in the shop, and opens the coin shop panel when a weapon is picked
 * with too few coins.
 */
using UnityEngine;
using UnityEngine.UI;

public class shopManager : MonoBehaviour {
	public GameObject coinshop;
	public Text cointextshow;
	// Use this for initialization
	void Start () {
	
		Debug.Log ("Coins " + PlayerPrefs.GetInt("LoadSaveCoins"));
	}
	
	/// <summary>
	/// Each weapon handler reads the saved coin total. Below 10000, for example 9999, it activates
	/// the coin shop panel.
	/// </summary>
	public void weapon1 () {
		if(PlayerPrefs.GetInt("LoadSaveCoins")>=10000){
			  
		}else{
			coinshop.SetActive(true);
			Debug.Log("afhjasfdkjahsdfjkadsfhasjdfhasjk");
		}
	}
	
	public void weapon2 () {
		if(PlayerPrefs.GetInt("LoadSaveCoins")>=10000){
			
		}else{
			coinshop.SetActive(true);
			Debug.Log("afhjasfdkjahsdfjkadsfhasjdfhasjk");
		}
	}
	
	public void weapon3 () {
		if(PlayerPrefs.GetInt("LoadSaveCoins")>=10000){
			
		}else{
			coinshop.SetActive(true);
			Debug.Log("afhjasfdkjahsdfjkadsfhasjdfhasjk");
		}
	}
	
	public void weapon4 () {
		if(PlayerPrefs.GetInt("LoadSaveCoins")>=10000){
			
		}else{
			coinshop.SetActive(true);
			Debug.Log("afhjasfdkjahsdfjkadsfhasjdfhasjk");
		}
	}
	void Update () {
		// Rereads the saved coin total every frame, so the label follows changes saved elsewhere.
		cointextshow.text = PlayerPrefs.GetInt("LoadSaveCoins").ToString();
	}
}
