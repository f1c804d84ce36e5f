/*
 * Level-complete panel laid out like the other "WELL DONE" screens; "NEXT LEVEL" loads "Zombie3"
 * and "QUIT" exits the application.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityScript.Lang;
[Serializable]
public class nextlevel1 : MonoBehaviour
{
    public Font pauseMenuFont;
    public virtual void Update()
    {
    }
    public virtual void OnGUI()
    {
        GUI.skin.box.font = pauseMenuFont;
        GUI.skin.button.font = pauseMenuFont;
        GUI.Box(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 120, 250f, 250f), "WELL DONE");
        if (GUI.Button(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 60, 250f, 70f), "NEXT LEVEL"))
        {
            Application.LoadLevel("Zombie3");
        }
        // Buttons start at height/2 − 60 and height/2 + 60, so the 70-pixel-tall first button ends
        // 50 pixels above this one.
        if (GUI.Button(new Rect(Screen.width / 2 - 250, Screen.height / 2 + 60, 250f, 70f), "QUIT"))
        {
            Application.Quit();
        }
    }
    public virtual void Main()
    {
    }
}
