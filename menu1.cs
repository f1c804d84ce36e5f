/*
 * Draws the main menu in the assigned font; "NEW GAME" loads the "Zombie1" scene, and "QUIT" exits
 * the application.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityScript.Lang;
[Serializable]
public class menu1 : MonoBehaviour
{
    public Font pauseMenuFont;
    public virtual void Update()
    {
    }
    public virtual void OnGUI()
    {
        // The font is set on the shared active skin, so other OnGUI code using that skin also
        // draws with it.
        GUI.skin.box.font = pauseMenuFont;
        GUI.skin.button.font = pauseMenuFont;
        GUI.Box(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 120, 250f, 250f), "MAIN MENU");
        if (GUI.Button(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 60, 250f, 70f), "NEW GAME"))
        {
            Application.LoadLevel("Zombie1");
        }
        if (GUI.Button(new Rect(Screen.width / 2 - 250, Screen.height / 2 + 60, 250f, 70f), "QUIT"))
        {
            Application.Quit();
        }
    }
    public virtual void Main()
    {
    }
}
