/*
 * Base for drawable HUD content; HUDElement.Draw calls Draw with the matrix and color gathered
 * from the element and its ancestors.
 */
using UnityEngine;

public abstract class HUDLayer : HUDComponent {

	public abstract void Draw(Matrix4x4 matrix, Color color);
}
