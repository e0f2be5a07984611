    /// <summary>
    /// Holds Input entities and gives direct access to three components meant for one entity each:
    /// the Input flag, the InputDir vector and the OperateId integer. InputDir and OperateId use
    /// the same get, check, set, replace and remove members as the single-holder components of the
    /// Game context. Input carries no value, so it is read and written through one bool property.
    /// </summary>
    public sealed class InputContext : Entitas.Context<InputEntity> {
        /// <summary>
        /// Sized by InputComponentsLookup.TotalComponents. The rest mirrors the Game
        /// context setup.
        /// </summary>
        public InputContext() : base(InputComponentsLookup.TotalComponents, 0, new Entitas.ContextInfo("Input",InputComponentsLookup.componentNames, InputComponentsLookup.componentTypes), (entity) => {
            return new Entitas.SafeAERC(entity);
        }) {
        }
        public InputEntity inputEntity {
            get {
                return this.GetGroup(InputMatcher.Input).GetSingleEntity();
            }
        }
        /// <summary>
        /// True when an entity carries the Input flag. Like the other getters, it throws through
        /// GetSingleEntity if more than one entity does.
        /// </summary>
        public bool isInput {
            get {
                return inputEntity != null;
            }
            set {
                var entity = inputEntity;
                // Acts only when the requested state differs from the current one. Setting true
                // twice leaves one holder, and setting false with no holder does nothing.
                if (value != (entity != null)) {
                    if (value) {
                        // A fresh entity receives the flag; an existing entity, such as the
                        // InputDir holder, is never reused for it.
                        CreateEntity().isInput = true;
                    } else {
                        // Clearing the flag destroys the whole holder entity, including any other
                        // component placed on that same entity.
                        entity.Destroy();
                    }
                }
            }
        }
        public InputEntity inputDirEntity {
            get {
                return this.GetGroup(InputMatcher.InputDir).GetSingleEntity();
            }
        }
        public FishRun.InputDirComponent inputDir {
            get {
                return this.inputDirEntity.inputDir;
            }
        }
        public bool hasInputDir {
            get {
                return inputDirEntity != null;
            }
        }
        public InputEntity SetInputDir(UnityEngine.Vector2 newValue) {
            if (hasInputDir) {
                throw new Entitas.EntitasException("Could not set InputDir!\n" + this + " already has an entity with FishRun.InputDirComponent!", "You should check if the context already has a inputDirEntity before setting it or use context.ReplaceInputDir().");
            }
            var entity = CreateEntity();
            entity.AddInputDir(newValue);
            return entity;
        }
        /// <summary>
        /// Creates the holder when absent, otherwise replaces the vector on the existing holder.
        /// </summary>
        public void ReplaceInputDir(UnityEngine.Vector2 newValue) {
            var entity = inputDirEntity;
            if (entity == null) {
                entity = SetInputDir(newValue);
            } else {
                entity.ReplaceInputDir(newValue);
            }
        }
        public void RemoveInputDir() {
            inputDirEntity.Destroy();
        }
        public InputEntity operateIdEntity {
            get {
                return this.GetGroup(InputMatcher.OperateId).GetSingleEntity();
            }
        }
        public FishRun.OperateIdComponent operateId {
            get {
                return this.operateIdEntity.operateId;
            }
        }
        public bool hasOperateId {
            get {
                return operateIdEntity != null;
            }
        }
        public InputEntity SetOperateId(int newValue) {
            if (hasOperateId) {
                throw new Entitas.EntitasException("Could not set OperateId!\n" + this + " already has an entity with FishRun.OperateIdComponent!", "You should check if the context already has a operateIdEntity before setting it or use context.ReplaceOperateId().");
            }
            var entity = CreateEntity();
            entity.AddOperateId(newValue);
            return entity;
        }
        public void ReplaceOperateId(int newValue) {
            var entity = operateIdEntity;
            if (entity == null) {
                entity = SetOperateId(newValue);
            } else {
                entity.ReplaceOperateId(newValue);
            }
        }
        /// <summary>
        /// Throws when no OperateId holder exists, as RemoveInputDir does for InputDir.
        /// </summary>
        public void RemoveOperateId() {
            operateIdEntity.Destroy();
        }
    }
