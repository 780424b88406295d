/*
 * Tracks a health value that reads clamped to 0..maxHealth and raises OnDead when a change takes
 * it from alive to dead.
 */
using UnityEngine;

public class Health : MonoBehaviour {
	public const float DEFAULT_MAX_HEALTH = 100;

	public float maxHealth = DEFAULT_MAX_HEALTH;
	public PersistantEvent OnDead = new PersistantEvent();

	public float _health = DEFAULT_MAX_HEALTH;
	public float health {
		get { return Mathf.Clamp(_health, 0, maxHealth); }
		set {
			// Alive is checked before storing, so OnDead fires only on that transition, and
			// damaging a dead object does not raise it again. _health is stored unclamped: 100
			// minus 150 stores -50 but reads as 0.
			var state = IsAlive();
			_health = value;
			if(state && IsDead())
				OnDead.Invoke();
		}
	}


	public bool IsMaxxed() {	return health>=maxHealth;		}
	public bool IsAlive() {		return health>0;				}
	public bool IsDead() {		return health<=0;				}

	public void Damage(float damage) {		health -= damage;		}
	public void Replenish(float health) {	this.health += health;	}
	public void Replenish() {				health = maxHealth;		}
	public void Kill() {					health = 0;				}

	public float HealthProgress {
		get {
			// Maps health onto 0..1, so 25 of 100 gives 0.25.
			return Mathf.InverseLerp(0, maxHealth, health);
		}
	}
}
