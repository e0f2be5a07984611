/*
 * Builds the game entities for a battle and picks their spawn positions: players and their
 * characters, stars, items, creeps, shapechangers, rocks, grass and attached parts. Entities go
 * through CreateGameEntity, which stamps each with the next value of the shared id counter.
 * Composite entities are built by creating a part and then attaching it: the part gets an Owner
 * pointing at its parent, and the parent gets a slot component pointing back. Random world
 * positions avoid the rectangles given to SetNoClickRects, so those rectangles only take effect
 * for spawns made after they are set.
 */
using System.Collections.Generic;
using Config;
using UnityEngine;

namespace FishRun
{
    public class CreatorService : Service
    {
        /// <summary>
        /// Static, so ids keep counting up across instances; GameController starts each battle at 1.
        /// </summary>
        public static int id = 1;

        /// <summary>
        /// Rectangles that spawns must avoid, each packed as (x1, y1, x2, y2): x and z bound the
        /// horizontal range and y and w the vertical one, in either order. The field stays null
        /// until SetNoClickRects is called, and while it is null every position is allowed.
        /// </summary>
        private List<Vector4> NoClickRect;

        public CreatorService(Contexts contexts) : base(contexts)
        {
        }

        public static int GenId()
        {
            // Post-increment returns the current value and then bumps it, so with id at 1 the
            // first call yields 1 and leaves 2.
            return id++;
        }

        /// <summary>
        /// A player is split into two entities: this player entity holds identity and control, and
        /// a character entity holds the fish body. The two are linked both ways through
        /// ControlledCharacter and Owner.
        /// </summary>
        public GameEntity CreatePlayer(BattlePlayer player, Vector3 pos)
        {
            var et = CreateGameEntity();
            et.isPlayer = true;
            et.isLocal = player.IsLocal;
            if (player.IsLocal)
            {
                _contexts.game.SetLocalPlayer(et);
            }

            et.AddPlayerId(player.Id);
            et.AddPlayerName(player.PlayerName);
            if (player.IsPlayerAI)
            {
                et.AddPlayerAI(new PlayerAIParam(1));
            }

            // Starting mana comes from the newbie value while the tutorial flow runs, and from the
            // normal world setting otherwise.
            var initMana = Singleton<NewBieController>.Instance.IsInNewbieProcess()
                ? _contexts.game.worldConfig.value.InitManaWhenNewbie
                : _contexts.game.worldConfig.value.initMana;

            // Only levels 2 to 5 get a bonus equal to that level's MinMana. For example, level 3
            // with initMana 100 and MinMana 50 starts on 150, while level 1 or a level above 5
            // keeps the base amount.
            if (player.Level > 1 && player.Level <= 5)
            {
                initMana = Singleton<ConfigManager>.Instance.GetFishConfigByLevel(player.Level).MinMana + initMana;
            }
            
            var characterEt = CreateCharacter(player.Level, pos, initMana);
            et.AddControlledCharacter(characterEt);
            characterEt.AddOwner(et);

            return et;
        }

        /// <summary>
        /// The level picks the fish config that sets the movement attributes. That config is kept
        /// as CharacterConfig, which GiantBuffExecutor restores from when the Giant buff ends.
        /// </summary>
        public GameEntity CreateCharacter(int level, Vector3 pos, int mana)
        {
            var et = CreateGameEntity();
            et.isCharacter = true;
            et.AddAsset("Assets/Player");

            et.AddMoveDir(Vector3.zero);
            et.AddFacing(Vector2.right);
            et.AddSpeed(0);
            et.AddPosition(pos);
            et.AddRotation(Quaternion.identity);

            var fishConfig = Singleton<ConfigManager>.Instance.GetFishConfigByLevel(level);
            et.AddFishAttribute(fishConfig.MaxSpeed,
                fishConfig.F, fishConfig.A, fishConfig.B, fishConfig.C, fishConfig.P,
                fishConfig.MinSpeedFactor, fishConfig.MinTurnRate, fishConfig.MaxTurnRate, fishConfig.ReduceMana);
            et.AddCharacterConfig(fishConfig);

            et.AddLayer(EnumLayer.Character);

            et.AddLevel(level);
            // The level cap is fixed at 5 here, whatever level is passed in.
            et.AddMaxLevel(5);
            et.AddMana(mana);

            // StartSoulMana starts at zero and is banked by the ChangeSoul buff.
            et.AddStartSoulMana(0);

            // Keyed by BuffType, so a character holds at most one buff entity per type.
            et.AddBuffContainer(new Dictionary<BuffType, GameEntity>());
            et.isChangeSoul = false;

            var tailEt = CreateTail();
            AttachTail(tailEt, et);

            // CreatePlayerID ignores its pos argument, so the HUD entity starts at the origin.
            var headEt = CreatePlayerID(pos);
            AttachPlayerHUD(headEt, et);

            var eyeEt = CreateEyeBall("EyeBall");
            AttachEyeBall(eyeEt, et);

            return et;
        }

        public void CreateStars(int count)
        {
            for (int i = 0; i < count; i++)
            {
                var pos = GetRandomPos();
                CreateStar(pos);
            }
        }

        public void CreateStars(int count, Vector3 pos, float offsetX, float offsetY)
        {
            for (int i = 0; i < count; i++)
            {
                var randomPos = GetRandomPos(pos, offsetX, offsetY);
                CreateStar(randomPos);
            }
        }

        public GameEntity CreateStar(Vector3 pos)
        {
            var et = CreateGameEntity();
            et.isStar = true;
            et.AddAsset("Assets/Star");

            et.AddPosition(pos);
            et.AddRotation(Quaternion.identity);
            et.AddModelName("Models/Star");
            et.AddLayer(EnumLayer.Star);

            return et;
        }

        /// <summary>
        /// For each item id in the world's initial list, spawns RespawnCount copies of that item at
        /// random free positions and starts one respawn timer for it.
        /// </summary>
        public void ItemRespawn()
        {
            var itemList = Contexts.sharedInstance.game.worldConfig.value.initItemList;
            for (int i = 0; i < itemList.Count; i++)
            {
                var itemConfig = Singleton<ConfigManager>.Instance.GetItemConfig(itemList[i]);
                CreateItems(itemConfig);
                Singleton<Services>.Instance.TimerService.CreateItemRespawnTimer(itemConfig);
            }
        }

        /// <summary>
        /// 根据道具配置，创建 n 个道具
        /// </summary>
        public void CreateItems(ItemConfig itemConfig)
        {
            for (int i = 0; i < itemConfig.RespawnCount; i++)
            {
                var pos = GetRandomPos();
                CreateItem(pos, itemConfig);
            }
        }

        public GameEntity CreateItem(Vector3 pos, ItemConfig itemConfig)
        {
            var et = CreateGameEntity();
            et.isItem = true;
            et.AddAsset(itemConfig.AssetName);

            et.AddPosition(pos);
            et.AddRotation(Quaternion.identity);

            et.AddLevel(itemConfig.Level);
            et.AddItemConfig(itemConfig);
            et.AddLayer(EnumLayer.Item);
            et.AddItemType((ItemEnumType) itemConfig.ItemType);

            return et;
        }

        /// <summary>
        /// Spawns at a born-position config entry; an unknown id puts the creep at the origin.
        /// </summary>
        public GameEntity CreateCreep(int bornID, int configID)
        {
            var pos = GetPlayerBornPos(bornID);
            return CreateCreep(pos, configID);
        }
        
        public GameEntity CreateCreep(Vector3 pos, int configID)
        {
            var et = CreateGameEntity();
            et.isCreep = true;

            var config = Singleton<ConfigManager>.Instance.GetCreepConfigById(configID);
            // With no config found, the entity is still returned, carrying only its id and the
            // creep flag.
            if (config != null)
            {
                et.AddCreepConfig(config);
                et.AddAsset(config.AsssetPath);

                et.AddMoveDir(Vector3.zero);
                et.AddFacing(Vector2.right);
                // Patrol speed is configured in hundredths, so 150 becomes 1.5.
                et.AddSpeed(config.Patrolspeed * 0.01f);
                et.AddPosition(pos);
                et.AddRotation(Quaternion.identity);
                et.AddLayer(EnumLayer.Creep);
                et.AddScale(Vector3.one);
                // Only AI id 1 gets an AI component, starting in the Birth state with a patrol
                // time of 2. Other AI ids get no AI component.
                if (config.AIID == 1)
                {
                    et.AddAI(new AIParam()
                    {
                        status = AIStatus.Birth,
                        patrolTime = 2,
                        Target = null,
                        AttackCD = 0
                    });
                }

                var eye = CreateEyeBall();
                AttachEyeBall(eye, et);
            }

            return et;
        }

        /// <summary>
        /// Wraps rock objects already placed in the scene rather than spawning new ones. Children
        /// without a URock component are skipped, and a missing Rock parent makes this call do
        /// nothing.
        /// </summary>
        public void InitRock()
        {
            var parent = SingletonMono<GameController>.Instance.GetParent(EnumLayer.Rock);
            if (parent == null)
            {
                return;
            }

            for (int k = 0; k < parent.childCount; k++)
            {
                var trans = parent.GetChild(k);
                if (trans != null && trans.GetComponent<URock>())
                {
                    var et = CreateGameEntity();
                    et.isRock = true;
                    et.AddPosition(trans.position);
                    et.AddRotation(trans.rotation);
                    et.AddLayer(EnumLayer.Environment);
                    // The asset name is left empty, and the existing scene object is set directly
                    // as the model.
                    et.AddAsset(string.Empty);
                    et.ReplaceModel(trans.gameObject);
                }
            }
        }

        /// <summary>
        /// Wraps scene objects the same way as InitRock, but for UGrass children, which go on the
        /// Shade layer.
        /// </summary>
        public void InitGrass()
        {
            var parent = SingletonMono<GameController>.Instance.GetParent(EnumLayer.Grass);
            if (parent == null)
            {
                return;
            }

            for (int k = 0; k < parent.childCount; k++)
            {
                var trans = parent.GetChild(k);
                if (trans != null && trans.GetComponent<UGrass>())
                {
                    var et = CreateGameEntity();
                    et.isGrass = true;
                    et.AddPosition(trans.position);
                    et.AddRotation(trans.rotation);
                    et.AddLayer(EnumLayer.Shade);
                    et.AddAsset(string.Empty);
                    et.ReplaceModel(trans.gameObject);
                }
            }
        }

        public GameEntity CreateShapechanger(int configId, Vector3 pos)
        {
            var et = CreateGameEntity();
            et.isShapechanger = true;
            var config = Singleton<ConfigManager>.Instance.GetShapechangeConfigByID(configId);
            // Without a config, the entity still gets position, rotation, layer and scale, but no
            // asset or config component.
            if (config != null)
            {
                et.AddShapechangerConfig(config);
                et.AddAsset(config.AsssetPath);
                Debug.Log("Shapechanger :" + config.AsssetPath);
            }

            et.AddPosition(pos);
            et.AddRotation(Quaternion.identity);
            et.AddLayer(EnumLayer.Shapechanger);
            et.AddScale(Vector3.one);

            // Each shapechanger gets its own instance of the DeformArea prefab. If the prefab is
            // missing from Resources, the entity has no DeformArea component.
            var deformAreaPrefab = Resources.Load<GameObject>("Prefabs/Shapechanger/DeformArea");
            if (deformAreaPrefab != null)
            {
                var deformArea = GameObject.Instantiate(deformAreaPrefab);
                et.AddDeformArea(deformArea);
            }

            return et;
        }

        /// <summary>
        /// Every entity this service makes is created here, so each one gets a fresh Id from GenId.
        /// </summary>
        public GameEntity CreateGameEntity()
        {
            var et = Contexts.sharedInstance.game.CreateEntity();
            et.AddId(GenId());
            return et;
        }

        public GameEntity CreateWeapon()
        {
            var et = CreateGameEntity();
            et.isWeapon = true;
            et.AddAsset("Mouth");
            et.AddLayer(EnumLayer.Weapon);
            // Offset forward along z from the owner; the tail created below sits behind it at
            // -0.7.
            et.AddLocalPosition(new Vector3(0, 0, 0.6f));
            et.AddPosition(Vector3.zero);
            et.AddRotation(Quaternion.identity);
            return et;
        }

        /// <summary>
        /// Links both ways (weapon Owner, parent WeaponSlot) and snaps the weapon to the parent's
        /// current position. The parent must already have a Position.
        /// </summary>
        public void AttachWeapon(GameEntity weapon, GameEntity parent)
        {
            weapon.ReplaceOwner(parent);
            parent.AddWeaponSlot(weapon);
            weapon.ReplacePosition(parent.position.value);
        }

        public GameEntity CreateTail()
        {
            var et = CreateGameEntity();
            et.isTail = true;
            et.AddAsset("Assets/Tail");
            et.AddLayer(EnumLayer.Tail);
            et.AddLocalPosition(new Vector3(0, 0, -0.7f));
            et.AddPosition(Vector3.zero);
            et.AddRotation(Quaternion.identity);
            return et;
        }

        public void AttachTail(GameEntity tail, GameEntity parent)
        {
            tail.ReplaceOwner(parent);
            parent.AddTailSlot(tail);
            tail.ReplacePosition(parent.position.value);
        }

        // 和 玩家绑定的头部 UI 
        public GameEntity CreatePlayerID(Vector3 pos)
        {
            var et = CreateGameEntity();
            et.AddHUD("PlayerHUD");
            et.AddPosition(Vector3.zero);
            return et;
        }

        /// <summary>
        /// Only links owner and slot; unlike the weapon and tail attach methods, it copies no
        /// position.
        /// </summary>
        public void AttachPlayerHUD(GameEntity head, GameEntity parent)
        {
            head.ReplaceOwner(parent);
            parent.AddHeadSlot(head);
        }

        public GameEntity CreateEyeBall(string modelName = "EyeBall")
        {
            var et = CreateGameEntity();
            et.AddEye(modelName);
            et.AddPosition(Vector3.zero);
            return et;
        }

        public void AttachEyeBall(GameEntity eye, GameEntity parent)
        {
            eye.ReplaceOwner(parent);
            parent.AddEyeSlot(eye);
        }

        public void AddLevelComponents(GameEntity e)
        {
            e.AddLevel(1);
            e.AddMaxLevel(5);
        }

        /// <summary>
        /// Draws a point in the world bounds, with x from -worldLeft to worldRight and y from
        /// -worldDown to worldUp. It keeps retrying until the point lies outside every no-click
        /// rectangle, with no retry limit.
        /// </summary>
        public Vector3 GetRandomPos()
        {
            while (true)
            {
                var worldConfig = Contexts.sharedInstance.game.worldConfig.value;
                float x = RandomHelper.Range(-worldConfig.worldLeft, worldConfig.worldRight);
                float y = RandomHelper.Range(-worldConfig.worldDown, worldConfig.worldUp);
                var randomPos = new Vector3(x, y, 0);
                var exitRect = IsInNoClickRects(randomPos);
                // IsInNoClickRects returns Vector4.zero when no rectangle contains the point.
                if (exitRect == Vector4.zero)
                {
                    return randomPos;
                }
            }
        }

        /// <summary>
        /// Draws a point within plus or minus offsetX and offsetY of origin and clamps it into the
        /// world through GameController. Unlike the other overload, it does not check the no-click
        /// rectangles.
        /// </summary>
        public Vector3 GetRandomPos(Vector3 origin, float offsetX, float offsetY)
        {
            var worldConfig = Contexts.sharedInstance.game.worldConfig.value;
            var x = RandomHelper.Range(-offsetX, offsetX);
            var y = RandomHelper.Range(-offsetY, offsetY);
            Vector3 pos = new Vector3(x, y, 0) + origin;
            pos = SingletonMono<GameController>.Instance.LimitPosInWorld(pos);
            return pos;
        }

        /// <summary>
        /// Chooses a random entry of resurgencePosList and resolves it as a born-position config
        /// id.
        /// </summary>
        public Vector3 GetPlayerRespawnPos()
        {
            var worldConfig = Contexts.sharedInstance.game.worldConfig.value;
            var list = worldConfig.resurgencePosList;
            var randomInt = RandomHelper.Range(0, list.Count);

            return GetPlayerBornPos(list[randomInt]);
        }

        public Vector3 GetPlayerBornPos(int index)
        {
            var config = Singleton<ConfigManager>.Instance.GetBornPosConfigById(index);
            // If no config matches, the result stays at the origin.
            var pos = Vector3.zero;
            if (config != null)
            {
                // For example, a configured X of 250 becomes 2.5.
                pos.x = config.X * 0.01f; //此处配置的厘米
                pos.y = config.Y * 0.01f;
            }

            return pos;
        }

        public void SetNoClickRects(List<Vector4> rects)
        {
            NoClickRect = rects;
        }

        /// <summary>
        /// Returns the first rectangle that contains pos, or Vector4.zero when none does or none
        /// are set.
        /// </summary>
        private Vector4 IsInNoClickRects(Vector3 pos)
        {
            if (NoClickRect == null || NoClickRect.Count == 0)
            {
                return Vector4.zero;
            }

            for (int i = 0; i < NoClickRect.Count; i++)
            {
                bool inRect = IsBetween(pos.x, NoClickRect[i].x, NoClickRect[i].z)
                              && IsBetween(pos.y, NoClickRect[i].y, NoClickRect[i].w);
                if (inRect)
                {
                    return NoClickRect[i];
                }
            }

            return Vector4.zero;
        }

        /// <summary>
        /// Half-open range test that accepts the bounds in either order. It swaps them without a
        /// temporary so num1 is the smaller, then checks num1 &lt;= value &lt; num2. For example,
        /// value 5 with bounds 10 and 2 swaps to num1 2 and num2 10, so it returns true.
        /// </summary>
        private bool IsBetween(float value, float num1, float num2)
        {
            if (num1 > num2)
            {
                num1 += num2;
                num2 = num1 - num2;
                num1 -= num2;
            }

            return value >= num1 && value < num2;
        }
    }
}
