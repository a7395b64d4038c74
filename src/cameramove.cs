/*
 * Cycles the view through the front, right and left cameras and the camrcc object, one step per
 * cameranglesSwitch call, activating one and deactivating the other three.
 */
using UnityEngine;

public class cameramove : MonoBehaviour {

	int camchange;
	public GameObject Frontcam;

	public GameObject rightcam ;
	public GameObject leftcam;
	public GameObject camrcc;
	void Start () {
		Frontcam.SetActive (false);
		rightcam.SetActive (false);
		leftcam.SetActive (false);
	}

	// Update is called once per frame
	void Update () {


	}
	public void cameranglesSwitch()
	{
		camchange += 1;
		switch(camchange)
		{
		case 1: Frontcam.SetActive (true); rightcam.SetActive(false); leftcam.SetActive (false);camrcc.SetActive (false);
			;break;
		case 2: Frontcam.SetActive (false); rightcam.SetActive(true); leftcam.SetActive (false);camrcc.SetActive (false);
			;break;
		case 3: Frontcam.SetActive (false); rightcam.SetActive(false); leftcam.SetActive (true);camrcc.SetActive (false);
			;break;
		case 4: Frontcam.SetActive (false); rightcam.SetActive(false); leftcam.SetActive (false);camrcc.SetActive (true);
			;break;
		// The fifth call only resets the counter, so camrcc stays active and the sixth call shows
		// the front camera again.
		case 5: camchange = 0;
			;break;
		}
	}
}
