/*
 * Makes the attached Light flicker by toggling it after a random wait between minwait and maxwait
 * seconds, repeating for the object's lifetime.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using System;

public class light : MonoBehaviour {
	private UnityEngine.Light chklight;
	public float minwait;
	public float maxwait;
	// Use this for initialization
	void Start () {
		chklight = GetComponent<UnityEngine.Light> ();
		StartCoroutine (flashlight ());
	}
	IEnumerator flashlight(){
		while (true) {
			yield return new WaitForSeconds (UnityEngine.Random.Range (minwait,maxwait));
			chklight.enabled = !chklight.enabled;
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
