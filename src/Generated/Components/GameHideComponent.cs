public partial class GameEntity {

    /// <summary>
    /// Static, so this one instance may sit on many entities at once when their pools were empty.
    /// </summary>
    static readonly HideComponent hideComponent = new HideComponent();

    public bool isHide {
        get { return HasComponent(GameComponentsLookup.Hide); }
        set {
            // If the presence of the flag does not change, neither AddComponent nor
            // RemoveComponent is called.
            if (value != isHide) {
                var index = GameComponentsLookup.Hide;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : hideComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
