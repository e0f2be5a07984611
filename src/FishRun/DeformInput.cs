/*
 * Pointer handling for shape-shifting. In select mode a press raycasts into the scene and asks
 * BattleInput to deform into the hit object if it is a shapechanger; in restore mode, holding the
 * press for a configured time cancels the deform. Pointer down starts a timer, and Update advances
 * it each frame and fills the controlled character's HUD slider with elapsed time over required
 * time. Once the timer reaches the limit, UnDoDeform is sent. Releasing early resets the timer.
 * The mode is set from outside through SetState, and GetInput finds or creates the object by name.
 */
using Debuger;
using Entitas;
using UnityEngine;
using UnityEngine.EventSystems;

namespace FishRun
{
    public class DeformInput : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        public enum DeformState
        {
            None,
            SelectObj,
            Restore,

        }

        private DeformState state;
        /// <summary>
        /// Hold time needed to cancel a deform, read from world config in Start.
        /// </summary>
        private  float resetTime;
        /// <summary>
        /// Seconds the current press has been held.
        /// </summary>
        private float duration;
        /// <summary>
        /// True while a restore press is being timed.
        /// </summary>
        private bool startReset;

        private GameEntity character;

        /// <summary>
        /// Caches the controlled character and refetches it from the local player when the cache is
        /// empty, dead or destroyed. If the local player is dead, the stale cache is returned
        /// instead, which may be null.
        /// </summary>
        private GameEntity Character
        {
            get
            {
                if (character == null || character.isDead || character.isDestroyed)
                {
                    var player = Contexts.sharedInstance.game.localPlayer.value;
                    if (player.isDead)
                    {
                        return character;
                    }

                    character = player.controlledCharacter.value;
                }
                return character;
        }
        }


        /// <summary>
        /// Returns the DeformInput on the object named deformInput, creating that object with the
        /// component if none exists.
        /// </summary>
        public static DeformInput GetInput()
        {
            GameObject go = GameObject.Find("deformInput");
            if (go == null)
            {
                go = new GameObject("deformInput");
                return go.AddComponent<DeformInput>();
            }
            return go.GetComponent<DeformInput>();
        }

        void Start()
        {
            resetTime = Contexts.sharedInstance.game.worldConfig.value.cancelDeform;
        }

        public void SetState(DeformState deformState)
        {
            state = deformState;
        }

        void Update()
        {
            // The hold timer advances every frame whatever the mode; presses arrive through
            // OnPointerDown and OnPointerUp.
            StartReset();
        }

        /// <summary>
        /// 手机端变身选择(质量不好, 鱼鱼过小, 变形时的位置也偏移, 所以先暂时屏蔽)
        /// </summary>
        void MobilePick()
        {
            if (Input.touchCount != 1)
            {
                return;
            }

            if (state == DeformState.SelectObj)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    var ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);

                    if (Physics.Raycast(ray, out var hit))
                    {
                        var id = hit.transform.GetComponent<UView>().Id;
                        Singleton<BattleInput>.Instance.DoDeform(id);
                    }
                }
            }
            else if (state == DeformState.Restore)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    ResetStartDeform();
                }
                else if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    StopCancelDeform();
                }
                StartReset();
            }
        }


        /// <summary>
        /// Mouse variant: selection happens on button release and only for shapechanger targets,
        /// while restore timing follows button down and up.
        /// </summary>
        void MousePick()
        {

            if (state == DeformState.SelectObj)
            {
                if (Input.GetMouseButtonUp(0))
                {
                    var ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                    if (Physics.Raycast(ray, out var hit))
                    {
                        var id = hit.transform.GetComponent<UView>().Id;
                        var target = Contexts.sharedInstance.game.GetEntityWithId(id);
                        if (target.isShapechanger)
                        {
                            Singleton<BattleInput>.Instance.DoDeform(id);
                        }
                    }
                }
            } else if (state == DeformState.Restore)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    ResetStartDeform();
                }
                else if (Input.GetMouseButtonUp(0))
                {
                    StopCancelDeform();
                }
                StartReset();
            }
        }

        /// <summary>
        /// 开始复原变身计时
        /// </summary>
        void ResetStartDeform()
        {
            startReset = true;
            duration = 0;
        }

        /// <summary>
        /// 结束复原变身计时
        /// </summary>

        void StopCancelDeform()
        {
            // Releasing before resetTime cancels the timer; after a full hold, StartReset has
            // already zeroed it. The slider is then refreshed, so an early release shows it empty.
            if (duration < resetTime)
            {
                startReset = false;
                duration = 0;
            }

            if (Character.hasHeadSlot && Character.isDeform)
            {
                Character.headSlot.value.playerHUD.value.SetSlider(duration/resetTime);
            }
        }

        void StartReset()
        {
            if (startReset)
            {
                duration += Time.deltaTime;
                if (Character.hasHeadSlot && Character.isDeform)
                {
                    Character.headSlot.value.playerHUD.value.SetSlider(duration / resetTime);
                }

                // Example: with resetTime 2 at 60 fps, roughly 120 frames push duration to 2, then
                // UnDoDeform is sent once and the timer stops.
                if (duration >= resetTime)
                {
                    startReset = false;
                    duration = 0;
                    Singleton<BattleInput>.Instance.UnDoDeform();
                }
            }
        }


        /// <summary>
        /// Selection acts on press rather than release, and only when the hit entity is a
        /// shapechanger.
        /// </summary>
        public void OnPointerDown(PointerEventData eventData)
        {
            if (state == DeformState.SelectObj)
            {
                var ray = Camera.main.ScreenPointToRay(eventData.position);

                if (Physics.Raycast(ray, out var hit))
                {
                    var id = hit.transform.GetComponent<UView>().Id;
                    var target = Contexts.sharedInstance.game.GetEntityWithId(id);
                    if (target.isShapechanger)
                    {
                        Singleton<BattleInput>.Instance.DoDeform(id);
                    }
                }
            }
            else if (state == DeformState.Restore)
            {
                ResetStartDeform();
            }
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            if (state == DeformState.Restore)
            {
                StopCancelDeform();
            }
        }
    }
}
