/*
 * Order matters here: a scale copied first is used by the position update in the same execute,
 * before triggers are resolved.
 */
using Entitas;

public class WeaponSystems : Feature
{
	public WeaponSystems(Contexts contexts,Services services)
	{
		Add(new WeaponScaleSystem(contexts));
		Add(new WeaponPositionUpdateSystem(contexts));
		Add(new WeaponTriggerSystem(contexts));
	}
}
