/*
 * Counts down in game time; as a bool it is true only while time remains, and false for null.
 */
using UnityEngine;

public class Timer {
	float end;

	public Timer(float seconds) {
		end = Time.time + seconds;
	}

	public float remaining {
		get { return Mathf.Max(0, end - Time.time); }
	}

	public static implicit operator bool(Timer timer) {
		return timer != null && timer.remaining > 0;
	}
}
