/*
 * Runs a timed test: after two seconds it activates the element's "enter" behaviour and waits on
 * what it returns, pauses two more seconds, then does the same with "fade-out".
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HUDStuff : MonoBehaviour {
	public HUDElement testElement;

	protected IEnumerator Start() {
		yield return new WaitForSeconds(2);
		Debug.Log("enter!");
		yield return testElement.Activate("enter");
		Debug.Log("wait..");
		yield return new WaitForSeconds(2);
		Debug.Log("fade-out!");
		yield return testElement.Activate("fade-out");
		Debug.Log("done!");
		yield return null;
	}	
}
