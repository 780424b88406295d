// A plain stand-in for Unity's immediate-mode GUI and its renderer, not Unity's code: instead of painting
// pixels it keeps what was drawn this frame (where it lands on screen, colour, texture or label text).
using System.Collections.Generic;

namespace UnityEngine {
	public static class GUI {
		public static int depth;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static Color color = Color.white, contentColor = Color.white;
		public static List<Drawn> draws = new List<Drawn>();

		public static void DrawTexture(Rect position, Texture2D image) => draws.Add(new Drawn(OnScreen(position), color, image, null));
		public static void Label(Rect position, string text) => draws.Add(new Drawn(OnScreen(position), color, null, text));

		static Rect OnScreen(Rect r) {
			var min = matrix.MultiplyPoint3x4(new Vector3(r.x, r.y, 0));
			var max = matrix.MultiplyPoint3x4(new Vector3(r.xMax, r.yMax, 0));
			return new Rect(min.x, min.y, max.x - min.x, max.y - min.y);
		}
	}

	public record Drawn(Rect rect, Color color, Texture2D texture, string text);

	public class Texture2D : Object {
		Color[] pixels;
		public Texture2D(int width, int height) { pixels = new Color[width * height]; }
		public void SetPixels(Color[] colors) => colors.CopyTo(pixels, 0);
		/// <summary>
		/// Does nothing here, unlike Unity, where it uploads pixels to the GPU.
		/// </summary>
		public void Apply() {}
	}
}
