/*
 * Invoke calls each added listener in order, and nothing if none were added.
 */
using System;

[Serializable]
public class PersistantEvent {
	Action listeners;

	public void AddListener(Action listener) {
		listeners += listener;
	}

	public void Invoke() {
		listeners?.Invoke();
	}
}
