// Plays the Unity engine's part: builds one scene in code, runs frames and prints what the scripts log and draw.
using System;
using System.IO;
using UnityEngine;

// The rectangles below are laid out for 1024x768, so at 800x600 RectangleManager reports a ratio
// of (0.78125, 0.78125).
Screen.width = 800;
Screen.height = 600;

var hud = new GameObject("HUD");
var root = hud.AddComponent<HUDElement>();
var panel = hud.AddComponent<TextureLayer>();
panel.texture = new Texture2D(1, 1); // blank placeholder art
panel.normalizedScreenRectangle = new Rect(0.25f, 0.1f, 0.5f, 0.2f);
var enter = hud.AddComponent<HUDBehaviour>();
enter.componentName = "enter";
// Starts 300 units up in GUI space and slides to zero offset over the default one-second duration
// once activated.
enter.startTranslation = new Vector3(0, -300, 0);
var fadeOut = hud.AddComponent<HUDBehaviour>();
fadeOut.componentName = "fade-out";
fadeOut.endColor = new Color(1, 1, 1, 0);

var child = new GameObject("HUD child").AddComponent<HUDElement>();
child.parent = root;
var icon = child.gameObject.AddComponent<TextureLayer>();
icon.texture = panel.texture;
icon.normalizedScreenRectangle = new Rect(0.3f, 0.12f, 0.1f, 0.1f);

new GameObject("HUDStuff").AddComponent<HUDStuff>().testElement = root;

// laid out for 1024x768
new GameObject("Rectangles").AddComponent<RectangleManager>().showRectangles = true;
var bar = new GameObject().AddComponent<Rectangle>();
bar._rectName = "health_bar";
bar.scalingMode = Rectangle.ScalingMode.BASED_ON_WIDTH;
bar.originalScreenRect = new Rect(20, 700, 300, 40);
bar.pivot = new Vector2(0, 1);
var map = new GameObject().AddComponent<Rectangle>();
map._rectName = "mini_map";
map.scalingMode = Rectangle.ScalingMode.DEFAULT;
map.originalScreenRect = new Rect(864, 20, 140, 140);

var console = Console.Out;
var logged = new StringWriter();
// Script output goes to a buffer so that each frame's log can be checked for the end marker before
// it is echoed to the real console.
Console.SetOut(logged);
for (int frame = 1; ; frame++) {
	Engine.Frame(0.1f);
	var log = logged.ToString();
	// Clearing the buffer makes the done! check see only this frame's text.
	logged.GetStringBuilder().Clear();
	console.Write(log);
	var done = log.Contains("done!");
	// With 0.1 s frames, every fifth frame is every half second of game time.
	if (frame % 5 == 0 || done) {
		console.WriteLine($"t={Time.time:0.0}s");
		// GUI.draws is cleared before each frame's OnGUI pass, so this lists only the last frame's
		// draws.
		foreach (var draw in GUI.draws) console.WriteLine($"  {draw.rect} {draw.color} {draw.text ?? "texture"}");
	}
	if (done) break;
}
