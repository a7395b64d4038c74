using UnityEngine;
using admob;


/// <summary>
/// When the Player enters, it copies this trigger's arrow value into direction.arrowno.
/// </summary>
public class directionarrow : MonoBehaviour {
	public int arrow;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void OnTriggerEnter(Collider col){
		if(col.tag == "Player"){
			direction.arrowno = arrow;

		}

	}
	}
