/*
 * Drives the HUD shown above each character. PlayerHUD is the on-screen behaviour: it sets the id
 * or name text, the level label, the mana bar, a fill image and a list of buff countdowns. It
 * listens to its HUD entity for position changes and destruction. Each step, PlayerHUDSystem
 * converts the owning character's world position to UI space and replaces the HUD entity's
 * Position. Entitas then calls OnPosition, which moves the RectTransform. The system also passes
 * the owner's scale, so the status block sits higher above larger fish. InitPlayerHUD must run
 * before the first position event, since it stores the transform that OnPosition writes to. On
 * destruction, pooled children are recycled.
 */
using EZObjectPools;
using System.Collections.Generic;
using Entitas;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace FishRun {
  public class PlayerHUD: MonoBehaviour, IDestroyedListener, IPositionListener {
    public Text buffTime;
    public Text playerID;
    public Transform buffBase;
    public RectTransform playerStatus;
    public GameEntity owner;
    public Image solider;
    public Slider manaSlider;
    public Text rank;
    private GameEntity _entity;
    private RectTransform _transform;
    private float _playerScale;

    private StringBuilder buffTimeSb = new StringBuilder();
    private List<int> buffTypeList = new List<int>();
    private List<float> buffTimeList = new List<float>();

    /// <summary>
    /// Registers this behaviour as a listener on the HUD entity and caches the RectTransform that
    /// OnPosition uses.
    /// </summary>
    public void InitPlayerHUD(Contexts contexts, GameEntity entity) {
      entity.AddDestroyedListener(this);
      entity.AddPositionListener(this);
      _entity = entity;
      _transform = transform as RectTransform;
    }

    public void SetPlayerID(int id) {
      if (playerID) {
        playerID.text = id.ToString();
      }
    }

    /// <summary>
    /// The local player sees the mana bar, with the id raised to y 33. Others get no bar and the id
    /// at y 0. The check is on playerStatus, but manaSlider and playerID are also used.
    /// </summary>
    public void SetShowStatus(bool islocal) {
      if (playerStatus) {
				manaSlider.gameObject.SetActive(islocal);
        Vector2 pos = playerID.rectTransform.anchoredPosition;
        if (islocal) {
					pos[1] = 33;
				} else {
					pos[1] = 0;
				}
				playerID.rectTransform.anchoredPosition = pos;
      }
		}

		public void ManaSlider(int min, int max, int value) {
			if (manaSlider) {
				// The bounds are set before the value, so Unity clamps it against the new range.
				manaSlider.minValue = min;
				manaSlider.maxValue = max;
				manaSlider.value = value;
			}
		}

		public void UpdateLevel(int level) {
			if (rank) {
				rank.text = level.ToString();
			}
		}

		/// <summary>
		/// The name replaces the id text in the same label, and the layout then follows
		/// SetShowStatus.
		/// </summary>
		public void SetPlayerName(string name, bool islocal) {
			if (playerID) {
				playerID.text = name;
			}
			SetShowStatus(islocal);
		}

		public void SetPlayerLevel() {
		}

		/// <summary>
		/// Empties both parallel lists and the label, so the next SetBuffTime starts from no buffs.
		/// </summary>
		public void ClearBuff() {
			buffTypeList.Clear();
			buffTimeList.Clear();
			if (buffTime) {
				buffTime.text = "";
			}
		}

    /// <summary>
    /// Keeps the buff's time left under its type (dropped at 0) and shows the whole seconds of each.
    /// </summary>
    public void SetBuffTime(int buffType, float t) {
			// Both lists are kept parallel: the position of a type is also the position of its
			// time.
			int index = buffTypeList.IndexOf(buffType);
			if (t > 0) {
				if (index < 0) {
					buffTypeList.Add(buffType);
					buffTimeList.Add(t);
				} else {
					buffTimeList[index] = t;
				}
			} else if (index >= 0) {
				// Removing at the same index in both lists keeps them aligned.
				buffTypeList.RemoveAt(index);
				buffTimeList.RemoveAt(index);
			}
			if (buffTime) {
				// Resets the reused builder without allocating a new one.
				buffTimeSb.Length = 0;
				for (int i = 0; i < buffTimeList.Count; i++) {
					if (i > 0) buffTimeSb.Append(' ');
					// Rounds up, so 0.2 s left still shows as 1. For example, times [4.3, 0.5]
					// display as "5 1".
					buffTimeSb.Append(Mathf.CeilToInt(buffTimeList[i]));
				}
				buffTime.text = buffTimeSb.ToString();
			}
		}

		public void SetSlider(float slider) {
			if (solider) {
				solider.fillAmount = slider;
			}
		}

    public void SetPlayerBuff() {}

		/// <summary>
		/// Recomputes only when the z scale differs from the last one; _playerScale starts at 0.
		/// The height uses y: if one world unit up spans 40 UI units and y is 1.5, the status block
		/// sits 60 up.
		/// </summary>
		public void SetPlayerHUDPos(Vector3 ownerScale) {
			float scale = ownerScale.z;
			if (scale != _playerScale) {
				var worldZeroPos = UIManager.WorldPosToUIPos(Vector3.zero);
				var upWorldPoint = UIManager.WorldPosToUIPos(Vector3.up);
        Vector3 pos = playerStatus.anchoredPosition3D;
				pos.y = ownerScale.y * (upWorldPoint.y - worldZeroPos.y);
        playerStatus.anchoredPosition3D = pos;
				_playerScale = scale;
			}
		}

		/// <summary>
		/// Passing true also finds inactive children, so every pooled child, hidden ones included,
		/// gets ReCycleGameObject.
		/// </summary>
		public void OnDestroyed(GameEntity entity) {
			PooledObject[] ObjCs = gameObject.GetComponentsInChildren<PooledObject>(true);
			if (ObjCs != null && ObjCs.Length > 0) {
				for (int i = 0; i < ObjCs.Length; i++) {
					ObjCs[i].ReCycleGameObject();
				}
			}
		}

    /// <summary>
    /// The value is already in UI space, since PlayerHUDSystem converts it before the replace.
    /// </summary>
    public void OnPosition(GameEntity entity, Vector3 value) {
			_transform.anchoredPosition3D = value;
    }

    /// <summary>
    /// Hides or shows the whole HUD object, children included.
    /// </summary>
    public void SetVisible(bool isShow) {
			gameObject.SetActive(isShow);
		}
  }

  public class PlayerHUDSystem: IExecuteSystem {
    private readonly IGroup<GameEntity> _playerHUDGroup;
    public PlayerHUDSystem(Contexts contexts) {
      _playerHUDGroup = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.PlayerHUD, GameMatcher.Owner));
    }

    public void Execute() {
      foreach (var playerHUDEntity in _playerHUDGroup) {
        // The owner must carry position, scale and level, since each is read without a check.
        if (playerHUDEntity.isDead) continue;
        var ownerEntity = playerHUDEntity.owner.value;
        var pos = ownerEntity.position.value;
				var ownerScale = ownerEntity.scale.value;
        var level = ownerEntity.level.value;
				var playerHUD = playerHUDEntity.playerHUD.value;
        if (playerHUD) {
					var uiPos = UIManager.WorldPosToUIPos(pos);
					// This replace is what fires OnPosition on the HUD behaviour.
					playerHUDEntity.ReplacePosition(uiPos);
					playerHUD.SetPlayerHUDPos(ownerScale);
				}
			}
    }
  }
}
