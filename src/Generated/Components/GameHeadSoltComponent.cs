public partial class GameEntity {

    public FishRun.HeadSoltComponent headSolt { get { return (FishRun.HeadSoltComponent)GetComponent(GameComponentsLookup.HeadSolt); } }
    public bool hasHeadSolt { get { return HasComponent(GameComponentsLookup.HeadSolt); } }

    public void AddHeadSolt(GameEntity newValue) {
        var index = GameComponentsLookup.HeadSolt;
        var component = (FishRun.HeadSoltComponent)CreateComponent(index, typeof(FishRun.HeadSoltComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceHeadSolt(GameEntity newValue) {
        var index = GameComponentsLookup.HeadSolt;
        var component = (FishRun.HeadSoltComponent)CreateComponent(index, typeof(FishRun.HeadSoltComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveHeadSolt() {
        RemoveComponent(GameComponentsLookup.HeadSolt);
    }
}
