/*
 * Scene-wide helper for Rectangle objects: the instance is found once and cached, and rectangles
 * are looked up by name, taking the first match and searching the whole scene when no array is
 * given. While showRectangles is set, each rectangle draws itself every GUI pass.
 */
using UnityEngine;

[ExecuteInEditMode]
public class RectangleManager : MonoBehaviour {
	static RectangleManager _instance;
	public static RectangleManager instance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType<RectangleManager>();
			}
			return _instance;
		}
	}

	public Vector2 originalResolution = new Vector2(1024, 768);
	public bool showRectangles;

	public Vector2 GetOriginalToActualRatio() {
		// At 800x600 this gives (0.78125, 0.78125).
		return new Vector2(Screen.width/originalResolution.x, Screen.height/originalResolution.y);
	}

	public Rectangle Get(Rectangle[] rectangles, string name) {
		foreach(var rect in rectangles ?? FindObjectsOfType<Rectangle>()) {
			if(rect.rectName == name) {
				return rect;
			}
		}
		return null;
	}

	protected void OnGUI() {
		if(showRectangles) {
			foreach(var rect in FindObjectsOfType<Rectangle>()) {
				rect.Draw();
			}
		}
	}
}
