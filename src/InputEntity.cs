    /// <summary>
    /// Adds typed accessors to an Input entity for its three components, each addressed by its
    /// InputComponentsLookup index. Input is a flag: the bool property adds or removes it, taking a
    /// pooled component or else one shared static instance, since the flag carries no data.
    /// InputDir and OperateId each get a getter, a has-check, and Add, Replace and Remove methods
    /// that build the component through CreateComponent, set its value, then hand it to the base
    /// entity.
    /// </summary>
    public sealed class InputEntity : Entitas.Entity {
        public bool isInput {
            get { return HasComponent(InputComponentsLookup.Input); }
            set {
                // Setting the value the flag already has does nothing, so AddComponent is never
                // asked to add the flag twice.
                if (value != isInput) {
                    var index = InputComponentsLookup.Input;
                    if (value) {
                        var componentPool = GetComponentPool(index);
                        var component = componentPool.Count > 0
                                ? componentPool.Pop()
                                : inputComponent;
    
                        AddComponent(index, component);
                    } else {
                        RemoveComponent(index);
                    }
                }
            }
        }
    
        public FishRun.InputDirComponent inputDir { get { return (FishRun.InputDirComponent)GetComponent(InputComponentsLookup.InputDir); } }
        public bool hasInputDir { get { return HasComponent(InputComponentsLookup.InputDir); } }
    
        /// <summary>
        /// AddComponent fails if InputDir is already present; use ReplaceInputDir to change an
        /// existing value.
        /// </summary>
        public void AddInputDir(UnityEngine.Vector2 newValue) {
            var index = InputComponentsLookup.InputDir;
            var component = CreateComponent<FishRun.InputDirComponent>(index);
            component.value = newValue;
            AddComponent(index, component);
        }
    
        public void ReplaceInputDir(UnityEngine.Vector2 newValue) {
            var index = InputComponentsLookup.InputDir;
            // Replace takes a fresh component from CreateComponent instead of changing the current
            // one, then swaps it in whether or not InputDir was present.
            var component = CreateComponent<FishRun.InputDirComponent>(index);
            component.value = newValue;
            ReplaceComponent(index, component);
        }
    
        public void RemoveInputDir() {
            RemoveComponent(InputComponentsLookup.InputDir);
        }
    
        public FishRun.OperateIdComponent operateId { get { return (FishRun.OperateIdComponent)GetComponent(InputComponentsLookup.OperateId); } }
        public bool hasOperateId { get { return HasComponent(InputComponentsLookup.OperateId); } }
    
        public void AddOperateId(int newValue) {
            var index = InputComponentsLookup.OperateId;
            var component = CreateComponent<FishRun.OperateIdComponent>(index);
            component.value = newValue;
            AddComponent(index, component);
        }
    
        public void ReplaceOperateId(int newValue) {
            var index = InputComponentsLookup.OperateId;
            var component = CreateComponent<FishRun.OperateIdComponent>(index);
            component.value = newValue;
            ReplaceComponent(index, component);
        }
    
        public void RemoveOperateId() {
            RemoveComponent(InputComponentsLookup.OperateId);
        }
    
        /// <summary>
        /// Static and readonly, so this one object can sit on many entities at once; it must never
        /// hold per-entity data.
        /// </summary>
        private readonly static FishRun.InputComponent inputComponent = new FishRun.InputComponent();
    }
