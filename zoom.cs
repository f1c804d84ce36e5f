/*
 * While the right mouse button is held, centers the scope camera's viewport and a larger scope
 * texture on screen and enables that camera; otherwise the camera is disabled.
 */
using System;
using UnityEngine;

[Serializable]
public class zoom : MonoBehaviour
{
    public Texture texScope;
    public Camera scopeCam;
    public Rect rCamera = new Rect(0, 0, 196, 196);
    public Rect rScope = new Rect(0, 0, 308, 308);
    public bool enableAim = false;
    public virtual void OnGUI()
    {
        if (enableAim)
        {
            // On a 1024-pixel-wide screen the 196-pixel camera rect gets x = (1024 - 196) / 2 =
            // 414.
            rCamera.x = (Screen.width - rCamera.width) / 2;
            rCamera.y = (Screen.height - rCamera.height) / 2;
            rScope.x = (Screen.width - rScope.width) / 2;
            rScope.y = (Screen.height - rScope.height) / 2;
            scopeCam.pixelRect = rCamera;
            scopeCam.enabled = true;
            GUI.DrawTexture(rScope, texScope, ScaleMode.ScaleToFit, true, 0);
        }
        else
        {
            scopeCam.enabled = false;
        }
    }

    public virtual void Update()
    {
        enableAim = Input.GetMouseButton(1);
    }

    public virtual void Main()
    {
    }
}
