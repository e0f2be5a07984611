public partial class GameEntity {

    static readonly FishRun.CharacterRespawnComponent characterRespawnComponent = new FishRun.CharacterRespawnComponent();

    /// <summary>
    /// Reading reports whether the CharacterRespawn index is present; writing adds or removes it,
    /// and acts only when the value differs from the current state.
    /// </summary>
    public bool isCharacterRespawn {
        get { return HasComponent(GameComponentsLookup.CharacterRespawn); }
        set {
            if (value != isCharacterRespawn) {
                var index = GameComponentsLookup.CharacterRespawn;
                if (value) {
                    // The pool for this index is checked first, so removed instances are reused
                    // before the shared static fallback.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : characterRespawnComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
