public partial class GameEntity {

    /// <summary>
    /// Cast without a presence check, so test hasModel before reading model.value.
    /// </summary>
    public FishRun.ModelComponent model { get { return (FishRun.ModelComponent)GetComponent(GameComponentsLookup.Model); } }
    public bool hasModel { get { return HasComponent(GameComponentsLookup.Model); } }

    /// <summary>
    /// Stores the UnityEngine.GameObject reference itself. The scene object is neither copied nor
    /// created here, and RemoveModel only detaches the component without destroying the object.
    /// </summary>
    public void AddModel(UnityEngine.GameObject newValue) {
        var index = GameComponentsLookup.Model;
        var component = (FishRun.ModelComponent)CreateComponent(index, typeof(FishRun.ModelComponent));
        component.value = newValue;
        AddComponent(index, component);
    }

    public void ReplaceModel(UnityEngine.GameObject newValue) {
        var index = GameComponentsLookup.Model;
        var component = (FishRun.ModelComponent)CreateComponent(index, typeof(FishRun.ModelComponent));
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveModel() {
        RemoveComponent(GameComponentsLookup.Model);
    }
}
