/*
 * Draws a full-screen main menu with a Play button; pressing it hides the menu and sets the
 * loading flag on Load. While that flag is true, OnGUI covers the screen and starts waitto, which
 * waits five seconds and then loads the Demo scene.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class  mainmenu: MonoBehaviour {
    public bool guimain;
    public LoadingEffect Load;
    public GUIStyle boxStyle;
    public GUIStyle buttonStyle;
    public virtual void Start(){
        guimain=true;
    }   
    public virtual void Update () {
    }
    public virtual void OnGUI(){
        if (guimain == true) {
            GUI.Box (new Rect (0, 0, Screen.width, Screen.height),"",boxStyle);
            if (GUI.Button (new Rect (Screen.width / 2 - 200, Screen.height / 2 - 50, 400, 100), "Play",buttonStyle)) {
                guimain = false;
                Load.loading=true;
               
            }
        }
        if (Load.loading==true) {
           GUI.Box (new Rect (0, 0, Screen.width, Screen.height),"",boxStyle);
           StartCoroutine(waitto());
        }
    }
    public virtual IEnumerator waitto(){
            yield return new WaitForSeconds (5);
            Application.LoadLevel ("Demo");
    }
}
