public partial class GameEntity {

    /// <summary>
    /// biteTailCDTime casts the component at GameComponentsLookup.BiteTailCDTime to
    /// BiteTailCDTimeComponent; hasBiteTailCDTime tests that index, and the stored value is a
    /// float.
    /// </summary>
    public FishRun.BiteTailCDTimeComponent biteTailCDTime { get { return (FishRun.BiteTailCDTimeComponent)GetComponent(GameComponentsLookup.BiteTailCDTime); } }
    public bool hasBiteTailCDTime { get { return HasComponent(GameComponentsLookup.BiteTailCDTime); } }

    public void AddBiteTailCDTime(float newValue) {
        var index = GameComponentsLookup.BiteTailCDTime;
        var component = (FishRun.BiteTailCDTimeComponent)CreateComponent(index, typeof(FishRun.BiteTailCDTimeComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Instead of editing the current component's float, builds a new component holding newValue
    /// and hands it to ReplaceComponent.
    /// </summary>
    public void ReplaceBiteTailCDTime(float newValue) {
        var index = GameComponentsLookup.BiteTailCDTime;
        var component = (FishRun.BiteTailCDTimeComponent)CreateComponent(index, typeof(FishRun.BiteTailCDTimeComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Removal goes by index only.
    /// </summary>
    public void RemoveBiteTailCDTime() {
        RemoveComponent(GameComponentsLookup.BiteTailCDTime);
    }
}
