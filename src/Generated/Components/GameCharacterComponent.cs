public partial class GameEntity {

    static readonly FishRun.CharacterComponent characterComponent = new FishRun.CharacterComponent();

    /// <summary>
    /// True attaches the component and false removes it; the getter is only a presence check on the
    /// Character index.
    /// </summary>
    public bool isCharacter {
        get { return HasComponent(GameComponentsLookup.Character); }
        set {
            if (value != isCharacter) {
                var index = GameComponentsLookup.Character;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // Pool first, shared static instance second; the shared one may already be
                    // attached to other entities.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : characterComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
