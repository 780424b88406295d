/*
 * Checks rect arithmetic and rect drawing by reading back what the GUI stub records.
 */
using UnityEngine;
using Xunit;

public class DrawingTests {
	[Fact]
	public void MathrScalesPlacesAndLerpsRects() {
		var r = new Rect(10, 20, 100, 200);
		Assert.Equal(new Rect(20, 10, 200, 100), r.Scale(2, .5f));
		// Pivot (1, 0) keeps the right edge at 110 and the top at 20, so the doubled width starts
		// at -90.
		Assert.Equal(new Rect(-90, 20, 200, 100), r.ScaleInside(new Vector2(1, 0), 2, .5f));
		Assert.Equal(new Rect(35, 70, 50, 100), new Rect(0, 0, 50, 100).PositionedInside(r, new Vector2(.5f, .5f)));
		// A t of 3 is clamped, which gives the end rect.
		Assert.Equal(new Rect(20, 20, 100, 200), Mathr.Lerp(r, new Rect(20, 20, 100, 200), 3));
		Assert.Equal(new Rect(15, 20, 100, 200), Mathr.Lerp(r, new Rect(20, 20, 100, 200), .5f));
	}

	[Fact]
	public void RectDrawFillsAndOutlinesInScreenAndNormalisedCoordinates() {
		Screen.width = 200;
		Screen.height = 100;
		GUI.matrix = Matrix4x4.identity;
		GUI.color = Color.white;
		GUI.draws.Clear();
		RectDraw.DrawNormRect(new Rect(.5f, .5f, .25f, .5f), Color.red);
		RectDraw.DrawRect(new Rect(10, 10, 50, 30), Color.gray, 2);
		// Normalised (.5, .5, .25, .5) on 200x100 is (100, 50, 50, 50); the 2-wide outline is
		// drawn as top, left, bottom at y 38 and right at x 58, all in the given colour, with
		// GUI.color restored afterwards.
		Assert.Equal(new[] {
			new Rect(100, 50, 50, 50),
			new Rect(10, 10, 50, 2), new Rect(10, 10, 2, 30), new Rect(10, 38, 50, 2), new Rect(58, 10, 2, 30),
		}, GUI.draws.ConvertAll(d => d.rect));
		Assert.Equal(Color.red, GUI.draws[0].color);
		Assert.Equal(Color.gray, GUI.draws[1].color);
		Assert.Equal(Color.white, GUI.color);
	}
}
