/*
 * Shows a closing panel in the assigned font; "NEW GAME" reloads the "Zombie1" scene and "QUIT"
 * exits the application.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;
using UnityScript.Lang;
[Serializable]
public class congrat : MonoBehaviour
{
    public Font pauseMenuFont;
    public virtual void Update()
    {
    }
    public virtual void OnGUI()
    {
        GUI.skin.box.font = pauseMenuFont;
        GUI.skin.button.font = pauseMenuFont;
        // Screen.width / 2 is integer division, so on 1920x1080 the box spans x 710–960, ending at
        // the horizontal center.
        GUI.Box(new Rect(Screen.width / 2 - 250, Screen.height / 2 - 120, 250f, 250f), "YOU ARE SURViVER");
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
