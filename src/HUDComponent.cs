/*
 * Names a MonoBehaviour through componentName, which GetName returns.
 */
using UnityEngine;

public abstract class HUDComponent : MonoBehaviour {
	public string componentName;

	public string GetName() {
		return componentName;
	}
}
