/*
 * Checks health and its death event, Brain's choice of state, timed states, tag lookup and
 * Multipliable against the engine stub.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GameplayTests {
	[Fact]
	public void HealthDiesOnceAtZeroAndIsReplenished() {
		var health = new GameObject().AddComponent<Health>();
		int deaths = 0;
		health.OnDead.AddListener(() => deaths++);
		health.Damage(30);
		Assert.Equal(.7f, health.HealthProgress);
		health.Replenish(10);
		// From 80, a 130 hit floors health at 0 and fires OnDead once; Kill after a full refill
		// fires it again.
		health.Damage(130);
		Assert.Equal(1, deaths);
		Assert.Equal(0, health.health);
		Assert.True(health.IsDead());
		health.Replenish();
		Assert.True(health.IsMaxxed());
		health.Kill();
		Assert.Equal(2, deaths);
	}

	class Counting : BrainState {
		public bool valid = true;
		public int behaved;
		public override bool IsValid() { return valid; }
		public override void Behave() { behaved++; }
	}

	class Timed : TimedBrainState {
		public List<float> behaved = new List<float>();
		public override void Behave() { behaved.Add(Time.time); }
	}

	[Fact]
	public void BrainLetsTheFirstValidStateBehave() {
		Engine.NewScene();
		var brain = new GameObject().AddComponent<Brain>();
		var first = brain.gameObject.AddComponent<Counting>();
		var second = brain.gameObject.AddComponent<Counting>();
		// Both states are valid on the first frame, so only the first behaves; once it is invalid,
		// the second does.
		Engine.Frame(.125f);
		first.valid = false;
		Engine.Frame(.125f);
		Assert.Equal(1, first.behaved);
		Assert.Equal(1, second.behaved);
	}

	[Fact]
	public void TimedStateIsVoidThenValidThenVoidAgain() {
		Engine.NewScene();
		var state = new GameObject().AddComponent<Timed>();
		state.gameObject.AddComponent<Brain>();
		state.minValidTime = state.maxValidTime = 1;
		state.minVoidTime = state.maxVoidTime = 4;
		HUDTests.Play(7);
		// The state is void for the first 4 s, behaves on every 0.125 s frame of its 1 s valid
		// window, then is void again until 7 s.
		Assert.Equal(new[] { 4.125f, 4.25f, 4.375f, 4.5f, 4.625f, 4.75f, 4.875f, 5f }, state.behaved);
	}

	[Fact]
	public void ComponentsAreFoundByTag() {
		Engine.NewScene();
		var tagged = new GameObject { tag = "Health" }.AddComponent<Health>();
		var player = new GameObject { tag = "Player" }.AddComponent<Health>();
		new GameObject { tag = "Player" };
		// With no tag given, the object tagged Health is found; no Player-tagged object has a
		// Brain, so that lookup gives null.
		Assert.Same(tagged, Hierarchy.GetComponentWithTag<Health>());
		Assert.Same(player, Hierarchy.GetComponentWithTag<Health>("Player"));
		Assert.Null(Hierarchy.GetComponentWithTag<Brain>("Player"));
	}

	[Fact]
	public void MultipliableAppliesItsMultiplier() {
		var speed = new Multipliable<float>(3, (value, multiplier) => value * multiplier) { multiplier = 2 };
		// val combines 3 with multiplier 2 through the given function, and the float cast follows
		// a later change of multiplier.
		Assert.Equal(6, speed.val);
		speed.multiplier = 4;
		Assert.Equal(12, (float)speed);
	}
}
