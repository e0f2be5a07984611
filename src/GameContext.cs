    /// <summary>
    /// Holds Game entities and gives direct access to the components meant to exist on at most one
    /// entity at a time: camera, day status, day time, local player, local player position, sight,
    /// star count and world config. Each of these gets the same members: an entity getter that
    /// finds the holder through the context's cached group, a component getter, a has-check, a Set
    /// that creates a fresh entity holding only that component, a Replace that sets or updates, and
    /// a Remove that destroys the holder. Call Set only when no holder exists, or use Replace,
    /// because Set fails when a holder is already present.
    /// </summary>
    public sealed class GameContext : Entitas.Context<GameEntity> {
        /// <summary>
        /// GameComponentsLookup.TotalComponents comes first, because every entity sizes its
        /// component slots from it. The 0 is the first creation index handed out. SafeAERC records
        /// each owner that retains an entity, so a release by an owner that never retained it fails
        /// instead of miscounting.
        /// </summary>
        public GameContext() : base(GameComponentsLookup.TotalComponents, 0, new Entitas.ContextInfo("Game",GameComponentsLookup.componentNames, GameComponentsLookup.componentTypes), (entity) => {
            return new Entitas.SafeAERC(entity);
        }) {
        }
        /// <summary>
        /// GetSingleEntity returns null when no entity has Camera and throws when more than one
        /// does. Adding CameraComponent directly to a second entity, bypassing SetCamera, therefore
        /// makes every Camera accessor here fail.
        /// </summary>
        public GameEntity cameraEntity {
            get {
                return this.GetGroup(GameMatcher.Camera).GetSingleEntity();
            }
        }
        /// <summary>
        /// Reads through cameraEntity, so with no holder this dereferences null and throws; check
        /// hasCamera first.
        /// </summary>
        public FishRun.CameraComponent camera {
            get {
                return this.cameraEntity.camera;
            }
        }
        /// <summary>
        /// Costs a group lookup rather than a field read, and it also throws in the multiple-holder
        /// case described on cameraEntity.
        /// </summary>
        public bool hasCamera {
            get {
                return cameraEntity != null;
            }
        }
        /// <summary>
        /// The check keeps Camera unique per context: a second Set throws instead of creating
        /// another holder. The new entity starts with only CameraComponent and is returned so the
        /// caller can add more to it.
        /// </summary>
        public GameEntity SetCamera(UnityEngine.Camera newValue) {
            if (hasCamera) {
                throw new Entitas.EntitasException("Could not set Camera!\n" + this + " already has an entity with FishRun.CameraComponent!", "You should check if the context already has a cameraEntity before setting it or use context.ReplaceCamera().");
            }
            var entity = CreateEntity();
            entity.AddCamera(newValue);
            return entity;
        }
        /// <summary>
        /// Works whether or not a holder exists. With none, it creates one through SetCamera;
        /// otherwise it swaps the value on the existing entity, which keeps its other components.
        /// </summary>
        public void ReplaceCamera(UnityEngine.Camera newValue) {
            var entity = cameraEntity;
            if (entity == null) {
                entity = SetCamera(newValue);
            } else {
                entity.ReplaceCamera(newValue);
            }
        }
        /// <summary>
        /// Destroys the whole holder entity, not just the component, so anything else added to that
        /// entity goes too. With no holder, cameraEntity is null and this throws.
        /// </summary>
        public void RemoveCamera() {
            cameraEntity.Destroy();
        }
        /// <summary>
        /// Same single-holder lookup as Camera, keyed on the DayStatus group; the stored value is a
        /// FishRun.DayStatus.
        /// </summary>
        public GameEntity dayStatusEntity {
            get {
                return this.GetGroup(GameMatcher.DayStatus).GetSingleEntity();
            }
        }
        public FishRun.DayStatusComponent dayStatus {
            get {
                return this.dayStatusEntity.dayStatus;
            }
        }
        public bool hasDayStatus {
            get {
                return dayStatusEntity != null;
            }
        }
        public GameEntity SetDayStatus(FishRun.DayStatus newValue) {
            if (hasDayStatus) {
                throw new Entitas.EntitasException("Could not set DayStatus!\n" + this + " already has an entity with FishRun.DayStatusComponent!", "You should check if the context already has a dayStatusEntity before setting it or use context.ReplaceDayStatus().");
            }
            var entity = CreateEntity();
            entity.AddDayStatus(newValue);
            return entity;
        }
        /// <summary>
        /// Set, Replace and Remove for DayStatus follow the Camera versions step for step,
        /// including the throw on a second Set and the throw on Remove with no holder.
        /// </summary>
        public void ReplaceDayStatus(FishRun.DayStatus newValue) {
            var entity = dayStatusEntity;
            if (entity == null) {
                entity = SetDayStatus(newValue);
            } else {
                entity.ReplaceDayStatus(newValue);
            }
        }
        public void RemoveDayStatus() {
            dayStatusEntity.Destroy();
        }
        /// <summary>
        /// Day time is a float held on its own holder entity, separate from the DayStatus holder,
        /// so the two can be present or absent independently.
        /// </summary>
        public GameEntity dayTimeEntity {
            get {
                return this.GetGroup(GameMatcher.DayTime).GetSingleEntity();
            }
        }
        public FishRun.DayTimeComponent dayTime {
            get {
                return this.dayTimeEntity.dayTime;
            }
        }
        public bool hasDayTime {
            get {
                return dayTimeEntity != null;
            }
        }
        public GameEntity SetDayTime(float newValue) {
            if (hasDayTime) {
                throw new Entitas.EntitasException("Could not set DayTime!\n" + this + " already has an entity with FishRun.DayTimeComponent!", "You should check if the context already has a dayTimeEntity before setting it or use context.ReplaceDayTime().");
            }
            var entity = CreateEntity();
            entity.AddDayTime(newValue);
            return entity;
        }
        public void ReplaceDayTime(float newValue) {
            var entity = dayTimeEntity;
            if (entity == null) {
                entity = SetDayTime(newValue);
            } else {
                entity.ReplaceDayTime(newValue);
            }
        }
        public void RemoveDayTime() {
            dayTimeEntity.Destroy();
        }
        /// <summary>
        /// The LocalPlayer holder is a separate entity whose component stores another GameEntity.
        /// localPlayerEntity is that holder, not the player entity itself; the stored entity is
        /// held in LocalPlayerComponent.
        /// </summary>
        public GameEntity localPlayerEntity {
            get {
                return this.GetGroup(GameMatcher.LocalPlayer).GetSingleEntity();
            }
        }
        public LocalPlayerComponent localPlayer {
            get {
                return this.localPlayerEntity.localPlayer;
            }
        }
        public bool hasLocalPlayer {
            get {
                return localPlayerEntity != null;
            }
        }
        /// <summary>
        /// newValue goes into AddLocalPlayer and is not made the holder itself, so every successful
        /// Set creates one more entity besides the one passed in.
        /// </summary>
        public GameEntity SetLocalPlayer(GameEntity newValue) {
            if (hasLocalPlayer) {
                throw new Entitas.EntitasException("Could not set LocalPlayer!\n" + this + " already has an entity with LocalPlayerComponent!", "You should check if the context already has a localPlayerEntity before setting it or use context.ReplaceLocalPlayer().");
            }
            var entity = CreateEntity();
            entity.AddLocalPlayer(newValue);
            return entity;
        }
        public void ReplaceLocalPlayer(GameEntity newValue) {
            var entity = localPlayerEntity;
            if (entity == null) {
                entity = SetLocalPlayer(newValue);
            } else {
                entity.ReplaceLocalPlayer(newValue);
            }
        }
        /// <summary>
        /// Destroys the holder created by SetLocalPlayer, which is a different entity from the one
        /// passed in.
        /// </summary>
        public void RemoveLocalPlayer() {
            localPlayerEntity.Destroy();
        }
        /// <summary>
        /// Holds a Vector3 on its own holder entity, apart from the LocalPlayer holder, so the
        /// position and the player reference are set and removed independently.
        /// </summary>
        public GameEntity localPlayerPosEntity {
            get {
                return this.GetGroup(GameMatcher.LocalPlayerPos).GetSingleEntity();
            }
        }
        public FishRun.LocalPlayerPosComponent localPlayerPos {
            get {
                return this.localPlayerPosEntity.localPlayerPos;
            }
        }
        public bool hasLocalPlayerPos {
            get {
                return localPlayerPosEntity != null;
            }
        }
        public GameEntity SetLocalPlayerPos(UnityEngine.Vector3 newValue) {
            if (hasLocalPlayerPos) {
                throw new Entitas.EntitasException("Could not set LocalPlayerPos!\n" + this + " already has an entity with FishRun.LocalPlayerPosComponent!", "You should check if the context already has a localPlayerPosEntity before setting it or use context.ReplaceLocalPlayerPos().");
            }
            var entity = CreateEntity();
            entity.AddLocalPlayerPos(newValue);
            return entity;
        }
        public void ReplaceLocalPlayerPos(UnityEngine.Vector3 newValue) {
            var entity = localPlayerPosEntity;
            if (entity == null) {
                entity = SetLocalPlayerPos(newValue);
            } else {
                entity.ReplaceLocalPlayerPos(newValue);
            }
        }
        public void RemoveLocalPlayerPos() {
            localPlayerPosEntity.Destroy();
        }
        /// <summary>
        /// Sight is a float kept on a single holder, following the Camera pattern.
        /// </summary>
        public GameEntity sightEntity {
            get {
                return this.GetGroup(GameMatcher.Sight).GetSingleEntity();
            }
        }
        public FishRun.SightComponent sight {
            get {
                return this.sightEntity.sight;
            }
        }
        public bool hasSight {
            get {
                return sightEntity != null;
            }
        }
        public GameEntity SetSight(float newValue) {
            if (hasSight) {
                throw new Entitas.EntitasException("Could not set Sight!\n" + this + " already has an entity with FishRun.SightComponent!", "You should check if the context already has a sightEntity before setting it or use context.ReplaceSight().");
            }
            var entity = CreateEntity();
            entity.AddSight(newValue);
            return entity;
        }
        public void ReplaceSight(float newValue) {
            var entity = sightEntity;
            if (entity == null) {
                entity = SetSight(newValue);
            } else {
                entity.ReplaceSight(newValue);
            }
        }
        public void RemoveSight() {
            sightEntity.Destroy();
        }
        /// <summary>
        /// Star count is an int kept on a single holder, following the Camera pattern.
        /// </summary>
        public GameEntity starCountEntity {
            get {
                return this.GetGroup(GameMatcher.StarCount).GetSingleEntity();
            }
        }
        public FishRun.StarCountComponent starCount {
            get {
                return this.starCountEntity.starCount;
            }
        }
        public bool hasStarCount {
            get {
                return starCountEntity != null;
            }
        }
        /// <summary>
        /// hasStarCount reads the whole StarCount group, so a StarCount added to any entity through
        /// AddStarCount also blocks this call, not only a holder made by an earlier Set.
        /// </summary>
        public GameEntity SetStarCount(int newValue) {
            if (hasStarCount) {
                throw new Entitas.EntitasException("Could not set StarCount!\n" + this + " already has an entity with FishRun.StarCountComponent!", "You should check if the context already has a starCountEntity before setting it or use context.ReplaceStarCount().");
            }
            var entity = CreateEntity();
            entity.AddStarCount(newValue);
            return entity;
        }
        public void ReplaceStarCount(int newValue) {
            var entity = starCountEntity;
            if (entity == null) {
                entity = SetStarCount(newValue);
            } else {
                entity.ReplaceStarCount(newValue);
            }
        }
        public void RemoveStarCount() {
            starCountEntity.Destroy();
        }
        /// <summary>
        /// The value type is the unqualified WorldConfig, while the component wrapping it is
        /// FishRun.WorldConfigComponent.
        /// </summary>
        public GameEntity worldConfigEntity {
            get {
                return this.GetGroup(GameMatcher.WorldConfig).GetSingleEntity();
            }
        }
        public FishRun.WorldConfigComponent worldConfig {
            get {
                return this.worldConfigEntity.worldConfig;
            }
        }
        public bool hasWorldConfig {
            get {
                return worldConfigEntity != null;
            }
        }
        public GameEntity SetWorldConfig(WorldConfig newValue) {
            if (hasWorldConfig) {
                throw new Entitas.EntitasException("Could not set WorldConfig!\n" + this + " already has an entity with FishRun.WorldConfigComponent!", "You should check if the context already has a worldConfigEntity before setting it or use context.ReplaceWorldConfig().");
            }
            var entity = CreateEntity();
            entity.AddWorldConfig(newValue);
            return entity;
        }
        /// <summary>
        /// With no holder this creates one through SetWorldConfig; otherwise it replaces the value
        /// on the existing holder and keeps that entity's other components.
        /// </summary>
        public void ReplaceWorldConfig(WorldConfig newValue) {
            var entity = worldConfigEntity;
            if (entity == null) {
                entity = SetWorldConfig(newValue);
            } else {
                entity.ReplaceWorldConfig(newValue);
            }
        }
        /// <summary>
        /// Like the other Remove methods, this destroys the holder entity and throws when none
        /// exists.
        /// </summary>
        public void RemoveWorldConfig() {
            worldConfigEntity.Destroy();
        }
    }
