/* ----------------------------------------------------------------------------
 * Summary: hold rectangle info. rectangles are fetched to position gui.
				each object is independent from a resolution and
				decide amongst themselves how they should be positioned
				w/ resolution changes
 * ------------------------------------------------------------------------- */
using UnityEngine;

/// <summary>
/// originalScreenRect is in reference-resolution pixels. It is scaled by RectangleManager's
/// original-to-actual ratio according to scalingMode.
/// </summary>
[ExecuteInEditMode]
public class Rectangle : MonoBehaviour {
	#region ENUM
	//things to think about on different orientations
	public enum ScalingMode {
		DEFAULT,	//the default mode. the rect is scaled by the original to actual ratio
		FIXED,		//the rect's dimensions should never change
		BASED_ON_WIDTH,	
		BASED_ON_HEIGTH, //identical to based on width
		FIXED_WIDTH,
		FIXED_HEIGHT, //identical to width
	};
	#endregion

	#region DATA MEMBERS
	public ScalingMode scalingMode;
	public string _rectName = "NONAME";
	public Color rectColor = Color.gray;
	public float rectAlpha = 0.25f;
	public Rect originalScreenRect = new Rect(100,100,100,100);
	public Vector2 pivot = Vector2.zero;

	#endregion

	#region GETTERS
	//make room for string hashing
	public string rectName {
		get {
			// Reading the name mutates it and renames the GameObject: "main_menu" becomes
			// "MAINMENU" and the object "RECTANGLE_MAINMENU".
			_rectName = _rectName.Replace("_",string.Empty);
			_rectName = _rectName.ToUpper();
			gameObject.name = "RECTANGLE_"+_rectName;
			return _rectName;
		}
	}
	#endregion

	#region BEHAVIOUR
	//returns rectangle in screen coordinates
	public Rect GetScreenRect() {
		// Requires RectangleManager.instance to exist whenever a rect is resolved.
		Vector2 ratio = RectangleManager.instance.GetOriginalToActualRatio();

		Rect actualScreenRect;
		switch(scalingMode) {
		case ScalingMode.FIXED:
			actualScreenRect = originalScreenRect;
			break;
		case ScalingMode.BASED_ON_WIDTH:
			// Scales uniformly by the width ratio to keep the aspect, then places it in the
			// per-axis scaled rect at pivot. (100,100,100,100) with ratio (2,1) and pivot 0 gives
			// (200,100,200,200).
			actualScreenRect = originalScreenRect.Scale(ratio.x);
			actualScreenRect = actualScreenRect.PositionedInside(originalScreenRect.Scale(ratio), pivot);
			break;
		case ScalingMode.BASED_ON_HEIGTH:
			actualScreenRect = originalScreenRect.Scale(ratio.y);
			actualScreenRect = actualScreenRect.PositionedInside(originalScreenRect.Scale(ratio), pivot);
			break;
		case ScalingMode.FIXED_WIDTH:
			// Position and height scale, but the width stays at the original pixel value.
			actualScreenRect = originalScreenRect.Scale(ratio);
			actualScreenRect.width = originalScreenRect.width;
			break;
		case ScalingMode.FIXED_HEIGHT:
			actualScreenRect = originalScreenRect.Scale(ratio);
			actualScreenRect.height = originalScreenRect.height;
			break;
		// Any unlisted value also scales each axis independently.
		case ScalingMode.DEFAULT: //including default
		default: actualScreenRect = originalScreenRect.Scale(ratio);
			break;
		}

		return actualScreenRect;
	}

	public void Draw() {
		Rect actualScreenRect = GetScreenRect();
		// Translucent fill at rectAlpha, then a 1-pixel outline in full rectColor. The red 6x6
		// square marks the pivot.
		RectDraw.DrawRect(actualScreenRect, new Color(rectColor.r, rectColor.g, rectColor.b, rectAlpha));
		RectDraw.DrawRect(actualScreenRect, rectColor, 1);

		//draw position
		Vector2 pivotPosition = new Vector2(
			actualScreenRect.x+actualScreenRect.width*pivot.x,
			actualScreenRect.y+actualScreenRect.height*pivot.y
			);
		RectDraw.DrawRect(new Rect(pivotPosition.x-3,pivotPosition.y-3,6,6), Color.red);

		GUI.Label(actualScreenRect, rectName);
	}
	#endregion

	#region STATICS
	public static Rect Get(string name) {
		// Uppercased to match the uppercased rectName. A missing rect logs a warning and yields an
		// all-zero Rect.
		Rectangle rect = RectangleManager.instance.Get(null, name.ToUpper());

		if(rect==null) {
			Debug.LogWarning(string.Format("Rectangle '{0}' was not found", name));
			return default(Rect);
		}
		return rect.GetScreenRect();
	}

	/// <summary>
	/// If either name is missing, it interpolates toward the zero Rect.
	/// </summary>
	public static Rect Lerp(string a, string b, float t) {
		return Mathr.Lerp(Get(a),Get(b),t);
	}
	#endregion
}
