using UnityEngine;
using UnityEngine.UI;
public class AltRockSpawner : MonoBehaviour {
	
	public GameObject rock2;
	
	// Use this for initialization
	void Start () {
		
		// The method is looked up by its string name, so renaming CreateObstacle silently stops
		// spawning; first call after 1 second, then every 3.
		InvokeRepeating("CreateObstacle", 1, 3); //Parametr CreateObstacle poduje sie co 3 sek.
			
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void CreateObstacle(){
		
		Instantiate(rock2); //powoduje powstanie obiektu po wywołaniu
		
	}
}
