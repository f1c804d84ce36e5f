using UnityEngine;
using UnityEngine.UI;
public class shoot1 : MonoBehaviour {
	
	public GameObject Bullet; // Create a Bullet variable that will hold our bullet prefab
	/// <summary>
	/// Bullets take both position and rotation from here, so the impulse follows its facing.
	/// </summary>
	public Transform SpawnPoint; // Create a SpawnPoint empty variable to hold our spawn point transform
	public Texture Button1;
	public GameObject ReloadObject;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	// GetButtonDown is true only in the frame the button is pressed, so each press fires one bullet,
	// and none while the Reload animation plays, as a touch does.
	if(Input.GetButtonDown("Fire1") && !ReloadObject.animation.IsPlaying("Reload")) {
			// The bullet prefab needs a Rigidbody, or the force call below fails.
			GameObject go = Instantiate(Bullet, SpawnPoint.position, SpawnPoint.rotation) as GameObject;
			// go.rigidbody is the rigidbody component on game object go, we then use AddRelativeForce
			// which adds a force to the rigidbody based on local coordinates, vector3.forward means
			// the positive Z axis.
			go.rigidbody.AddRelativeForce(Vector3.forward, ForceMode.Impulse);
			
	}
		
		// A touch fires only on the frame it ends over this object's GUI texture, and only while
		// the Reload animation is not playing.
		foreach(Touch touch in Input.touches) {
			if(guiTexture.HitTest(touch.position))
				if(touch.phase == TouchPhase.Ended)
				if(!ReloadObject.animation.IsPlaying("Reload")) {
					GameObject go = Instantiate(Bullet, SpawnPoint.position, SpawnPoint.rotation) as GameObject;
			// go.rigidbody is the rigidbody component on game object go, we then use AddRelativeForce
			// which adds a force to the rigidbody based on local coordinates, vector3.forward means
					
					go.rigidbody.AddRelativeForce(Vector3.forward, ForceMode.Impulse);
			
				}
				
		
		}
	
	}
}
