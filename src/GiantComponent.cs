/*
 * Flag for giant characters: giant biters kill outright, and giants cannot be bitten or take part
 * in tail bites.
 */
using Entitas;

[Game]
public class GiantComponent : IComponent
{
}
