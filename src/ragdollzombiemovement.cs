/*
 * Walks a character back and forth between waypoints cube[0] and cube[1] at 0.2 units per second,
 * facing its target and switching to the other one within 0.5 units.
 */
using UnityEngine;

public class ragdollzombiemovement : MonoBehaviour {
	public GameObject character;
	public GameObject[] cube;
	private int index;

	// Use this for initialization
	void Start () {

		index = 0;
	}

	// Update is called once per frame
	void Update () {
		character.transform.LookAt(cube[index].transform);
		character.transform.position = Vector3.MoveTowards(character.transform.position, cube[index].transform.position, 1f * Time.deltaTime/5);
		float distance = Vector3.Distance (character.transform.position, cube[index].transform.position);
		if(distance <= 0.5f)
		{
			index++;
			if(index == 2){
				index = 0;
			}
		}
	}

}
