using UnityEngine;

/// <summary>
/// Plays the gate animation when the player enters this trigger.
/// </summary>
public class DoorOpen : MonoBehaviour {

	public GameObject gate;
	// Use this for initialization
	void Start () {
		// Stops the clip at scene start so the gate stays shut until the player arrives.
		gate.GetComponent<Animation>().Stop("DoorOpen");
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter(Collider c){
		if (c.tag == "Player") {
			gate.GetComponent<Animation>().Play("DoorOpen");
		}
	}
}
