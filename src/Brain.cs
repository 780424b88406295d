/*
 * Each frame, only the first BrainState whose IsValid is true may Behave.
 */
using UnityEngine;
using System.Linq;

public class Brain : MonoBehaviour {
	protected void Update() {
		var state = GetComponents<BrainState>().FirstOrDefault((s) => s.IsValid());
		if(state != null) {
			state.Behave();
		}
	}
}
