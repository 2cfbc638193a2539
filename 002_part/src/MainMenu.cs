/*
 * Runs a Unity immediate-mode GUI start menu as a chain of screen flags. The title screen
 * (gamestart) leads to a mode picker (showModeWindow), then a hunt screen (showhuntWindow), then a
 * loading overlay (loadingbool) while the game scene loads asynchronously. Each button handler
 * clears the current flag and sets the next one. The audio toggle is drawn over whichever screen
 * is showing, and the chosen mode is saved to PlayerPrefs under "mode".
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {
	
	public int Points;
	public GUIStyle style;
	public GUIStyle deadstyle;
	public GUIStyle boxstyle;
	public GUIStyle box1style;
	public GUIStyle gohuntStyle;
	public GUIStyle buttonStyle;
	public GUIStyle moreappStyle;
	public GUIStyle noaddsstyle;
	public GUIStyle restoreStyle;
	public GUIStyle rateStyle;
	public GUIStyle scoreStyle;
	public GUIStyle audioOnStyle;
	public GUIStyle audioOffStyle;
	public bool OnOFFButton;
	public GUIStyle huntStyle;
	public GUIStyle freemodetextstyle;
	public GUIStyle timetrialtextstyle;
	public GUIStyle loadingStyle;
	public GUIStyle pauseStyle;
	public GUIStyle pauseWindowStyle;
	
	public bool loadingbool;
	public bool showhuntWindow;
	public bool gameOver;
	public bool anotherWindow;
	public int totalDead;
	public bool gamestart;
	public bool pauseWindow;
	public bool wholeGUI;
	public GUITexture shoot;
	public GUITexture zoom;
	public FPSInputController Player;
	public bool forScore;
	public int deathCount;
	
	public bool showModeWindow;
	
	public GUIStyle loadingstyle1;
	public GUIStyle loadingstyle2;
	public GUIStyle loadingstyle3;
	public GUIStyle loadingstyle4;
	public GUIStyle loadingstyle5;
	
	public int tips;
	public int addremove;
	public bool heading;

	public AudioClip buttonclick;
	public AudioClip bgSound;

	/// <summary>
	/// Resets every flag so the menu opens on the title screen whatever the inspector held. The
	/// button font scales with screen height through integer division, so a 1080-pixel screen gives
	/// 72.
	/// </summary>
	void Start () {
		OnOFFButton = true;
		// PlayerPrefs.GetInt returns 0 when the "Freeremoves" key has never been saved.
		addremove = PlayerPrefs.GetInt("Freeremoves");
		pauseWindow=false;
		showhuntWindow=false;
		showModeWindow = false;
		loadingbool=false;
		gamestart=true;
		forScore=false;
		wholeGUI = true;
		buttonStyle.fontSize = Screen.height/15;
		// The integer overload excludes its upper bound, so tips is 0 to 4 and picks one of the
		// five loading labels.
		tips = Random.Range(0,5);

		GetComponent<AudioSource>().clip = bgSound;
		GetComponent<AudioSource>().Play();

	}

	/// <summary>
	/// While pauseWindow is set, time is forced to 0 on every frame, and only LoadingWindow puts it
	/// back to 1.
	/// </summary>
	void Update(){
		if(pauseWindow)
		{
			Time.timeScale =0;
		}
		// Re-reads the global listener pause each frame, so the audio icon follows pauses made
		// outside this menu.
		if (AudioListener.pause == false)
		{
			OnOFFButton = true;		
		}
		else
		{
			OnOFFButton = false;
		}
	}
	void OnGUI () {
		if(wholeGUI)
		{
			if(gamestart)
			{
				GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty,box1style);
			
				// The button is centred-ish at x = width/2 - 0.1 width. On a 1920-wide screen that
				// gives 960 - 192 = 768, with a width of 422.4.
				if(GUI.Button
				   (new Rect((Screen.width/2)-(Screen.width*0.1f), Screen.height/2f-10, Screen.width*0.22f, Screen.height*0.16f),string.Empty, gohuntStyle))
				{
					showModeWindow=true;
					gamestart = false;
					GetComponent<AudioSource>().PlayOneShot(buttonclick);
				}
				if(GUI.Button
				   (new Rect((Screen.width/2.88f)-(Screen.width*0.1f)/2, Screen.height/1.2f, Screen.width*0.16f, Screen.height*0.12f),string.Empty, rateStyle))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclick);
				}
				if(GUI.Button
				   (new Rect((Screen.width/9f)-(Screen.width*0.1f)/2, Screen.height/1.2f, Screen.width*0.16f, Screen.height*0.12f),string.Empty, scoreStyle))
				{
					GetComponent<AudioSource>().PlayOneShot(buttonclick);
					Social.ShowLeaderboardUI();		
				}

			}
			// Only one of the two audio buttons is drawn, chosen by OnOFFButton. Each one calls
			// AudioOnOFF, which flips the global pause.
			if(OnOFFButton)
			{
				if(GUI.Button(new Rect(0,0,Screen.width*0.1f, Screen.height*0.12f),string.Empty,audioOnStyle))
				{
					AudioOnOFF();
					OnOFFButton =false;
				}			
			}
			else
			{
				if(GUI.Button(new Rect(0,0,Screen.width*0.1f, Screen.height*0.12f),string.Empty,audioOffStyle))
				{
					AudioOnOFF();
					OnOFFButton = true;
				}
			}


			
			
			if(showhuntWindow)
			{
				GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty,boxstyle);
				// heading is set only by the Free Mode button and otherwise keeps its value. It
				// chooses which title label the hunt screen shows.
				if(heading)
				{
					GUI.Label(new Rect((Screen.width/2)-(Screen.width*0.8f)/2, 0, Screen.width*0.8f, Screen.height*0.25f),string.Empty,freemodetextstyle);
				}
				else
				{
					GUI.Label(new Rect((Screen.width/2)-(Screen.width*0.8f)/2, 0, Screen.width*0.8f, Screen.height*0.25f),string.Empty,timetrialtextstyle);
				}

				if(GUI.Button(new Rect((Screen.width/2.25f)-(Screen.width*0.1f)/2, Screen.height/1.25f, Screen.width*0.27f, Screen.height*0.18f),string.Empty,huntStyle))		
				{
					showhuntWindow =false;
					loadingbool = true;
					GetComponent<AudioSource>().PlayOneShot(buttonclick);
					GetComponent<AudioSource>().Stop();
					// The load runs asynchronously, so this menu keeps drawing, and the loading
					// overlay below stays visible until the new scene replaces it.
					Application.LoadLevelAsync("Mobile Demo Scene");
				}
				
			}
			if(showModeWindow)
			{
				GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty,box1style);
				if(GUI.Button(new Rect((Screen.width/3.2f)-(Screen.width*0.35f)/2, Screen.height/2f, Screen.width*0.35f, Screen.height*0.17f),"Free Mode",buttonStyle))		
				{
					showhuntWindow=true;
					showModeWindow = false;
					heading = true;
					GetComponent<AudioSource>().PlayOneShot(buttonclick);
					// Free Mode stores 0 and Time Trial stores 1, for the loaded scene to read.
					PlayerPrefs.SetInt("mode",0);
				}
				if(GUI.Button(new Rect((Screen.width/1.4f)-(Screen.width*0.35f)/2, Screen.height/2f, Screen.width*0.35f, Screen.height*0.17f),"Time Trial",buttonStyle))		
			    {
					showhuntWindow=true;
					showModeWindow = false;
					GetComponent<AudioSource>().PlayOneShot(buttonclick);
					PlayerPrefs.SetInt("mode",1);
				}
		
			}
			if(loadingbool)
			{
				GUI.Box(new Rect(0,0,Screen.width,Screen.height),string.Empty,loadingStyle);
				if(tips==0)
				{
					GUI.Label(new Rect((Screen.width/2)-(Screen.width*0.8f)/2, Screen.height/2, Screen.width*0.8f, Screen.height*0.25f),string.Empty,loadingstyle1);
				}
				if(tips==1)
				{
					GUI.Label(new Rect((Screen.width/2)-(Screen.width*0.8f)/2, Screen.height/2, Screen.width*0.8f, Screen.height*0.25f),string.Empty,loadingstyle2);
				}
				if(tips==2)
				{
					GUI.Label(new Rect((Screen.width/2)-(Screen.width*0.8f)/2, Screen.height/2, Screen.width*0.8f, Screen.height*0.25f),string.Empty,loadingstyle3);
				}
				if(tips==3)
				{
					GUI.Label(new Rect((Screen.width/2)-(Screen.width*0.8f)/2, Screen.height/2, Screen.width*0.8f, Screen.height*0.25f),string.Empty,loadingstyle4);
				}
				if(tips==4)
				{
					GUI.Label(new Rect((Screen.width/2)-(Screen.width*0.8f)/2, Screen.height/2, Screen.width*0.8f, Screen.height*0.25f),string.Empty,loadingstyle5);
				}
				// This runs on every OnGUI pass while loading, so a new coroutine starts on each
				// pass.
				StartCoroutine(LoadingWindow());
			}
		}
		
	}
	void AudioOnOFF()
	{
		if(AudioListener.pause == false)
		{
			AudioListener.pause = true;
			OnOFFButton = false;
		}
		else
		{
			AudioListener.pause = false;
			OnOFFButton = true;
		}
	}
	/// <summary>
	/// Waits one second of scaled time, then restores normal time speed, undoing the freeze that
	/// Update applies while pauseWindow is set.
	/// </summary>
	IEnumerator LoadingWindow()
	{
		yield return new WaitForSeconds (1.0f);
		Time.timeScale=1;
	}
}
