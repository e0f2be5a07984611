/*
 * Unity singleton that builds the ECS world for one battle and drives it. LoadResource sets things
 * up in this order: contexts, services and the two system sets, then the layer-to-parent map,
 * initialisation, HUD lookups, player spawning and prefab pools. The render-side systems run in
 * Update, and the logic systems run once per lockstep frame through LogicUpdate. Clear tears all
 * of this down, and the next LoadResource starts again from fresh contexts. The class also answers
 * layer parent lookups, day-cycle timing questions and world-bound clamping from the shared world
 * config.
 */
using Entitas;
using UnityEngine;
using UnityEngine.UI;
using LockStep;
using Config;
using System.Collections.Generic;

namespace FishRun
{
	public class GameController : SingletonMono<GameController>
	{

		private Transform _playerHUD;
		private Transform _sightLayer;

		private Image _playerSight;

		private DayStatus _dayStatus;
		private float _dayTime = 0;

		private Contexts _contexts;
		private GameContext _game;
		private Services _services;

		private LogicUpdateSystems _logicUpdateSystems;
		private UpdateSystems _updateSystems;

		Dictionary<EnumLayer, Transform> _entityParent = new Dictionary<EnumLayer, Transform>();

		private float _curNoonTime = 0f;
		/// <summary>
		/// This runs every Unity frame, separately from LogicUpdate. The null check keeps it idle
		/// before InitSystem and after Clear.
		/// </summary>
		private void Update()
		{

			if (_updateSystems != null)
			{
				_updateSystems.Execute();
				_updateSystems.Cleanup();
			}

		}

	    /// <summary>
	    /// Reactive systems are deactivated and their collected entities cleared before TearDown,
	    /// so no new changes are gathered during teardown. Nulling the shared Contexts lets the
	    /// next InitSystem start from a new set of contexts.
	    /// </summary>
	    public void Clear()
	    {
			_logicUpdateSystems.DeactivateReactiveSystems();
			_logicUpdateSystems.ClearReactiveSystems();
			_logicUpdateSystems.TearDown();
			_logicUpdateSystems = null;

			_updateSystems.DeactivateReactiveSystems();
			_updateSystems.ClearReactiveSystems();
			_updateSystems.TearDown();
			_updateSystems = null;

			_contexts.Reset();
			Contexts.sharedInstance = null;


			if (_playerSight)
				_playerSight.gameObject.SetActive(false);

			ClearHUD();

			ResourcesMgr.ReleasePools();
			LockStepManager.Instance.Clear();
		}

	    /// <summary>
	    /// The sight image is only hidden, not destroyed, so InitSystem can find it again with an
	    /// include-inactive search. Every other child of both layers is destroyed.
	    /// </summary>
	    void ClearHUD() {

			for (int index = _playerHUD.transform.childCount - 1; index >= 0; index--)
			{
				Destroy(_playerHUD.transform.GetChild(index).gameObject);
			}
			for (int index = _sightLayer.transform.childCount - 1; index >= 0; index--)
			{
				if (_sightLayer.transform.GetChild(index).gameObject == _playerSight.gameObject)
					_playerSight.gameObject.SetActive(false);
				else
					Destroy(_sightLayer.transform.GetChild(index).gameObject);
			}
		}

		/// <summary>
		/// InitBattle's born-position picks and GetDayTime's noon length both draw from this
		/// generator. The same seed therefore gives the same picks.
		/// </summary>
		public void InitSeed(int seed) {
			Debug.Log(" seek = " + seed);
			RandomHelper.InitSeed(seed);
		}

		private void InitSystem() {
			// Every battle counts ids from 1, so each client gives an entity the id that another
			// client's input names.
			CreatorService.id = 1;
			_contexts = Contexts.sharedInstance;
			_game = _contexts.game;
			
			_services = Singleton<Services>.Instance;
			// Services must be initialised before InitEntityParent, which calls CreatorService.
			_services.Init(_contexts);

			_logicUpdateSystems = new LogicUpdateSystems(_contexts, _services);
			_updateSystems = new UpdateSystems(_contexts);

			InitEntityParent();

			_logicUpdateSystems.Initialize();
			_updateSystems.Initialize();


			// The HUD layer's first child holds player HUD objects and its second holds the sight
			// layer. Passing true finds the sight image even while it is hidden.
			_playerHUD = UIManager.GetLayerTransform(UILayer.HUD_LAYER).GetChild(0);
			_sightLayer = UIManager.GetLayerTransform(UILayer.HUD_LAYER).GetChild(1);
			_playerSight = _sightLayer.GetComponentInChildren<Image>(true);
		}

	    /// <summary>
	    /// InitSystem must run first, because InitBattle reads the world config and services that
	    /// it prepares.
	    /// </summary>
	    public void LoadResource() {
			InitSystem();
			InitBattle();
			InitCachedRes();
			ResourceLoaded();
		}

	    void ResourceLoaded() {
			AppFacade.SendNotification("Battle.SubmitResourceLoaded");
		}

		private void InitCachedRes()
		{
			FishConfigTable fishConfigTable = Singleton<ConfigManager>.Instance.TryGetConfig<FishConfigTable>();
			foreach (var item in fishConfigTable.Table.Values)
			{
				// One pool is cached for each fish model, under the path "Prefabs/" plus the model
				// name.
				Singleton<ResourcesMgr>.Instance.CachedPools<GameObject>("Prefabs/" + item.Model,false);
			}
		}

		/// <summary>
		/// Born positions are drawn without replacement, and the pool is refilled once it is empty.
		/// For example, with 3 ids and 4 players, the first three players get different ids and the
		/// fourth draws from a refilled pool.
		/// </summary>
		void InitBattle()
		{
			var battle = AppFacade.RetrieveProxy<BattleProxy>();

			var _worldconfig = Contexts.sharedInstance.game.worldConfig.value;
			List<int> bornPosList = _worldconfig.bornPosList;
			List<int> originBornPosList = new List<int>();
			foreach(var playerPair in battle.AllPlayer)
			{
				if (originBornPosList.Count <= 0)
				{
					originBornPosList.AddRange(bornPosList);
				}
				int ranIndex = RandomHelper.Range(0, originBornPosList.Count);
				Vector3 bornPos = Singleton<Services>.Instance.CreatorService.GetPlayerBornPos(originBornPosList[ranIndex]);
				// In the newbie process the chosen position is replaced by the origin. The draw
				// and the removal still happen, so later random draws stay in step.
				if (NewBieController.Instance.IsInNewbieProcess()) {
					bornPos = new Vector3(0,0,0);
				}
				originBornPosList.RemoveAt(ranIndex);
				Singleton<Services>.Instance.CreatorService.CreatePlayer(playerPair.Value, bornPos);
			}
			Contexts.sharedInstance.game.SetCamera(Camera.main);
		}

	    public void StartGame() {
			var battleScene = Main.currentScene as BattleScene;
			if (battleScene != null)
			{
				battleScene.RemoveLoading = true;
			}
			LockStepController.Instance.StartGame();
		}

		public void LogicUpdate(int frame)
		{
			_logicUpdateSystems.Execute();
			_logicUpdateSystems.Cleanup();
		}


		/// <summary>
		/// Each scene root is found by name, and a missing root is skipped. NPC and Monster share
		/// one parent.
		/// </summary>
		void InitEntityParent()
		{
			Transform decoratesParent = GameObject.Find("Decorates")?.transform;
			Transform monstersParent = GameObject.Find("NPCs")?.transform;
			Transform heroParent = GameObject.Find("Players")?.transform;
			Transform itemParent = GameObject.Find("Items")?.transform;
			Transform starsParent = GameObject.Find("Stars")?.transform;
			Transform othersParent = GameObject.Find("Others")?.transform;
			Transform shadesParent = GameObject.Find("Shades")?.transform;

			_entityParent.Clear();
			if (decoratesParent)
			{
				_entityParent.Add(EnumLayer.Decorate, decoratesParent);
				RandomRects randomRects = decoratesParent.GetComponent<RandomRects>();
	            if (randomRects)
	            {
					// The rectangles listed on the decorates root are passed to CreatorService as
					// its no-click rects.
					_services.CreatorService.SetNoClickRects(randomRects.Rects);
				}
			}
			if (monstersParent)
			{
				_entityParent.Add(EnumLayer.NPC, monstersParent);
				_entityParent.Add(EnumLayer.Monster, monstersParent);
			}
			if (heroParent)
			{
				_entityParent.Add(EnumLayer.Player, heroParent);
			}
			if (itemParent)
			{
				_entityParent.Add(EnumLayer.Item, itemParent);
			}
			if (starsParent) {
				_entityParent.Add(EnumLayer.Star, starsParent);
			}
			if (othersParent)
			{
				_entityParent.Add(EnumLayer.Default, othersParent);
			}
			if (shadesParent)
			{
				_entityParent.Add(EnumLayer.Shade, shadesParent);
			}
		}

		public Transform GetParent(GameEntity entity)
		{
			if (entity.hasLayer)
			{
				return GetParent(entity.layer.value);
			}
			return GetParent(EnumLayer.Default);
		}

		/// <summary>
		/// When a layer is missing, this falls back to the Default entry. If the "Others" root was
		/// not found, that entry is absent and the indexer throws.
		/// </summary>
		public Transform GetParent(EnumLayer layer = EnumLayer.Default)
		{
			if (_entityParent.ContainsKey(layer))
			{
				return _entityParent[layer];
			}
			return _entityParent[EnumLayer.Default];
		}
		/// <summary>
		/// Day times are in seconds, converted by InitWorldSystem. Noon's length is drawn between
		/// entries 0 and 1 only when isCreate is true. The drawn value is cached in _curNoonTime,
		/// so later calls return the same length. A status with no case returns 0.
		/// </summary>
		public float GetDayTime(DayStatus dayStatus , bool isCreate = false)
		{
			float dayTime = 0;
			switch (dayStatus)
			{
				case DayStatus.Morning:
					dayTime = _game.worldConfig.value.dayTime[2];
					break;
				case DayStatus.Noon:
					if (isCreate)
					{
						_curNoonTime = RandomHelper.Range(_game.worldConfig.value.dayTime[0],_game.worldConfig.value.dayTime[1]);
					}
					dayTime = _curNoonTime;
					break;
				case DayStatus.Dusk:
					dayTime = _game.worldConfig.value.dayTime[2];
					break;
				case DayStatus.Night:
					dayTime = _game.worldConfig.value.dayTime[3];
					break;
			}
			return dayTime;
		}

		public DayStatus GetNextDayStatus(DayStatus curDaystatus) {
			if (curDaystatus == DayStatus.Night) {
				return DayStatus.Morning;
			}else
			{
				// Any status other than Night steps to the next enum value, and Night wraps to
				// Morning.
				return curDaystatus + 1;
			}
			
		}

		/// <summary>
		/// From Night this is the time left plus a full morning, for example 5 + 20 = 25. From
		/// Morning it is just the time left. Any other status gives 0.
		/// </summary>
		public float GetTimeToNoon( DayStatus curDaystatus, float curDaytime)
		{
			float timeToNoon = 0;
			if(curDaystatus == DayStatus.Night) {
				timeToNoon = curDaytime + GetDayTime(DayStatus.Morning);
			}
			else if (curDaystatus == DayStatus.Morning) {
				timeToNoon = curDaytime;
			}
			return timeToNoon;
		}
		public Transform GetPlayerHUDLayer() {
			return _playerHUD;
		}
		public Transform GetPlayerSightLayer() {
			return _sightLayer;
		}
		public Image GetPlayerSight() {
			return _playerSight;
		}

		public Vector3 LimitPosInWorld(Vector3 origin)
		{
			if (!_contexts.game.hasWorldConfig)
			{
				return origin;
			}
			var worldConfig = _game.worldConfig.value;
			// worldLeft and worldDown are stored as positive distances and negated for the lower
			// bounds. For example, with worldLeft 10, an x of -15 becomes -10. The z value is left
			// unchanged.
			origin.x = Mathf.Clamp(origin.x, -worldConfig.worldLeft, worldConfig.worldRight);
			origin.y = Mathf.Clamp(origin.y , -worldConfig.worldDown, worldConfig.worldUp);
			return origin;
		}
	}
}
