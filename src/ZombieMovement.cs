/*
 * Walks a character back and forth between two waypoints. When a Player-tagged collider hits it,
 * it adds 100 to two static counters on CompleteScript, flashes a bonus marker for half a second,
 * and briefly swaps the character for a dead-zombie object.
 */
using UnityEngine;

public class ZombieMovement : MonoBehaviour {
	public GameObject character;
	public GameObject[] cube;

	public GameObject bonous;
	public GameObject zombied;

	private int index;

	// Use this for initialization
	void Start () {

		index = 0;
		zombied.SetActive (false);
	}

	// Update is called once per frame
	void Update () {
		character.transform.LookAt(cube[index].transform);
		// The step is deltaTime/5, so the character moves 0.2 units per second.
		character.transform.position = Vector3.MoveTowards(character.transform.position, cube[index].transform.position, 1f * Time.deltaTime/5);
		float distance = Vector3.Distance (character.transform.position, cube[index].transform.position);
		if(distance <= 0.5f)
		{
			index++;
			// Only cube[0] and cube[1] are visited, whatever the array length.
			if(index == 2){
				index = 0;
			}
		}
	}
	void OnCollisionEnter(Collision col)
	{
		// Each separate Player hit adds another 100, even during the 0.1-second delay before die
		// runs.
		if (col.collider.tag == "Player") {
			Invoke ("die", 0.1f);
			CompleteScript.cash += 100;
			CompleteScript.bonous += 100;
			bonous.SetActive (true);
			Invoke ("hideBonus", 0.5f);
		}
	}
	void hideBonus()
	{
		bonous.SetActive (false);
	}
	void die()
	{
		character.SetActive (false);
		zombied.SetActive (true);
		Invoke ("hideDeadZombie",1f);
	}
	void hideDeadZombie()
	{
		zombied.SetActive (false);
	}


}
