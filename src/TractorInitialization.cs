using UnityEngine;
using admob;

/// <summary>
/// Empty component: Start and Update do nothing.
/// </summary>
public class TractorInitialization : MonoBehaviour {

	// Use this for initialization
	void Start () {	
	}

	// Update is called once per frame
	void Update () {
		
	}
}
