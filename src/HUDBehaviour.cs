/*
 * Tweens a HUD offset, scale and tint: the coroutine that Activate starts drives progress from 0
 * to 1, and GetMatrix and GetColor interpolate at that progress, so before activation they give
 * the start values.
 */
using UnityEngine;
using System.Collections;

public class HUDBehaviour : HUDComponent {
	public float duration = 1f;
	public Vector3 startTranslation, endTranslation;
	public Vector3 startScale = Vector3.one, endScale = Vector3.one;
	public Color startColor = Color.white, endColor = Color.white;
	float progress;

	public Matrix4x4 GetMatrix() {
		return Matrix4x4.TRS(Vector3.Lerp(startTranslation, endTranslation, progress), Quaternion.identity, Vector3.Lerp(startScale, endScale, progress));
	}

	public Color GetColor() {
		return Color.Lerp(startColor, endColor, progress);
	}

	public YieldInstruction Activate() {
		return StartCoroutine(Animate());
	}

	IEnumerator Animate() {
		// Steps by deltaTime/duration, and any overshoot past 1 is then pinned to 1.
		for(progress = 0; progress < 1; progress += Time.deltaTime/duration) {
			yield return null;
		}
		progress = 1;
	}
}
