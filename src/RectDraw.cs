/*
 * Draws filled or outlined rectangles in IMGUI by stretching a lazily created 1x1 white texture,
 * tinted through GUI.color and restored afterwards.
 */
using UnityEngine;

public class RectDraw {
	static Texture2D _rectTex;

	static Texture2D rectTex {
		get {
			// Unity's bool conversion is false for a destroyed texture as well, so this also
			// rebuilds it after destruction, not only on first use.
			if (!_rectTex) {
				_rectTex = new Texture2D(1, 1);
				_rectTex.SetPixels(new[] {Color.white});
				_rectTex.Apply();
			}
			return _rectTex;
		}
	}

	public static void DrawNormRect(Rect normRect, Color color) {
		DrawRectImpl(Mathr.NormToScreen(normRect), color);
	}

	public static void DrawRect(Rect rect, Color color) {
		DrawRectImpl(rect, color);
	}

	public static void DrawNormRect(Rect normRect, Color color, float outline) {
		DrawRect(Mathr.NormToScreen(normRect), color, outline);
	}

	public static void DrawRect(Rect rect, Color color, float outline) {
		//not even on all four sides: different sides have different
		// width because of rounding sometimes
		DrawRectImpl(new Rect(rect.x, rect.y, rect.width, outline), color);
		// The four strips (top, left, bottom at yMax-outline, right at xMax-outline) lie inside
		// the rect and overlap at the corners.
		DrawRectImpl(new Rect(rect.x, rect.y, outline, rect.height), color);
		DrawRectImpl(new Rect(rect.x, rect.yMax-outline, rect.width, outline), color);
		DrawRectImpl(new Rect(rect.xMax-outline, rect.y, outline, rect.height), color);
	}

	static void DrawRectImpl(Rect r, Color color) {
		// Saved and restored so the tint does not carry over into the caller's later GUI calls.
		var oldColor = GUI.color;
		var oldContentColor = GUI.contentColor;
		GUI.color = color;
		GUI.contentColor = color;
		GUI.DrawTexture(r, rectTex);
		GUI.color = oldColor;
		GUI.contentColor = oldContentColor;
	}
}
