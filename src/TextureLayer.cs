/*
 * Draws a texture in a normalized screen rect whose center becomes the origin for the accumulated
 * matrix, so rotation and scale from behaviours act about the rect's center.
 */
using UnityEngine;

public class TextureLayer : HUDLayer {
	public Texture2D texture;
	public Rect normalizedScreenRectangle;

	public override void Draw(Matrix4x4 matrix, Color color) {
		var screenRect = normalizedScreenRectangle.NormToScreen();

		var screenCenter = new Vector3(screenRect.center.x, screenRect.center.y, 0);
		// The product applies the accumulated matrix first, around the origin, and the translation
		// to the rect's center after it.
		GUI.matrix = Matrix4x4.TRS(screenCenter, Quaternion.identity, Vector3.one)*matrix;
		GUI.color = color;
		GUI.contentColor = color;
		GUI.DrawTexture(new Rect(-screenRect.width/2, -screenRect.height/2, screenRect.width, screenRect.height), texture);
	}
}
