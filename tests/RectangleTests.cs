/*
 * Tests Rectangle layout for a 1024x768 design shown on 2048x384: screen rects per scaling mode
 * and pivot, lookup and interpolation by name, and the manager's debug drawing.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class RectangleTests {
	// laid out for 1024x768, shown at a ratio of (2, 0.5)
	static RectangleManager NewScene() {
		Engine.NewScene();
		Screen.width = 2048;
		Screen.height = 384;
		return new GameObject().AddComponent<RectangleManager>();
	}

	static Rectangle Add(string name, Rect originalRect) {
		var rectangle = new GameObject().AddComponent<Rectangle>();
		rectangle._rectName = name;
		rectangle.originalScreenRect = originalRect;
		return rectangle;
	}

	[Fact]
	public void ScreenRectFollowsTheScalingModeAndPivot() {
		NewScene();
		var rectangle = Add("r", new Rect(100, 100, 100, 100));
		rectangle.pivot = new Vector2(.5f, 1);
		// In the third mode, the pivot point (150, 200) maps to (300, 100), and a 200x200 rect
		// hangs from it at (200, -100); the fourth mode is 50x50, at (275, 50).
		var expected = new[] {
			new Rect(200, 50, 200, 50), new Rect(100, 100, 100, 100), new Rect(200, -100, 200, 200),
			new Rect(275, 50, 50, 50), new Rect(200, 50, 100, 50), new Rect(200, 50, 200, 100),
		};
		for (int mode = 0; mode < expected.Length; mode++) {
			rectangle.scalingMode = (Rectangle.ScalingMode)mode;
			Assert.Equal(expected[mode], rectangle.GetScreenRect());
		}
	}

	[Fact]
	public void RectanglesAreFoundAndLerpedByName() {
		NewScene();
		Add("top_bar", new Rect(0, 0, 100, 100));
		Add("bottom", new Rect(100, 200, 300, 400));
		// Both rects are scaled by (2, .5) to (0, 0, 200, 50) and (200, 100, 600, 200), whose
		// midpoint is (100, 50, 400, 125).
		Assert.Equal(new Rect(100, 50, 400, 125), Rectangle.Lerp("topBar", "bottom", .5f));
		var log = new StringWriter();
		Console.SetOut(log);
		// Asked for by this name, the rectangle is not found, so an empty Rect comes back and the
		// miss is logged.
		Assert.Equal(new Rect(), Rectangle.Get("top_bar"));
		Assert.Contains("Rectangle 'top_bar' was not found", log.ToString());
	}

	[Fact]
	public void ManagerDrawsEachRectangleWhileShown() {
		var manager = NewScene();
		var rectangle = Add("my_rect", new Rect(100, 100, 100, 100));
		rectangle.scalingMode = Rectangle.ScalingMode.FIXED;
		Engine.Frame(.125f);
		Assert.Empty(GUI.draws);
		manager.showRectangles = true;
		Engine.Frame(.125f);
		Assert.Equal(new Color(.5f, .5f, .5f, .25f), GUI.draws[0].color);
		// The debug drawing is a quarter-alpha grey fill, 1-wide outline strips, a red 6x6 mark
		// centred on (100, 100) and a name label.
		Assert.Equal(new Rect(199, 100, 1, 100), GUI.draws[4].rect);
		Assert.Equal(new Drawn(new Rect(97, 97, 6, 6), Color.red, GUI.draws[5].texture, null), GUI.draws[5]);
		Assert.Equal("MYRECT", GUI.draws[6].text);
		Assert.Equal("RECTANGLE_MYRECT", rectangle.gameObject.name);
	}
}
