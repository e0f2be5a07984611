public partial class GameEntity {

    /// <summary>
    /// Cast getter with no null check of its own; test hasCollider before reading collider.value.
    /// </summary>
    public FishRun.ColliderComponent collider { get { return (FishRun.ColliderComponent)GetComponent(GameComponentsLookup.Collider); } }
    public bool hasCollider { get { return HasComponent(GameComponentsLookup.Collider); } }

    /// <summary>
    /// Takes any ICollider implementation and stores it in value before the component is added.
    /// </summary>
    public void AddCollider(ICollider newValue) {
        var index = GameComponentsLookup.Collider;
        var component = (FishRun.ColliderComponent)CreateComponent(index, typeof(FishRun.ColliderComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replacement builds a new component rather than writing into the one already attached, then
    /// hands it to ReplaceComponent.
    /// </summary>
    public void ReplaceCollider(ICollider newValue) {
        var index = GameComponentsLookup.Collider;
        var component = (FishRun.ColliderComponent)CreateComponent(index, typeof(FishRun.ColliderComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveCollider() {
        RemoveComponent(GameComponentsLookup.Collider);
    }
}
