/*
 * Drives the scene: Start initialises the factories and timeline, builds the player, builds one
 * fish per FishDataMono under fishRoot, and creates the item generator. Each frame, mouse,
 * keyboard and joystick input become a steering target for the player, steering stops once the
 * player is within 0.01 units of that target, and then the player and every fish update. Render
 * syncs their transforms and ticks items. LateUpdate moves the camera onto the player. m_fishes
 * and m_fishViews are parallel lists paired by index. Other classes reach this object through
 * GameManager.Instance to get the player, clear items, reset positions or start item spawning.
 */
using System.Collections.Generic;
using SGF.Entity.Factory;
using SGF.Timeline;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Obsolete
{
    public class GameManager : SingletonMono<GameManager>
    {
        /// <summary>
        /// Last steering target given to the player. It is shared by click, keyboard and joystick
        /// input and by the arrival check in Update.
        /// </summary>
        Vector2 target = Vector2.zero;

        /// <summary>
        /// Distance ahead of the player per unit of input axis when building a target from keyboard
        /// or joystick input.
        /// </summary>
        private float offset = 2;

        PlayerEntity m_player;

        List<FishEntity> m_fishes;

        /// <summary>
        /// Same order as m_fishes; Render pairs entries by index.
        /// </summary>
        List<FishDataMono> m_fishViews;

        List<ItemEntity> m_items;

        Camera m_camera;

        public Transform fishRoot;
        public Transform playerTrans;
        public bool useClick;
        public bool useKeyboard;

        public Transform joyStick;
        bool jsLock;
        /// <summary>
        /// Multiplied by Time.deltaTime to give the Slerp factor that smooths view rotation.
        /// </summary>
        private float displayRotSpeed = 5;
        private int speedLevel = 2;

        void OnEnable()
        {
            // The handlers are removed again in OnDisable, so enabling this object twice
            // registers them once.
            EasyJoystick.On_JoystickMove += EasyJoystickOnJoystickMove;

            EasyJoystick.On_JoystickMoveStart += EasyJoystick_On_JoystickMoveStart;
            EasyJoystick.On_JoystickMoveEnd += EasyJoystick_On_JoystickMoveEnd;
        }

        void OnDisable()
        {
            EasyJoystick.On_JoystickMove -= EasyJoystickOnJoystickMove;
            EasyJoystick.On_JoystickMoveStart -= EasyJoystick_On_JoystickMoveStart;
            EasyJoystick.On_JoystickMoveEnd -= EasyJoystick_On_JoystickMoveEnd;
        }

        public PlayerEntity player
        {
            get
            {
                return m_player;
            }
        }




        // Start is called before the first frame update
        void Start()
        {
            // Factories and timeline are initialised before any entity is created, and the player
            // is created before the item generator, which reads the player's position.
            EntityFactory.Init();
            ViewFactory.Init();



            TimelineManager.Instance.Init();

            // Cached for LateUpdate's camera follow.
            m_camera = Camera.main;
            CreatePlayer();
            CreateNPC();
            CreateItemGenerator();
        }

        /// <summary>
        /// True only on the frame a press begins over UI: on touch devices this checks the first
        /// touch, otherwise the left mouse button.
        /// </summary>
        bool isOnGui()
        {
            bool onGuiCheck = false;


            if (Input.touchSupported == true)
            {
                if (Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Began)
                {
                    if (EventSystem.current.IsPointerOverGameObject(Input.GetTouch(0).fingerId))
                        onGuiCheck = true;
                }
            }
            else
            {
                if (Input.GetMouseButtonDown(0))
                {
                    if (EventSystem.current.IsPointerOverGameObject())
                        onGuiCheck = true;
                }
            }

            return onGuiCheck;
        }

        /// <summary>
        /// 判断是否点到UI上
        /// </summary>
        /// <param name="screenPosition"></param>
        /// <returns></returns>
        public bool IsPointerOverUIObject(Vector2 screenPosition)
        {
            //实例化点击事件
            PointerEventData eventDataCurrentPosition = new PointerEventData(EventSystem.current);
            //将点击位置的屏幕坐标赋值给点击事件
            eventDataCurrentPosition.position = new Vector2(screenPosition.x, screenPosition.y);

            // Any raycast hit from the event system at that screen point counts as being over UI.
            List<RaycastResult> results = new List<RaycastResult>();
            //向点击处发射射线
            EventSystem.current.RaycastAll(eventDataCurrentPosition, results);

            return results.Count > 0;
        }


        // Update is called once per frame
        void Update()
        {
            // Clicks that land on UI are ignored, so buttons don't also move the player.
            if (useClick && Input.GetMouseButtonDown(0))
            {
                if (IsPointerOverUIObject(Input.mousePosition))
                {
                    return;
                }

                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                //判断是否碰撞，并赋值给hit
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.collider != null)
                    {
                        player.steering.ArriveOn();
                        target = new Vector2(hit.point.x, hit.point.y);
                        m_player.steering.SetTarget(target);
                        m_player.steering.AddForce(target - m_player.position);
                    }
                }
            }


            if (useKeyboard)
            {
                var horizontalAxis = Input.GetAxis("Horizontal");
                var verticalAxis = Input.GetAxis("Vertical");
                // Runs every frame while enabled: with no keys held the axes are zero, so the
                // target equals the current position and the check below turns steering off.
                target = m_player.position + new Vector2(horizontalAxis, verticalAxis) * offset;
                m_player.steering.ArriveOn();
                m_player.steering.SetTarget(target);
            }


            // Within 0.01 units of the target, arrive and seek are switched off.
            if (Vector2.Distance(target, m_player.position) < 0.01f)
            {
                m_player.steering.ArriveOff();
                m_player.steering.SeekOff();
            }

            // The player moves before the fish, so fish states compare against this frame's player
            // position.
            m_player.Update(Time.deltaTime);

            for (int i = 0; i < m_fishes.Count; ++i)
            {
                m_fishes[i].Update();

            }

            // Rendering, item-generator ticking and item updates happen after all movement.
            Render();
        }

        void LateUpdate()
        {
            // Follows the player on x and y and keeps the camera's own z depth.
            m_camera.transform.position = new Vector3(m_player.position.x, m_player.position.y, m_camera.transform.position.z);
        }


        private void EasyJoystickOnJoystickMove(MovingJoystick move)
        {
            float horizontalAxis = move.joystickAxis.x;
            float verticalAxis = move.joystickAxis.y;

            // The joystick name decides the action: one stick moves the player and the other aims
            // the light.
            if (move.joystickName == "MoveJoystick")
            {

                // A centred stick leaves the previous target in place.
                if (horizontalAxis != 0 || verticalAxis != 0)
                {
                    target = m_player.position + new Vector2(horizontalAxis, verticalAxis) * offset;

                    m_player.steering.ArriveOn();
                    m_player.steering.SetTarget(target);
                }
            }
            else if (move.joystickName == "LightJoystick")
            {


                if (horizontalAxis != 0 || verticalAxis != 0)
                {
                    // Aims the light along the stick direction by targeting a point one unit from
                    // the player.
                    m_player.TurnLighting(m_player.position + new Vector2(horizontalAxis, verticalAxis).normalized);
                }
            }
        }


        // ---------------------------------------------------------
        // The joystick began touching
        // ---------------------------------------------------------
        private void EasyJoystick_On_JoystickMoveStart(MovingJoystick move)
        {
        }



        private void EasyJoystick_On_JoystickMoveEnd(MovingJoystick move)
        {
            // ---------------------------------------------------------
            // The joystick finished touching
            // ---------------------------------------------------------

            if (move.joystickName == "MoveJoystick")
            {
                m_player.steering.ArriveOn();
                // On release, the player is sent to a point offset units ahead along its heading,
                // so it coasts to a stop.
                m_player.steering.SetTarget(m_player.position + m_player.heading * offset);
            }
        }





        private void OnEasyButtonDown()
        {
        }

        private void CreatePlayer()
        {
            // The player starts facing right, at rest, with Prm limits and scale 1; its UpdateData
            // later replaces these from its data.
            m_player = new PlayerEntity(Vector2.right, Vector2.zero, Prm.PlayerMass, Prm.PlayerMaxForce, Prm.PlayerMaxSpeedWithoutBall, Prm.PlayerMaxTurnRate, 1);
            m_player.SetView(playerTrans);
        }

        private void CreateNPC()
        {
            m_fishes = new List<FishEntity>();
            m_fishViews = new List<FishDataMono>();
            var fishes = fishRoot.GetComponentsInChildren<FishDataMono>();
            for (int i = 0; i < fishes.Length; ++i)
            {
                // Fish start with the player's Prm constants. FishEntity.UpdateData then overrides
                // maxForce and maxTurnRate, and the states set maxSpeed.
                FishEntity fish = new FishEntity(Vector2.right, Vector2.zero, Prm.PlayerMass, Prm.PlayerMaxForce, Prm.PlayerMaxSpeedWithoutBall, Prm.PlayerMaxTurnRate, 1);
                // With range 10 and r 5, the fish spawns with x in [5, 15] and y in [-10, 10].
                fish.position = RandomFarPosition(10, 0, 5);
                fish.Init(fishes[i]);
                m_fishes.Add(fish);
                m_fishViews.Add(fishes[i]);
            }
        }


        private ItemGenerator m_itemGenerator;

        void CreateItemGenerator()
        {
            // The generator is centred at the player's start position; StartItemGenerator
            // recentres it on each use.
            m_itemGenerator = new ItemGenerator(m_player.position, ConfigManager.Instance.itemGeneratorRadius, ConfigManager.Instance.itemTriggerTime, ConfigManager.Instance.itemDuration, ConfigManager.Instance.itemProb, CreateItem, DestroyItem);
            m_items = new List<ItemEntity>();
        }

        public void StartItemGenerator()
        {
            // Called from ChaseState.Enter: it recentres the spawn disc on the player and rearms
            // the one-shot timer.
            m_itemGenerator.Start(m_player.position);
        }

        void CreateItem(Vector2 pos)
        {
            var item = EntityFactory.InstanceEntity<ItemEntity>();
            item.Create(pos);
            m_items.Add(item);
        }

        public void DestroyItem()
        {
            // Walks backward so RemoveAt doesn't shift entries not yet visited; null entries are
            // left in the list.
            for (int i = m_items.Count - 1; i >= 0; --i)
            {
                var item = m_items[i];
                if (item != null)
                {
                    item.ReleaseInFactory();
                    m_items.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Clears motion and steering force, faces the entity left, and stops the item generator;
        /// Stop also clears all items on each call.
        /// </summary>
        public void ResetRole(PlayerBase entity, Vector2 pos)
        {
            entity.heading = Vector2.left;
            entity.velocity = Vector2.zero;
            entity.steering.force = Vector2.zero;
            entity.position = pos;
            m_itemGenerator.Stop();
        }

        public void SetRoleDefaultPosition()
        {
            ResetRole(m_player, Vector2.zero);
            for (int i = 0; i < m_fishes.Count; ++i)
            {
                // Each fish's bornFar sets how far right of the origin its spawn band starts.
                ResetRole(m_fishes[i], RandomFarPosition(10, 0, m_fishes[i].Data.bornFar));
            }
        }

        /// <summary>
        /// Uniform point in a square of half-width range, shifted by offset on both axes.
        /// </summary>
        Vector2 RandomPosition(float range, float offset = 0)
        {
            return new Vector2(Random.Range(-range + offset, +range + offset), Random.Range(-range + offset, +range + offset));
        }

        Vector2 RandomFarPosition(float range, float offset, float r)
        {
            // x is taken from [r, r + range] and y from [-range, range]: with range 10 and r 5
            // this gives x in [5, 15] and y in [-10, 10].
            return new Vector2(Random.Range(r, +range + r), Random.Range(-range, +range));
        }

        public void Restart()
        {
            SetRoleDefaultPosition();
        }

        private void Render()
        {
            RenderTransform(m_player, playerTrans);


            // The generator's clock only advances while Render runs, once per frame.
            m_itemGenerator.Update(Time.deltaTime);

            // An item that is picked up calls DestroyItem, which removes every non-null item from
            // this list; because Count is re-read each pass, the loop then stops.
            for (int i = 0; i < m_items.Count; ++i)
            {
                var item = m_items[i];
                if (item != null)
                {
                    item.Update(Time.deltaTime);
                }
            }

            for (int i = 0; i < m_fishes.Count; ++i)
            {
                // m_fishViews[i] is the view for m_fishes[i].
                RenderTransform(m_fishes[i], m_fishViews[i].transform);
            }
        }

        private void RenderTransform(PlayerBase entity, Transform viewTransform)
        {
            viewTransform.position = entity.position;
            // The 2D heading becomes a Vector3 forward with z = 0. At 60 fps the factor 5 / 60
            // (about 0.083) moves the view about 8% toward it each frame.
            var currentQuaternions = Quaternion.LookRotation(entity.heading);
            viewTransform.rotation = Quaternion.Slerp(viewTransform.rotation, currentQuaternions, Time.deltaTime * displayRotSpeed);
        }
    }
}
