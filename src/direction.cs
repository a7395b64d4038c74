/*
 * Shows one of three guidance arrows chosen by the static arrowno, which trigger zones such as
 * directionarrow set, and hides all of them five seconds after one appears.
 */
using UnityEngine;

public class direction : MonoBehaviour {
public GameObject leftarr;
	public GameObject rightarr;
	public GameObject straightarrow;

	public static int arrowno;
	public static bool aroowshowed;
	// Use this for initialization
	void Start () {
		aroowshowed = false;
		leftarr.SetActive (false);
		rightarr.SetActive (false);
		straightarrow.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		showarrow ();
		deactivearrow ();
	}
	void showarrow()
	{
		// 1 shows the straight arrow, 2 the right, 3 the left; 0 or any other value shows nothing.
		if (arrowno == 1) {
			straightarrow.SetActive (true);
			aroowshowed = true;
		} else if (arrowno == 2) {
			rightarr.SetActive (true);
			aroowshowed = true;
		} else if (arrowno == 3) {
			leftarr.SetActive (true);
			aroowshowed = true;
		}
	}
	void deactivearrow()
	{
		// IsInvoking stops the timer being rescheduled every frame; a new arrowno within that
		// window lights another arrow without hiding the first or extending the timer.
		if (aroowshowed && !IsInvoking ("deactive")) {
			Invoke ("deactive", 5);
		}
	
	}
	void deactive()
	{
		arrowno = 0;
		leftarr.SetActive (false);
		rightarr.SetActive (false);
		straightarrow.SetActive (false);
		aroowshowed = false;
	}
}
