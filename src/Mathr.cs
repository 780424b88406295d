/*
 * Rect extensions for IMGUI layout: normalized-to-pixel conversion, scaling about the origin or a
 * pivot, placing one rect inside another, and interpolation.
 */
using UnityEngine;

public static class Mathr {

	public static Rect NormToScreen(this Rect r) {
		// A normalized rect (0.5,0,0.5,1) on a 1920x1080 screen gives (960,0,960,1080).
		return new Rect(r.x*Screen.width, r.y*Screen.height, r.width*Screen.width, r.height*Screen.height);
	}

	public static Rect Scale(this Rect r, float scale) {
		return r.Scale(new Vector2(scale,scale));
	}

	public static Rect Scale(this Rect r, float scaleX, float scaleY) {
		return r.Scale(new Vector2(scaleX,scaleY));
	}

	/* Scales a rectangle's position and size from the origin
	 */
	public static Rect Scale(this Rect r, Vector2 scale) {
		// Position is scaled with size, so a rect at (10,10) scaled by 2 moves to (20,20).
		float width = r.width*scale.x;
		float height = r.height*scale.y;
		float x = r.x*scale.x;
		float y = r.y*scale.y;

		return new Rect(x,y,width,height);
	}

	/* grows from one corner towards the other
	 */
	public static Rect ScaleInside(this Rect r, Vector2 pivot, float scale) {
		return r.ScaleInside(pivot, new Vector2(scale,scale));
	}

	public static Rect ScaleInside(this Rect r, Vector2 pivot, float scaleX, float scaleY) {
		return r.ScaleInside(pivot, new Vector2(scaleX,scaleY));
	}

	public static Rect ScaleInside(this Rect r, Vector2 pivot, Vector2 scale) {
		float width = r.width*scale.x;
		float height = r.height*scale.y;
		// The pivot picks the point that stays fixed: with pivot (1,1), a 100-wide rect at x 0
		// scaled by 0.5 becomes 50 wide at x 50, keeping its right edge.
		float x = r.x + (r.width - width)*pivot.x;
		float y = r.y + (r.height - height)*pivot.y;

		return new Rect(x,y,width,height);
	}

	/* place child in parent rect surface, position in specified pivot
	 */
	public static Rect PositionedInside(this Rect child, Rect parent, Vector2 pivot) {
		// Pivot 0 aligns left and top edges, 1 aligns right and bottom, 0.5 centers; a child
		// larger than the parent gets a negative offset and overhangs.
		float x = parent.x + (parent.width - child.width)*pivot.x;
		float y = parent.y + (parent.height - child.height)*pivot.y;

		return new Rect(x, y, child.width, child.height);
	}

	public static Rect Lerp(Rect a, Rect b, float t) {
		// t is clamped, so values outside 0..1 return a or b instead of extrapolating.
		t = Mathf.Clamp01(t);
		return new Rect(
			a.x+(b.x-a.x)*t, a.y+(b.y-a.y)*t,
			a.width+(b.width-a.width)*t, a.height+(b.height-a.height)*t
			);
	}
}
