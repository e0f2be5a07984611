/*
 * Pairs an ability type with its configuration record and holds no logic.
 */
using UnityEngine;

public class Ability
{
	public AbilityType type;
	public Config.AbilityConfig config;
}
