/*
 * Drives the menu, pause and score display of a hunting game with immediate-mode GUI flags. Start
 * freezes time and disables player input, shooting, zoom, joystick and radar. OnGUI then steps
 * through screens in order: gamestart, then showModeWindow, then showhuntWindow, then loadingbool.
 * LoadingWindow ends that sequence by re-enabling those components and restoring time. Points rise
 * through BodyHit and HeadHit, and deathCount is only displayed here.
 */
using UnityEngine;
using System.Collections;

public class score : MonoBehaviour {
	
	/// <summary>
	/// Accumulated by BodyHit (+5) and HeadHit (+10); two body hits and one head hit give 20.
	/// </summary>
	public int Points ;
	public GUIStyle style,deadstyle,boxstyle,box1style,gohuntStyle,buttonStyle,huntStyle,freemodetextstyle,timetrialtextstyle,loadingStyle;
	public GUIStyle pauseStyle,pauseWindowStyle;
	/// <summary>
	/// Each flag gates one screen drawn in OnGUI; the button handlers there switch them.
	/// </summary>
	public bool loadingbool,showhuntWindow,gameOver,anotherWindow;
	public int totalDead;
	public bool gamestart,pauseWindow,wholeGUI;

	public GUITexture shoot,zoom;
	public FPSInputController Player;

	/// <summary>
	/// When true, OnGUI draws the Score and Kills labels.
	/// </summary>
	public bool forScore ;

	public int deathCount;

	public bool showModeWindow;

	public GUIStyle loadingstyle1,loadingstyle2,loadingstyle3,loadingstyle4;

	/// <summary>
	/// Selects which of the four loading styles shows a tip on the loading screen.
	/// </summary>
	public int tips;
	
	void Start(){
		pauseWindow = false;
		showhuntWindow = false;
		showModeWindow = false;
		loadingbool = false;
		gamestart = true;
		// A time scale of 0 freezes the scene behind the start menu until LoadingWindow or Resume
		// sets it back to 1.
		Time.timeScale = 0f;
		GameObject.Find ("AS_ActionCamera").GetComponent<AS_ActionCamera>().enabled = true;
		GameObject.Find ("Shoot").GetComponent<GUITexture>().enabled = false;
		GameObject.Find ("Zoom").GetComponent<GUITexture>().enabled = false;
		GameObject.Find ("Player").GetComponent<FPSInputController>().enabled = false;
		GameObject.Find ("Player").GetComponent<FirstPersonControl>().enabled = false;
		GameObject.Find ("toucharearyt").GetComponent<JoyStick>().enabled = false;
		GameObject.Find ("Radar").GetComponent<radarnew>().enabled = false;
		GameObject.Find ("Player").GetComponent<RadarSystem>().enabled = false;
		GameObject.Find ("TimeTrial").GetComponent<TimeTrial>().enabled = false;
		forScore = false ;
		wholeGUI = true;
		// Scales button text with the screen; a 1080-pixel-high screen gives size 72.
		buttonStyle.fontSize = Screen.height / 15;
		// The integer overload excludes the upper bound, so tips is 0 to 3, one per loading style.
		tips = Random.Range (0, 4);
	}

	
	
	void Update () {
		// Re-applies the freeze every frame while paused and hides the score labels.
		if(pauseWindow){
			Time.timeScale = 0;
			forScore = false;
		}
		else{
		}
	
	}
	
	public void BodyHit(){
		Points = Points + 5;
	}
	
	public void HeadHit(){
		Points = Points + 10;
	}
	
	void OnGUI(){

		if(wholeGUI){
			// The pause button is drawn whenever wholeGUI is set, including over the menu screens.
			if(GUI.Button(new Rect(Screen.width / 1.4f - 50,0,100,100),"",pauseStyle)){
				pauseWindow = true;
			}

			if(pauseWindow){
				GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty,pauseWindowStyle);

				// Resume unfreezes time and brings back the score labels.
				if(GUI.Button(new Rect(Screen.width / 2 - (Screen.width *.25f/2),Screen.height / 1.4f,Screen.width * 0.35f,Screen.height*.17f),"Resume",buttonStyle)){
					Time.timeScale = 1f;
					pauseWindow = false;
					forScore = true;
				}
				if(GUI.Button(new Rect(Screen.width / 2 - (Screen.width *.25f/2),Screen.height / 2.4f,Screen.width * 0.35f,Screen.height*.17f),"Quit",buttonStyle)){
					Application.LoadLevel("Demo");
				}
			}

			if(gamestart){
				GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty,box1style);
				// Only this button changes state; the return values of the three buttons below are
				// ignored.
				if(GUI.Button(new Rect(Screen.width / 1.25f - (Screen.width *.1f/2),Screen.height / 1.2f,Screen.width * 0.25f,Screen.height*.17f),string.Empty,gohuntStyle)){
					showModeWindow = true;
					gamestart = false;
				}
				GUI.Button(new Rect(Screen.width / 1.9f - (Screen.width *.1f/2),Screen.height / 1.2f,Screen.width * 0.25f,Screen.height*.17f),"NoADS",buttonStyle);
				GUI.Button(new Rect(Screen.width / 3.15f - (Screen.width *.1f/2),Screen.height / 1.2f,Screen.width * 0.18f,Screen.height*.17f),"Rate",buttonStyle);
				GUI.Button(new Rect(Screen.width / 18.6f - (Screen.width *.1f/2),Screen.height / 1.2f,Screen.width * 0.25f,Screen.height*.17f),"Score",buttonStyle);
			}

			if(forScore){
				GUI.Label(new Rect (100,100,100,100),"Score : " + Points,style) ;
			}

			if(showhuntWindow){
				GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty,boxstyle);
				// Shows the text for the mode picked in the mode window, which set TimeTrial's
				// enabled state.
				if(!GameObject.Find("TimeTrial").GetComponent<TimeTrial>().enabled){
					GUI.Label(new Rect(Screen.width / 2 - (Screen.width * .8f/2),0,Screen.width * 0.8f, Screen.height * 0.25f),string.Empty,freemodetextstyle);
				}
				else{
					GUI.Label(new Rect(Screen.width / 2 - (Screen.width * .8f/2),0,Screen.width * 0.8f, Screen.height * 0.25f),string.Empty,timetrialtextstyle);
				}
				// Starts the loading screen and shows the score labels.
				if(GUI.Button(new Rect(Screen.width / 2.25f - (Screen.width *.1f/2),Screen.height / 1.25f,Screen.width * 0.27f,Screen.height*.18f),string.Empty,huntStyle)){
					showhuntWindow = false;
					forScore = true;
					loadingbool = true;
				}
			}

			if(showModeWindow){
				GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty,box1style);
				if(GUI.Button(new Rect(Screen.width / 3.2f - (Screen.width *.35f/2),Screen.height / 2,Screen.width * 0.35f,Screen.height*.17f),"Free Mode",buttonStyle)){
					showhuntWindow = true;
					showModeWindow = false;
					// Free Mode keeps the TimeTrial component disabled, while Time Trial enables
					// it.
					GameObject.Find("TimeTrial").GetComponent<TimeTrial>().enabled = false;

				}
				if(GUI.Button(new Rect(Screen.width / 1.4f - (Screen.width *.35f/2),Screen.height / 2,Screen.width * 0.35f,Screen.height*.17f),"Time Trial",buttonStyle)){
					showhuntWindow = true;
					showModeWindow = false;
					GameObject.Find("TimeTrial").GetComponent<TimeTrial>().enabled = true;
				}
			}

			if(forScore){
				GUI.Label(new Rect (100,50,100,100),"Kills : " + deathCount,deadstyle) ;
			}

			if(loadingbool){
				GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty,loadingStyle);

				if(tips == 0){
					GUI.Label(new Rect(Screen.width / 2 - (Screen.width * .8f/2),Screen.height / 2,Screen.width * 0.8f, Screen.height * 0.25f),string.Empty,loadingstyle1);
				}
				if(tips == 1){
					GUI.Label(new Rect(Screen.width / 2 - (Screen.width * .8f/2),Screen.height / 2,Screen.width * 0.8f, Screen.height * 0.25f),string.Empty,loadingstyle2);
				}
				if(tips == 2){
					GUI.Label(new Rect(Screen.width / 2 - (Screen.width * .8f/2),Screen.height / 2,Screen.width * 0.8f, Screen.height * 0.25f),string.Empty,loadingstyle3);
				}
				if(tips == 3){
					GUI.Label(new Rect(Screen.width / 2 - (Screen.width * .8f/2),Screen.height / 2,Screen.width * 0.8f, Screen.height * 0.25f),string.Empty,loadingstyle4);
				}
				// OnGUI runs for every GUI event, so a coroutine is started on each call while
				// loadingbool stays true. The first one to finish clears the flag.
				StartCoroutine( LoadingWindow() );
			}
		}
	}

	IEnumerator LoadingWindow()
	{
		// Time.timeScale can still be 0 here, and a scaled wait would not advance while it is 0,
		// so a realtime wait is used.
		yield return new WaitForSecondsRealtime(1);
		loadingbool = false;

		// Re-enables what Start disabled, except TimeTrial, whose state the mode window already
		// chose.
		GameObject.Find ("AS_ActionCamera").GetComponent<AS_ActionCamera>().enabled = true;
		GameObject.Find ("Shoot").GetComponent<GUITexture>().enabled = true;
		GameObject.Find ("Zoom").GetComponent<GUITexture>().enabled = true;
		GameObject.Find ("Player").GetComponent<FPSInputController>().enabled = true;
		GameObject.Find ("Player").GetComponent<FirstPersonControl>().enabled = true;
		GameObject.Find ("toucharearyt").GetComponent<JoyStick>().enabled = true;
		GameObject.Find ("Radar").GetComponent<radarnew>().enabled = true;
		GameObject.Find ("Player").GetComponent<RadarSystem>().enabled = true;
		Time.timeScale = 1;

    }
}
