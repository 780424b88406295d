/*
 * Drives HUD elements frame by frame through the engine stub and reads back GUI.draws and the
 * console. The tests share static engine state (scene, time, screen size, draws), so parallel test
 * runs are turned off.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HUDTests {
	// frames of 1/8 s keep game time exact
	internal static void Play(float seconds) {
		// Runs whole frames until Time.time reaches the end, starting from whatever time earlier
		// tests left; Play(7) after NewScene is 56 frames.
		for (float end = Time.time + seconds; Time.time < end;) Engine.Frame(.125f);
	}

	static HUDElement Element(HUDElement parent, Rect normalizedRect) {
		var element = new GameObject().AddComponent<HUDElement>();
		element.parent = parent;
		element.gameObject.AddComponent<TextureLayer>().normalizedScreenRectangle = normalizedRect;
		return element;
	}

	static HUDBehaviour Behaviour(HUDElement element, string name) {
		var behaviour = element.gameObject.AddComponent<HUDBehaviour>();
		behaviour.componentName = name;
		return behaviour;
	}

	[Fact]
	public void TreeDrawsChildrenWithTheParentsMatrixAndColour() {
		Engine.NewScene();
		Screen.width = 800;
		Screen.height = 600;
		var root = Element(null, new Rect(0, 0, .5f, .5f));
		var moved = Behaviour(root, "moved");
		moved.startTranslation = new Vector3(10, 20, 0);
		moved.startColor = new Color(1, 1, 1, .5f);
		var child = Element(root, new Rect(.5f, .5f, .25f, .25f));
		Engine.Frame(.125f);
		// Root (0, 0, .5, .5) on 800x600 is 400x300, moved by (10, 20); the child's (400, 300,
		// 200, 150) gets the same offset, giving (410, 320).
		Assert.Equal(new[] { new Rect(10, 20, 400, 300), new Rect(410, 320, 200, 150) }, GUI.draws.ConvertAll(d => d.rect));
		Assert.All(GUI.draws, d => Assert.Equal(.5f, d.color.a));
		UnityEngine.Object.Destroy(child.gameObject);
		Engine.Frame(.125f);
		Assert.Single(GUI.draws);
	}

	[Fact]
	public void LayersAndBehavioursAreFoundByTypeAndName() {
		var element = Element(null, new Rect());
		var front = element.gameObject.AddComponent<TextureLayer>();
		front.componentName = "front";
		var enter = Behaviour(element, "enter");
		Assert.Same(front, element.GetLayer("front"));
		// The lookup by type returns the first TextureLayer, the one that Element added, not
		// front.
		Assert.NotSame(front, element.GetLayer<TextureLayer>());
		Assert.Same(enter, element.GetBehaviour<HUDBehaviour>());
		Assert.Same(enter, element.GetBehaviour("enter"));
		Assert.Null(element.GetLayer("enter"));
	}

	[Fact]
	public void ActivateAnimatesFromStartToEndOverTheDuration() {
		var fade = Behaviour(Element(null, new Rect()), "fade");
		fade.duration = 2;
		fade.endColor = new Color(1, 1, 1, 0);
		Assert.IsType<Coroutine>(fade.GetComponent<HUDElement>().Activate<HUDBehaviour>());
		Play(1);
		// The first step of Activate sets progress to 0; eight frames of 0.0625 each bring it to
		// 0.5.
		Assert.Equal(.5f, fade.GetColor().a);
		Play(2);
		Assert.Equal(0, fade.GetColor().a);
	}

	[Fact]
	public void HUDStuffPlaysItsSequence() {
		Engine.NewScene();
		var element = Element(null, new Rect());
		Behaviour(element, "enter");
		Behaviour(element, "fade-out").endColor = new Color(1, 1, 1, 0);
		new GameObject().AddComponent<HUDStuff>().testElement = element;
		var log = new StringWriter();
		Console.SetOut(log);
		Play(2);
		Assert.Equal("", log.ToString());
		Play(1.5f);
		// Nothing is logged in the first 2 s; the enter and wait messages appear by 3.5 s and
		// fade-out by 5.5 s.
		Assert.Equal("enter!\nwait..\n", log.ToString());
		Play(2);
		Assert.Equal("enter!\nwait..\nfade-out!\n", log.ToString());
		Play(1.5f);
		Assert.EndsWith("fade-out!\ndone!\n", log.ToString());
		// The element's draw ends fully transparent, taking the fade-out end colour.
		Assert.Equal(0, GUI.draws[0].color.a);
	}
}
