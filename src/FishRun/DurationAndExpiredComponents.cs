/*
 * Declares a float duration component and an Expired flag for game entities.
 */
using EZObjectPools;
using Entitas;
using UnityEngine;

namespace FishRun
{
	[Game]
	public class DurationComponent:IComponent
	{
		public float value;
	}
	[Game]
	public class ExpiredComponent:IComponent
	{
		
	}
}
