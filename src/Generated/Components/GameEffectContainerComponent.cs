public partial class GameEntity {

    public FishRun.EffectContainerComponent effectContainer { get { return (FishRun.EffectContainerComponent)GetComponent(GameComponentsLookup.EffectContainer); } }
    public bool hasEffectContainer { get { return HasComponent(GameComponentsLookup.EffectContainer); } }

    /// <summary>
    /// Unlike most components here, the field is effects rather than value; the dictionary maps
    /// strings to GameObjects and is assigned as passed.
    /// </summary>
    public void AddEffectContainer(System.Collections.Generic.Dictionary<string, UnityEngine.GameObject> newEffects) {
        var index = GameComponentsLookup.EffectContainer;
        var component = (FishRun.EffectContainerComponent)CreateComponent(index, typeof(FishRun.EffectContainerComponent));
        component.effects = newEffects;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace swaps in a new component holding the given dictionary; nothing is merged with the
    /// previous dictionary.
    /// </summary>
    public void ReplaceEffectContainer(System.Collections.Generic.Dictionary<string, UnityEngine.GameObject> newEffects) {
        var index = GameComponentsLookup.EffectContainer;
        var component = (FishRun.EffectContainerComponent)CreateComponent(index, typeof(FishRun.EffectContainerComponent));
        component.effects = newEffects;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removes the component; the GameObjects in its dictionary are not destroyed by this call.
    /// </summary>
    public void RemoveEffectContainer() {
        RemoveComponent(GameComponentsLookup.EffectContainer);
    }
}
