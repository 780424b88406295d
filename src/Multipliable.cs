/*
 * Keeps a base value and applies the supplied multiply function with the current multiplier on
 * every read, so changing multiplier changes val while the base stays as it is.
 */
using UnityEngine;
using System;

[Serializable]
public class Multipliable<T> {
	Func<T, float, T> multiply;
	T _val;
	public float multiplier;

	public Multipliable(T val, Func<T, float, T> multiply) {
		_val = val;
		this.multiply = multiply;
	}

	public T val { get { return multiply(_val, multiplier); } }

	public static explicit operator T(Multipliable<T> multipliable) {
		return multipliable.val;
	}
}
