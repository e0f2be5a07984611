public partial class GameEntity {

    /// <summary>
    /// Casts the result of GetComponent with no presence check, so callers should test hasHUD
    /// first.
    /// </summary>
    public FishRun.HUDComponent hUD { get { return (FishRun.HUDComponent)GetComponent(GameComponentsLookup.HUD); } }
    public bool hasHUD { get { return HasComponent(GameComponentsLookup.HUD); } }

    public void AddHUD(string newValue) {
        var index = GameComponentsLookup.HUD;
        var component = (FishRun.HUDComponent)CreateComponent(index, typeof(FishRun.HUDComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Builds a new component holding newValue instead of writing into the attached one. AddHUD
    /// follows the same steps but goes through AddComponent, for an entity that has no HUD yet.
    /// </summary>
    public void ReplaceHUD(string newValue) {
        var index = GameComponentsLookup.HUD;
        var component = (FishRun.HUDComponent)CreateComponent(index, typeof(FishRun.HUDComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHUD() {
        RemoveComponent(GameComponentsLookup.HUD);
    }
}
