/*
 * Runs a touch-driven shooting game with a scope view, an ammo counter and up to 36 targets,
 * loading later scenes as kills add up. Target slot n is made of planeN, animN and HealthN, and a
 * collider tagged "asd" plus the same suffix feeds that health. Update first turns any health at
 * or below zero into a kill, then reads touches on the fire, reload and scope buttons, then
 * reloads when ammo is empty, then checks kill thresholds. OnGUI draws the scope from the
 * enableAim flag that Update sets. HideMessages clears the message labels and HUD overlay on a
 * timer once Main starts it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ShooterController : MonoBehaviour
{
	/// <summary>
	/// Slot fields pair up by suffix: plane with anim and Health, plane5 with anim5 and Health5,
	/// and so on through 35. Update reads all three for each slot, so a slot needs both its
	/// GameObject and its Animator assigned.
	/// </summary>
	public GameObject plane;

	public GameObject plane1;

	public GameObject plane2;

	public GameObject plane3;

	public GameObject plane4;

	public GameObject plane5;

	public GameObject plane6;

	public GameObject plane7;

	public GameObject plane8;

	public GameObject plane9;

	public GameObject plane10;

	public GameObject plane11;

	public GameObject plane12;

	public GameObject plane13;

	public GameObject plane14;

	public GameObject plane15;

	public GameObject plane16;

	public GameObject plane17;

	public GameObject plane18;

	public GameObject plane19;

	public GameObject plane20;

	public GameObject plane21;

	public GameObject plane22;

	public GameObject plane23;

	public GameObject plane24;

	public GameObject plane25;

	public GameObject plane26;

	public GameObject plane27;

	public GameObject plane28;

	public GameObject plane29;

	public GameObject plane30;

	public GameObject plane31;

	public GameObject plane32;

	public GameObject plane33;

	public GameObject plane34;

	public GameObject plane35;

	public Animator anim;

	public Animator anim1;

	public Animator anim2;

	public Animator anim3;

	public Animator anim4;

	public Animator anim5;

	public Animator anim6;

	public Animator anim7;

	public Animator anim8;

	public Animator anim9;

	public Animator anim10;

	public Animator anim11;

	public Animator anim12;

	public Animator anim13;

	public Animator anim14;

	public Animator anim15;

	public Animator anim16;

	public Animator anim17;

	public Animator anim18;

	public Animator anim19;

	public Animator anim20;

	public Animator anim21;

	public Animator anim22;

	public Animator anim23;

	public Animator anim24;

	public Animator anim25;

	public Animator anim26;

	public Animator anim27;

	public Animator anim28;

	public Animator anim29;

	public Animator anim30;

	public Animator anim31;

	public Animator anim32;

	public Animator anim33;

	public Animator anim34;

	public Animator anim35;

	public FadeRestartLevel FadeRestartLevel;

	/// <summary>
	/// While this object's legacy Animation plays "relaod3" or "sekme", Update reads no touch
	/// input. Firing plays "sekme", so the length of that clip is the gap between shots.
	/// </summary>
	public GameObject reload;

	public GUITexture FireButton;

	public GUITexture ReloadButton;

	public GUITexture ScopeButton;

	public GUITexture HudOverlay;

	public AudioClip shoot;

	/// <summary>
	/// Its parity holds the scope state: odd means scoped, even means not. It is never reset, so it
	/// just keeps counting.
	/// </summary>
	public int ScopeToggleCount;

	public Texture texScope;

	public Camera scopeCam;

	/// <summary>
	/// The size is set here; OnGUI moves x and y each call to center the rectangle on the screen.
	/// rScope is larger, so the scope texture frames the camera view.
	/// </summary>
	public Rect rCamera = new Rect((float)0, (float)0, (float)196, (float)196);

	public Rect rScope = new Rect((float)0, (float)0, (float)308, (float)308);

	public bool enableAim;

	public int AmmoCount;

	public int KillCount;

	/// <summary>
	/// Start overwrites all four thresholds, so values set in the Inspector do not last into play.
	/// </summary>
	public int KillsForLevel1;

	public int KillsForLevel2;

	public int KillsForLevel3;

	public int KillsForLevel4;

	public GUIText AmmoLabel;

	public GUIText TopMessageLabel;

	public GUIText BottomMessageLabel;

	/// <summary>
	/// Each hit takes 50 from a pool of 100, so two hits bring a target to 0, and the "not above
	/// zero" test then counts it as a kill.
	/// </summary>
	public float Health;

	public float Health1;

	public float Health2;

	public float Health3;

	public float Health4;

	public float Health5;

	public float Health6;

	public float Health7;

	public float Health8;

	public float Health9;

	public float Health10;

	public float Health11;

	public float Health12;

	public float Health13;

	public float Health14;

	public float Health15;

	public float Health16;

	public float Health17;

	public float Health18;

	public float Health19;

	public float Health20;

	public float Health21;

	public float Health22;

	public float Health23;

	public float Health24;

	public float Health25;

	public float Health26;

	public float Health27;

	public float Health28;

	public float Health29;

	public float Health30;

	public float Health31;

	public float Health32;

	public float Health33;

	public float Health34;

	public float Health35;

	/// <summary>
	/// Delay in seconds passed to Destroy when a target dies, so its Animator bool is set before
	/// the object is removed.
	/// </summary>
	public float sure;

	/// <summary>
	/// Unity writes serialized Inspector values after construction, so these are only defaults for
	/// fields the Inspector has not set.
	/// </summary>
	public ShooterController()
	{
		Health = 100f;
		Health1 = 100f;
		Health2 = 100f;
		Health3 = 100f;
		Health4 = 100f;
		Health5 = 100f;
		Health6 = 100f;
		Health7 = 100f;
		Health8 = 100f;
		Health9 = 100f;
		Health10 = 100f;
		Health11 = 100f;
		Health12 = 100f;
		Health13 = 100f;
		Health14 = 100f;
		Health15 = 100f;
		Health16 = 100f;
		Health17 = 100f;
		Health18 = 100f;
		Health19 = 100f;
		Health20 = 100f;
		Health21 = 100f;
		Health22 = 100f;
		Health23 = 100f;
		Health24 = 100f;
		Health25 = 100f;
		Health26 = 100f;
		Health27 = 100f;
		Health28 = 100f;
		Health29 = 100f;
		Health30 = 100f;
		Health31 = 100f;
		Health32 = 100f;
		Health33 = 100f;
		Health34 = 100f;
		Health35 = 100f;
		sure = 0.9f;
	}

	public virtual void Start()
	{
		// The HUD overlay shows only when the scene starts with no kills. HideMessages can hide it
		// again later.
		if (KillCount == 0)
		{
			HudOverlay.guiTexture.enabled = true;
		}
		else
		{
			HudOverlay.guiTexture.enabled = false;
		}
		// Thresholds are cumulative kill totals compared by exact equality in Update. The final
		// one, 103, is a literal there rather than a field.
		KillsForLevel1 = 9;
		KillsForLevel2 = 25;
		KillsForLevel3 = 46;
		KillsForLevel4 = 72;
		// The label always shows the magazine size as a fixed "/ 10", matching this reset and the
		// reload value.
		AmmoCount = 10;
		AmmoLabel.text = "Ammo : " + AmmoCount + " / 10";
	}

	public virtual void OnGUI()
	{
		// Example: on a 1280x720 screen the 196-pixel camera rect gets x = (1280 - 196) / 2 = 542
		// and y = (720 - 196) / 2 = 262. The 308-pixel scope texture lands at 486, 206 around it.
		if (enableAim)
		{
			rCamera.x = (float)((Screen.width - rCamera.width) / 2);
			rCamera.y = (float)((Screen.height - rCamera.height) / 2);
			rScope.x = (float)((Screen.width - rScope.width) / 2);
			rScope.y = (float)((Screen.height - rScope.height) / 2);
			scopeCam.pixelRect = rCamera;
			scopeCam.enabled = true;
			// An aspect of 0 makes DrawTexture use the texture's own aspect; ScaleToFit keeps the
			// whole texture inside rScope.
			GUI.DrawTexture(rScope, texScope, ScaleMode.ScaleToFit, true, (float)0);
		}
		else
		{
			// Turning the camera off stops it rendering into its pixelRect, so only the main view
			// shows.
			scopeCam.enabled = false;
		}
	}

	/// <summary>
	/// Kill checks run before this frame's shots, so a hit that empties a health value counts as a
	/// kill on the next Update.
	/// </summary>
	public virtual void Update()
	{
		if (!(Health > (float)0))
		{
			// Each slot sets the same Animator bool, then schedules destruction after sure
			// seconds. Health goes back to 100 so this block does not run again for the same drop,
			// and KillCount rises by one per kill.
			anim.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane, sure);
			Health = 100f;
			KillCount++;
		}
		if (!(Health1 > (float)0))
		{
			anim1.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane1, sure);
			Health1 = 100f;
			KillCount++;
		}
		if (!(Health2 > (float)0))
		{
			anim2.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane2, sure);
			Health2 = 100f;
			KillCount++;
		}
		if (!(Health3 > (float)0))
		{
			anim3.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane3, sure);
			Health3 = 100f;
			KillCount++;
		}
		if (!(Health4 > (float)0))
		{
			anim4.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane4, sure);
			Health4 = 100f;
			KillCount++;
		}
		if (!(Health5 > (float)0))
		{
			anim5.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane5, sure);
			Health5 = 100f;
			KillCount++;
		}
		if (!(Health6 > (float)0))
		{
			anim6.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane6, sure);
			Health6 = 100f;
			KillCount++;
		}
		if (!(Health7 > (float)0))
		{
			anim7.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane7, sure);
			Health7 = 100f;
			KillCount++;
		}
		if (!(Health8 > (float)0))
		{
			anim8.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane8, sure);
			Health8 = 100f;
			KillCount++;
		}
		if (!(Health9 > (float)0))
		{
			anim9.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane9, sure);
			Health9 = 100f;
			KillCount++;
		}
		if (!(Health10 > (float)0))
		{
			anim10.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane10, sure);
			Health10 = 100f;
			KillCount++;
		}
		if (!(Health11 > (float)0))
		{
			anim11.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane11, sure);
			Health11 = 100f;
			KillCount++;
		}
		if (!(Health12 > (float)0))
		{
			anim12.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane12, sure);
			Health12 = 100f;
			KillCount++;
		}
		if (!(Health13 > (float)0))
		{
			anim13.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane13, sure);
			Health13 = 100f;
			KillCount++;
		}
		if (!(Health14 > (float)0))
		{
			anim14.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane14, sure);
			Health14 = 100f;
			KillCount++;
		}
		if (!(Health15 > (float)0))
		{
			anim15.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane15, sure);
			Health15 = 100f;
			KillCount++;
		}
		if (!(Health16 > (float)0))
		{
			anim16.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane16, sure);
			Health16 = 100f;
			KillCount++;
		}
		if (!(Health17 > (float)0))
		{
			anim17.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane17, sure);
			Health17 = 100f;
			KillCount++;
		}
		if (!(Health18 > (float)0))
		{
			anim18.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane18, sure);
			Health18 = 100f;
			KillCount++;
		}
		if (!(Health19 > (float)0))
		{
			anim19.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane19, sure);
			Health19 = 100f;
			KillCount++;
		}
		if (!(Health20 > (float)0))
		{
			anim20.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane20, sure);
			Health20 = 100f;
			KillCount++;
		}
		if (!(Health21 > (float)0))
		{
			anim21.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane21, sure);
			Health21 = 100f;
			KillCount++;
		}
		if (!(Health22 > (float)0))
		{
			anim22.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane22, sure);
			Health22 = 100f;
			KillCount++;
		}
		if (!(Health23 > (float)0))
		{
			anim23.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane23, sure);
			Health23 = 100f;
			KillCount++;
		}
		if (!(Health24 > (float)0))
		{
			anim24.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane24, sure);
			Health24 = 100f;
			KillCount++;
		}
		if (!(Health25 > (float)0))
		{
			anim25.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane25, sure);
			Health25 = 100f;
			KillCount++;
		}
		if (!(Health26 > (float)0))
		{
			anim26.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane26, sure);
			Health26 = 100f;
			KillCount++;
		}
		if (!(Health27 > (float)0))
		{
			anim27.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane27, sure);
			Health27 = 100f;
			KillCount++;
		}
		if (!(Health28 > (float)0))
		{
			anim28.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane28, sure);
			Health28 = 100f;
			KillCount++;
		}
		if (!(Health29 > (float)0))
		{
			anim29.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane29, sure);
			Health29 = 100f;
			KillCount++;
		}
		if (!(Health30 > (float)0))
		{
			anim30.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane30, sure);
			Health30 = 100f;
			KillCount++;
		}
		if (!(Health31 > (float)0))
		{
			anim31.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane31, sure);
			Health31 = 100f;
			KillCount++;
		}
		if (!(Health32 > (float)0))
		{
			anim32.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane32, sure);
			Health32 = 100f;
			KillCount++;
		}
		if (!(Health33 > (float)0))
		{
			anim33.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane33, sure);
			Health33 = 100f;
			KillCount++;
		}
		if (!(Health34 > (float)0))
		{
			anim34.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane34, sure);
			Health34 = 100f;
			KillCount++;
		}
		if (!(Health35 > (float)0))
		{
			anim35.SetBool("\u00f6lme", true);
			UnityEngine.Object.Destroy(plane35, sure);
			Health35 = 100f;
			KillCount++;
		}
		// Checked once per frame before the touch loop, so several touches that begin in the same
		// frame can all be handled even though the first one starts "sekme".
		if (!reload.animation.IsPlaying("relaod3") && !reload.animation.IsPlaying("sekme"))
		{
			Touch[] touches = Input.touches;
			// Each touch is tested against all three buttons on its own, so one touch over
			// overlapping buttons fires more than one action.
			for (int i = 0; i < touches.Length; i++)
			{
				if (touches[i].phase == TouchPhase.Began && FireButton.HitTest(touches[i].position))
				{
					// Sound, recoil animation and the raycast happen on every fire touch; the ammo
					// decrement has its own zero guard so the count cannot go negative.
					this.audio.PlayOneShot(shoot);
					reload.animation.Play("sekme");
					if (AmmoCount > 0)
					{
						AmmoCount--;
					}
					AmmoLabel.text = "Ammo : " + AmmoCount + " / 10";
					// The ray starts at the exact screen center of this object's camera, whatever
					// the touch position, so shots go where the crosshair points.
					Ray ray = base.camera.ScreenPointToRay(new Vector3((float)(Screen.width / 2), (float)(Screen.height / 2), (float)0));
					RaycastHit hitInfo = default(RaycastHit);
					if (Physics.Raycast(ray, out hitInfo))
					{
						// Only the first collider hit counts. Its tag picks one health field by
						// suffix, and a tag outside "asd" through "asd35" does no damage.
						if (hitInfo.collider.tag == "asd")
						{
							Health -= 50f;
						}
						if (hitInfo.collider.tag == "asd1")
						{
							Health1 -= 50f;
						}
						if (hitInfo.collider.tag == "asd2")
						{
							Health2 -= 50f;
						}
						if (hitInfo.collider.tag == "asd3")
						{
							Health3 -= 50f;
						}
						if (hitInfo.collider.tag == "asd4")
						{
							Health4 -= 50f;
						}
						if (hitInfo.collider.tag == "asd5")
						{
							Health5 -= 50f;
						}
						if (hitInfo.collider.tag == "asd6")
						{
							Health6 -= 50f;
						}
						if (hitInfo.collider.tag == "asd7")
						{
							Health7 -= 50f;
						}
						if (hitInfo.collider.tag == "asd8")
						{
							Health8 -= 50f;
						}
						if (hitInfo.collider.tag == "asd9")
						{
							Health9 -= 50f;
						}
						if (hitInfo.collider.tag == "asd10")
						{
							Health10 -= 50f;
						}
						if (hitInfo.collider.tag == "asd11")
						{
							Health11 -= 50f;
						}
						if (hitInfo.collider.tag == "asd12")
						{
							Health12 -= 50f;
						}
						if (hitInfo.collider.tag == "asd13")
						{
							Health13 -= 50f;
						}
						if (hitInfo.collider.tag == "asd14")
						{
							Health14 -= 50f;
						}
						if (hitInfo.collider.tag == "asd15")
						{
							Health15 -= 50f;
						}
						if (hitInfo.collider.tag == "asd16")
						{
							Health16 -= 50f;
						}
						if (hitInfo.collider.tag == "asd17")
						{
							Health17 -= 50f;
						}
						if (hitInfo.collider.tag == "asd18")
						{
							Health18 -= 50f;
						}
						if (hitInfo.collider.tag == "asd19")
						{
							Health19 -= 50f;
						}
						if (hitInfo.collider.tag == "asd20")
						{
							Health20 -= 50f;
						}
						if (hitInfo.collider.tag == "asd21")
						{
							Health21 -= 50f;
						}
						if (hitInfo.collider.tag == "asd22")
						{
							Health22 -= 50f;
						}
						if (hitInfo.collider.tag == "asd23")
						{
							Health23 -= 50f;
						}
						if (hitInfo.collider.tag == "asd24")
						{
							Health24 -= 50f;
						}
						if (hitInfo.collider.tag == "asd25")
						{
							Health25 -= 50f;
						}
						if (hitInfo.collider.tag == "asd26")
						{
							Health26 -= 50f;
						}
						if (hitInfo.collider.tag == "asd27")
						{
							Health27 -= 50f;
						}
						if (hitInfo.collider.tag == "asd28")
						{
							Health28 -= 50f;
						}
						if (hitInfo.collider.tag == "asd29")
						{
							Health29 -= 50f;
						}
						if (hitInfo.collider.tag == "asd30")
						{
							Health30 -= 50f;
						}
						if (hitInfo.collider.tag == "asd31")
						{
							Health31 -= 50f;
						}
						if (hitInfo.collider.tag == "asd32")
						{
							Health32 -= 50f;
						}
						if (hitInfo.collider.tag == "asd33")
						{
							Health33 -= 50f;
						}
						if (hitInfo.collider.tag == "asd34")
						{
							Health34 -= 50f;
						}
						if (hitInfo.collider.tag == "asd35")
						{
							Health35 -= 50f;
						}
					}
				}
				// A manual reload refills to 10 at once and plays "relaod3", which also blocks
				// input until the clip ends.
				if (touches[i].phase == TouchPhase.Began && ReloadButton.HitTest(touches[i].position))
				{
					reload.animation.Play("relaod3");
					AmmoCount = 10;
					AmmoLabel.text = "Ammo :  10 / 10";
				}
				if (touches[i].phase == TouchPhase.Began && ScopeButton.HitTest(touches[i].position))
				{
					ScopeToggleCount++;
					// Odd counts turn the scope on and even counts turn it off. Both branches set
					// the scope camera's field of view to 15.
					if (ScopeToggleCount % 2 == 1)
					{
						enableAim = true;
						scopeCam.camera.fieldOfView = 15f;
					}
					if (ScopeToggleCount % 2 == 0)
					{
						enableAim = false;
						scopeCam.camera.fieldOfView = 15f;
					}
				}
			}
		}
		// Runs after the touch loop, so the shot that uses the last round triggers the reload in
		// the same frame. Example: AmmoCount 1, fire, 0, then reset to 10 here.
		if (AmmoCount == 0)
		{
			reload.animation.Play("relaod3");
			AmmoCount = 10;
			AmmoLabel.text = "Ammo :  10 / 10";
		}
		// Exact equality means each scene loads only when KillCount passes through that value.
		// Example: 8 kills plus one this frame gives 9, and "nextlevel" loads.
		if (KillCount == KillsForLevel1)
		{
			Application.LoadLevel("nextlevel");
		}
		if (KillCount == KillsForLevel2)
		{
			Application.LoadLevel("nextlevel1");
		}
		if (KillCount == KillsForLevel3)
		{
			Application.LoadLevel("nextlevel2");
		}
		if (KillCount == KillsForLevel4)
		{
			Application.LoadLevel("nextlevel3");
		}
		// Final threshold, after 72; from 72 it takes 31 more kills to reach 103 and load
		// "nextlevel4".
		if (KillCount == 103)
		{
			Application.LoadLevel("nextlevel4");
		}
	}

	public virtual IEnumerator HideMessages()
	{
		// The labels clear 2 seconds after the coroutine starts and the HUD overlay hides 3
		// seconds after that, 5 seconds in total.
		yield return new WaitForSeconds((float)2);
		TopMessageLabel.text = string.Empty;
		BottomMessageLabel.text = string.Empty;
		yield return new WaitForSeconds((float)3);
		HudOverlay.guiTexture.enabled = false;
	}

	public virtual void Main()
	{
		// Running HideMessages as a coroutine spreads its waits over later frames instead of
		// blocking the caller.
		StartCoroutine(HideMessages());
	}
}
