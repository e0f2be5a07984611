    /// <summary>
    /// Maps each Game component to a fixed integer index, and keeps its display name and runtime
    /// type at that same index. Entities store components in slots addressed by these constants.
    /// Contexts size their slot arrays from TotalComponents, and the two arrays feed the context
    /// info that names and types those slots. The constants, componentNames and componentTypes are
    /// three parallel lists that must stay in step: entry i of each array describes the component
    /// whose constant equals i.
    /// </summary>
    public static class GameComponentsLookup {
        /// <summary>
        /// Indices follow the alphabetical order of the full type names, ignoring case. For
        /// example, "AddManaAbilityComponent" sorts before "AddManaComponent", giving
        /// AddManaAbility = 4 and AddMana = 5. HeadSlot = 54 comes before HUD = 57 because case is
        /// ignored. Adding or renaming a component renumbers every component sorted after it, so an
        /// index stored or sent elsewhere stops matching after such a change.
        /// </summary>
        public const int AnimationListener = 0;
        /// <summary>
        /// CameraSizeComponent has no namespace. Like AnimationListenerComponent and
        /// DestroyedListenerComponent, its full name sorts before every name starting with
        /// FishRun., so all three take the first three slots.
        /// </summary>
        public const int CameraSize = 1;
        public const int DestroyedListener = 2;
        /// <summary>
        /// First FishRun component. Every name from here through WorldConfig at 123 shares the
        /// FishRun. prefix, so the part after the prefix decides their order.
        /// </summary>
        public const int Accelerate = 3;
        public const int AddManaAbility = 4;
        public const int AddMana = 5;
        /// <summary>
        /// AI2 comes before AI because the character 2 sorts before the C of Component in
        /// AIComponent.
        /// </summary>
        public const int AI2 = 6;
        public const int AI = 7;
        public const int Animation = 8;
        public const int Animator = 9;
        public const int Asset = 10;
        public const int BiteImmunity = 11;
        public const int BiteTailCDTime = 12;
        public const int BiteTime = 13;
        public const int Buff = 14;
        public const int BuffContainer = 15;
        public const int BuffType = 16;
        /// <summary>
        /// Camera, DayStatus at 30, DayTime at 31, LocalPlayerPos at 69, Sight at 95, StarCount at
        /// 100, WorldConfig at 123 and LocalPlayer at 130 are the components that GameContext
        /// reaches through its single-holder accessors.
        /// </summary>
        public const int Camera = 17;
        public const int CanDeform = 18;
        public const int CanRespawn = 19;
        public const int Catcher = 20;
        public const int Caughter = 21;
        public const int ChangeSoul = 22;
        public const int Character = 23;
        public const int CharacterConfig = 24;
        public const int CharacterRespawn = 25;
        public const int Collider = 26;
        public const int ControlledCharacter = 27;
        public const int Creep = 28;
        public const int CreepConfig = 29;
        public const int DayStatus = 30;
        public const int DayTime = 31;
        public const int Dead = 32;
        public const int DeformArea = 33;
        /// <summary>
        /// DeformArea at 33 and DeformInput at 35 sit on either side of Deform at 34. After the
        /// shared Deform prefix, A sorts before the C of Component, and C sorts before I.
        /// </summary>
        public const int Deform = 34;
        public const int DeformInput = 35;
        public const int Destroyed = 36;
        public const int Duration = 37;
        public const int EffectContainer = 38;
        public const int EffectName = 39;
        public const int EffectRemoveByName = 40;
        public const int EffectTimer = 41;
        public const int EscapeProbAccumulate = 42;
        public const int Expired = 43;
        public const int EyeBall = 44;
        /// <summary>
        /// Eye sits between EyeBall at 44 and EyeSlot at 46 for the same reason: B, then the C of
        /// Component, then S.
        /// </summary>
        public const int Eye = 45;
        public const int EyeSlot = 46;
        public const int Facing = 47;
        public const int FishAttribute = 48;
        public const int Glitch = 49;
        public const int God = 50;
        public const int GodTempEffect = 51;
        public const int Grass = 52;
        public const int GrassTranslucence = 53;
        public const int HeadSlot = 54;
        public const int HitData = 55;
        public const int HitRecords = 56;
        public const int HUD = 57;
        public const int Id = 58;
        /// <summary>
        /// InputCapabilityFailure is the only type in this lookup without the Component suffix, so
        /// its name entry is the whole type name. It sorts after Id because d comes before n, and
        /// before Item because n comes before t.
        /// </summary>
        public const int InputCapabilityFailure = 59;
        public const int Item = 60;
        public const int ItemConfig = 61;
        public const int ItemConfigId = 62;
        public const int ItemFlash = 63;
        public const int ItemRespawn = 64;
        public const int ItemType = 65;
        public const int Layer = 66;
        public const int Level = 67;
        public const int Local = 68;
        public const int LocalPlayerPos = 69;
        public const int LocalPosition = 70;
        public const int LossMana = 71;
        public const int Mana = 72;
        public const int Mass = 73;
        public const int MaxLevel = 74;
        public const int MaxMana = 75;
        public const int MinMana = 76;
        public const int Model = 77;
        public const int ModelName = 78;
        public const int MoveDir = 79;
        public const int Movement = 80;
        public const int NightVision = 81;
        public const int Owner = 82;
        public const int PlayerAI = 83;
        /// <summary>
        /// PlayerAI at 83 comes before Player because A sorts before the C of Component, and
        /// PlayerHUD follows at 85 because C sorts before H.
        /// </summary>
        public const int Player = 84;
        public const int PlayerHUD = 85;
        public const int PlayerId = 86;
        public const int PlayerName = 87;
        /// <summary>
        /// Position is a FishRun type while PositionListener is unqualified, so the two sit 43
        /// slots apart (88 and 131). Rotation at 91 and RotationListener at 134 are split the same
        /// way.
        /// </summary>
        public const int Position = 88;
        public const int Rigidbody = 89;
        public const int Rock = 90;
        public const int Rotation = 91;
        public const int Scale = 92;
        public const int Shapechanger = 93;
        public const int ShapechangerConfig = 94;
        public const int Sight = 95;
        public const int Source = 96;
        public const int Speed = 97;
        public const int SpellId = 98;
        public const int Star = 99;
        public const int StarCount = 100;
        public const int StarRespawn = 101;
        public const int StarTarget = 102;
        /// <summary>
        /// StarTarget at 102 comes before StartSoulMana. With case ignored, the T of Target matches
        /// the t of Start, and then the a of Target sorts before the S of Soul.
        /// </summary>
        public const int StartSoulMana = 103;
        public const int Stun = 104;
        public const int Tail = 105;
        public const int TailSlot = 106;
        public const int Target = 107;
        public const int Time = 108;
        public const int Timer = 109;
        public const int Trigger = 110;
        /// <summary>
        /// Triggered sits between Trigger at 110 and TriggerEnter at 112. With case ignored,
        /// Triggered and TriggerEnter match through the e after Trigger, and then the d of
        /// Triggered sorts before the n of Enter. TriggerComponent sorts first because C comes
        /// before e.
        /// </summary>
        public const int Triggered = 111;
        public const int TriggerEnter = 112;
        public const int TriggerExit = 113;
        /// <summary>
        /// TriggerExited follows TriggerExit because the C of Component in TriggerExitComponent
        /// sorts before the e of ed.
        /// </summary>
        public const int TriggerExited = 114;
        public const int TriggerRecord = 115;
        /// <summary>
        /// UGrass comes before UnderneathGrass because, with case ignored, G sorts before n.
        /// </summary>
        public const int UGrass = 116;
        public const int UnderneathGrass = 117;
        public const int View = 118;
        public const int Weak = 119;
        public const int WeakMana = 120;
        public const int Weapon = 121;
        public const int WeaponSlot = 122;
        /// <summary>
        /// Last FishRun component. Every later index belongs to a type with no namespace.
        /// </summary>
        public const int WorldConfig = 123;
        /// <summary>
        /// GiantComponent has no namespace, and G sorts after the F of FishRun., so the unqualified
        /// types pick up again here instead of joining the first three slots.
        /// </summary>
        public const int Giant = 124;
        public const int Hide = 125;
        public const int ItemLife = 126;
        /// <summary>
        /// LayerListener is unqualified and sorts among the L names after FishRun, so it lands 61
        /// slots after the FishRun Layer at 66.
        /// </summary>
        public const int LayerListener = 127;
        public const int LevelDown = 128;
        public const int LevelUp = 129;
        /// <summary>
        /// LocalPlayer is unqualified, so it sits far from the FishRun LocalPlayerPos at 69 even
        /// though the names share a prefix. GameContext.SetLocalPlayer passes a GameEntity into
        /// this component.
        /// </summary>
        public const int LocalPlayer = 130;
        public const int PositionListener = 131;
        public const int RawTriggerData = 132;
        public const int ReduceMana = 133;
        public const int RotationListener = 134;
        /// <summary>
        /// Highest index, equal to TotalComponents minus one. TargetIdComponent is unqualified, so
        /// it sorts under T after every FishRun name and has no place next to Id at 58.
        /// </summary>
        public const int TargetId = 135;
    
        /// <summary>
        /// Count of component indices, one more than the highest constant. Contexts allocate this
        /// many slots per entity, so adding a component without raising this count leaves its index
        /// outside every entity's slot array.
        /// </summary>
        public const int TotalComponents = 136;
    
        /// <summary>
        /// Display names by index. Entry i is the type name with its namespace and a trailing
        /// Component removed, so FishRun.AccelerateComponent at index 3 becomes "Accelerate". The
        /// Game context info and matchers that label themselves with this array read names from
        /// here, so a shifted entry mislabels components without raising any error.
        /// </summary>
        public static readonly string[] componentNames = {
             "AnimationListener",
            "CameraSize",
            "DestroyedListener",
            "Accelerate",
            "AddManaAbility",
            "AddMana",
            "AI2",
            "AI",
            "Animation",
            "Animator",
            "Asset",
            "BiteImmunity",
            "BiteTailCDTime",
            "BiteTime",
            "Buff",
            "BuffContainer",
            "BuffType",
            "Camera",
            "CanDeform",
            "CanRespawn",
            "Catcher",
            "Caughter",
            "ChangeSoul",
            "Character",
            "CharacterConfig",
            "CharacterRespawn",
            "Collider",
            "ControlledCharacter",
            "Creep",
            "CreepConfig",
            "DayStatus",
            "DayTime",
            "Dead",
            "DeformArea",
            "Deform",
            "DeformInput",
            "Destroyed",
            "Duration",
            "EffectContainer",
            "EffectName",
            "EffectRemoveByName",
            "EffectTimer",
            "EscapeProbAccumulate",
            "Expired",
            "EyeBall",
            "Eye",
            "EyeSlot",
            "Facing",
            "FishAttribute",
            "Glitch",
            "God",
            "GodTempEffect",
            "Grass",
            "GrassTranslucence",
            "HeadSlot",
            "HitData",
            "HitRecords",
            "HUD",
            "Id",
            "InputCapabilityFailure",
            "Item",
            "ItemConfig",
            "ItemConfigId",
            "ItemFlash",
            "ItemRespawn",
            "ItemType",
            "Layer",
            "Level",
            "Local",
            "LocalPlayerPos",
            "LocalPosition",
            "LossMana",
            "Mana",
            "Mass",
            "MaxLevel",
            "MaxMana",
            "MinMana",
            "Model",
            "ModelName",
            "MoveDir",
            "Movement",
            "NightVision",
            "Owner",
            "PlayerAI",
            "Player",
            "PlayerHUD",
            "PlayerId",
            "PlayerName",
            "Position",
            "Rigidbody",
            "Rock",
            "Rotation",
            "Scale",
            "Shapechanger",
            "ShapechangerConfig",
            "Sight",
            "Source",
            "Speed",
            "SpellId",
            "Star",
            "StarCount",
            "StarRespawn",
            "StarTarget",
            "StartSoulMana",
            "Stun",
            "Tail",
            "TailSlot",
            "Target",
            "Time",
            "Timer",
            "Trigger",
            "Triggered",
            "TriggerEnter",
            "TriggerExit",
            "TriggerExited",
            "TriggerRecord",
            "UGrass",
            "UnderneathGrass",
            "View",
            "Weak",
            "WeakMana",
            "Weapon",
            "WeaponSlot",
            "WorldConfig",
            "Giant",
            "Hide",
            "ItemLife",
            "LayerListener",
            "LevelDown",
            "LevelUp",
            "LocalPlayer",
            "PositionListener",
            "RawTriggerData",
            "ReduceMana",
            "RotationListener",
            "TargetId"
        };
    
        /// <summary>
        /// Runtime types by index, passed with the names into the context info. Entry i must be the
        /// class whose constant is i; index 59, for example, holds FishRun.InputCapabilityFailure,
        /// which has no Component suffix.
        /// </summary>
        public static readonly System.Type[] componentTypes = {
             typeof(AnimationListenerComponent),
            typeof(CameraSizeComponent),
            typeof(DestroyedListenerComponent),
            typeof(FishRun.AccelerateComponent),
            typeof(FishRun.AddManaAbilityComponent),
            typeof(FishRun.AddManaComponent),
            typeof(FishRun.AI2Component),
            typeof(FishRun.AIComponent),
            typeof(FishRun.AnimationComponent),
            typeof(FishRun.AnimatorComponent),
            typeof(FishRun.AssetComponent),
            typeof(FishRun.BiteImmunityComponent),
            typeof(FishRun.BiteTailCDTimeComponent),
            typeof(FishRun.BiteTimeComponent),
            typeof(FishRun.BuffComponent),
            typeof(FishRun.BuffContainerComponent),
            typeof(FishRun.BuffTypeComponent),
            typeof(FishRun.CameraComponent),
            typeof(FishRun.CanDeformComponent),
            typeof(FishRun.CanRespawnComponent),
            typeof(FishRun.CatcherComponent),
            typeof(FishRun.CaughterComponent),
            typeof(FishRun.ChangeSoulComponent),
            typeof(FishRun.CharacterComponent),
            typeof(FishRun.CharacterConfigComponent),
            typeof(FishRun.CharacterRespawnComponent),
            typeof(FishRun.ColliderComponent),
            typeof(FishRun.ControlledCharacterComponent),
            typeof(FishRun.CreepComponent),
            typeof(FishRun.CreepConfigComponent),
            typeof(FishRun.DayStatusComponent),
            typeof(FishRun.DayTimeComponent),
            typeof(FishRun.DeadComponent),
            typeof(FishRun.DeformAreaComponent),
            typeof(FishRun.DeformComponent),
            typeof(FishRun.DeformInputComponent),
            typeof(FishRun.DestroyedComponent),
            typeof(FishRun.DurationComponent),
            typeof(FishRun.EffectContainerComponent),
            typeof(FishRun.EffectNameComponent),
            typeof(FishRun.EffectRemoveByNameComponent),
            typeof(FishRun.EffectTimerComponent),
            typeof(FishRun.EscapeProbAccumulateComponent),
            typeof(FishRun.ExpiredComponent),
            typeof(FishRun.EyeBallComponent),
            typeof(FishRun.EyeComponent),
            typeof(FishRun.EyeSlotComponent),
            typeof(FishRun.FacingComponent),
            typeof(FishRun.FishAttributeComponent),
            typeof(FishRun.GlitchComponent),
            typeof(FishRun.GodComponent),
            typeof(FishRun.GodTempEffectComponent),
            typeof(FishRun.GrassComponent),
            typeof(FishRun.GrassTranslucenceComponent),
            typeof(FishRun.HeadSlotComponent),
            typeof(FishRun.HitDataComponent),
            typeof(FishRun.HitRecordsComponent),
            typeof(FishRun.HUDComponent),
            typeof(FishRun.IdComponent),
            typeof(FishRun.InputCapabilityFailure),
            typeof(FishRun.ItemComponent),
            typeof(FishRun.ItemConfigComponent),
            typeof(FishRun.ItemConfigIdComponent),
            typeof(FishRun.ItemFlashComponent),
            typeof(FishRun.ItemRespawnComponent),
            typeof(FishRun.ItemTypeComponent),
            typeof(FishRun.LayerComponent),
            typeof(FishRun.LevelComponent),
            typeof(FishRun.LocalComponent),
            typeof(FishRun.LocalPlayerPosComponent),
            typeof(FishRun.LocalPositionComponent),
            typeof(FishRun.LossManaComponent),
            typeof(FishRun.ManaComponent),
            typeof(FishRun.MassComponent),
            typeof(FishRun.MaxLevelComponent),
            typeof(FishRun.MaxManaComponent),
            typeof(FishRun.MinManaComponent),
            typeof(FishRun.ModelComponent),
            typeof(FishRun.ModelNameComponent),
            typeof(FishRun.MoveDirComponent),
            typeof(FishRun.MovementComponent),
            typeof(FishRun.NightVisionComponent),
            typeof(FishRun.OwnerComponent),
            typeof(FishRun.PlayerAIComponent),
            typeof(FishRun.PlayerComponent),
            typeof(FishRun.PlayerHUDComponent),
            typeof(FishRun.PlayerIdComponent),
            typeof(FishRun.PlayerNameComponent),
            typeof(FishRun.PositionComponent),
            typeof(FishRun.RigidbodyComponent),
            typeof(FishRun.RockComponent),
            typeof(FishRun.RotationComponent),
            typeof(FishRun.ScaleComponent),
            typeof(FishRun.ShapechangerComponent),
            typeof(FishRun.ShapechangerConfigComponent),
            typeof(FishRun.SightComponent),
            typeof(FishRun.SourceComponent),
            typeof(FishRun.SpeedComponent),
            typeof(FishRun.SpellIdComponent),
            typeof(FishRun.StarComponent),
            typeof(FishRun.StarCountComponent),
            typeof(FishRun.StarRespawnComponent),
            typeof(FishRun.StarTargetComponent),
            typeof(FishRun.StartSoulManaComponent),
            typeof(FishRun.StunComponent),
            typeof(FishRun.TailComponent),
            typeof(FishRun.TailSlotComponent),
            typeof(FishRun.TargetComponent),
            typeof(FishRun.TimeComponent),
            typeof(FishRun.TimerComponent),
            typeof(FishRun.TriggerComponent),
            typeof(FishRun.TriggeredComponent),
            typeof(FishRun.TriggerEnterComponent),
            typeof(FishRun.TriggerExitComponent),
            typeof(FishRun.TriggerExitedComponent),
            typeof(FishRun.TriggerRecordComponent),
            typeof(FishRun.UGrassComponent),
            typeof(FishRun.UnderneathGrassComponent),
            typeof(FishRun.ViewComponent),
            typeof(FishRun.WeakComponent),
            typeof(FishRun.WeakManaComponent),
            typeof(FishRun.WeaponComponent),
            typeof(FishRun.WeaponSlotComponent),
            typeof(FishRun.WorldConfigComponent),
            typeof(GiantComponent),
            typeof(HideComponent),
            typeof(ItemLifeComponent),
            typeof(LayerListenerComponent),
            typeof(LevelDownComponent),
            typeof(LevelUpComponent),
            typeof(LocalPlayerComponent),
            typeof(PositionListenerComponent),
            typeof(RawTriggerDataComponent),
            typeof(ReduceManaComponent),
            typeof(RotationListenerComponent),
            typeof(TargetIdComponent)
        };
    }
