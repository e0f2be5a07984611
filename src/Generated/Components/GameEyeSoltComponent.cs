public partial class GameEntity {

    public FishRun.EyeSoltComponent eyeSolt { get { return (FishRun.EyeSoltComponent)GetComponent(GameComponentsLookup.EyeSolt); } }
    public bool hasEyeSolt { get { return HasComponent(GameComponentsLookup.EyeSolt); } }

    public void AddEyeSolt(GameEntity newValue) {
        var index = GameComponentsLookup.EyeSolt;
        var component = (FishRun.EyeSoltComponent)CreateComponent(index, typeof(FishRun.EyeSoltComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceEyeSolt(GameEntity newValue) {
        var index = GameComponentsLookup.EyeSolt;
        var component = (FishRun.EyeSoltComponent)CreateComponent(index, typeof(FishRun.EyeSoltComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveEyeSolt() {
        RemoveComponent(GameComponentsLookup.EyeSolt);
    }
}
