using UnityEngine;

public abstract class BrainState : MonoBehaviour {
	Brain _brain;
	protected Brain brain {
		get {
			// Looks up the Brain on this GameObject once, then reuses the cached reference.
			if (_brain == null) {
				_brain = GetComponent<Brain>();
			}
			return _brain;
		}
	}

	public abstract bool IsValid();
	public abstract void Behave();

}


public abstract class TimedBrainState : BrainState {
	Timer timer;
	float validTime;

	public float minVoidTime = 3f;
	public float maxVoidTime = -1f;
	public float minValidTime = 3f;
	public float maxValidTime = -1f;

	public override bool IsValid() {
		if (!timer) {
			ResetTimer();
		}

		// The timer spans validTime plus a void time; e.g. validTime 4 and void 3 give 7, invalid
		// until remaining reaches 4.
		if (timer.remaining > validTime) {
			return false;
		}

		return true;
	}

	void ResetTimer() {
		if (minVoidTime < 0f) minVoidTime = 3f;
		if (minValidTime < 0f) minValidTime = 3f;
		// A negative maximum falls back to its minimum, so defaults give validTime 3 and a
		// 6-second timer.
		if (maxVoidTime < 0f) maxVoidTime = minVoidTime;
		if (maxValidTime < 0f) maxValidTime = minValidTime;
		validTime = Random.Range(minValidTime, maxValidTime);
		timer = new Timer(validTime + Random.Range(minVoidTime, maxVoidTime));
	}

}
