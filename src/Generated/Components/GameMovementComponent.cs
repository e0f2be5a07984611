public partial class GameEntity {

    /// <summary>
    /// A cast-only accessor: it reads the Movement slot without checking presence, so check
    /// hasMovement before using the result.
    /// </summary>
    public FishRun.MovementComponent movement { get { return (FishRun.MovementComponent)GetComponent(GameComponentsLookup.Movement); } }
    public bool hasMovement { get { return HasComponent(GameComponentsLookup.Movement); } }

    /// <summary>
    /// Requests a component through CreateComponent with the Movement index and type, stores the
    /// copied Vector3, then attaches it with AddComponent.
    /// </summary>
    public void AddMovement(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.Movement;
        var component = (FishRun.MovementComponent)CreateComponent(index, typeof(FishRun.MovementComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Same setup as AddMovement, ending in ReplaceComponent rather than AddComponent.
    /// </summary>
    public void ReplaceMovement(UnityEngine.Vector3 newValue) {
        var index = GameComponentsLookup.Movement;
        var component = (FishRun.MovementComponent)CreateComponent(index, typeof(FishRun.MovementComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveMovement() {
        RemoveComponent(GameComponentsLookup.Movement);
    }
}
