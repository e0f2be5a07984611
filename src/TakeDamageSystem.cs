/*
 * Declares a class with no fields and an empty constructor.
 */
using UnityEngine;

public class TakeDamageSystem {
	public TakeDamageSystem() {
	}
}
