/*
 * Bundles the character systems into one Entitas Feature, which runs them in the order added. Mana
 * drain and mana checks come first, then level up, level down and the level-change notice, then
 * attacks, death, grass visibility and respawn.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public class CharacterSystems : Feature {
    public CharacterSystems(Contexts contexts, Services services) {
        Add(new DecreaseManaSystem(contexts));
        Add(new ManaUpdateSystem(contexts));
        Add(new LevelUpSystem(contexts, services));
        Add(new LevelDownSystem(contexts));
        Add(new LevelChangeSystem(contexts, services));
        Add(new AttackSystems(contexts, services));
        Add(new FishRun.CharacterDiedSystem(contexts, services));
        Add(new FishRun.CharacterUnderGrassSystem(contexts, services));
        Add(new CharacterRespawnSystem(contexts, services));
    }
}
