/*
 * Spawns night-vision items when the day status becomes night. Initialize loads item config 8 once
 * and only logs an error if it is missing. The collector picks up entities whose DayStatus is
 * added or replaced, and Filter keeps those now at Night. Execute runs once per collected batch,
 * not once per entity, so several matches in one frame still create a single set of items and one
 * respawn timer.
 */
using Config;
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace FishRun
{
    public class NightVisionItemInitSystem : ReactiveSystem<GameEntity>, IInitializeSystem, ITearDownSystem
    {
        private readonly GameContext _game;
        private readonly Services _services;
        private ItemConfig config;

        public NightVisionItemInitSystem(Contexts context, Services services) : base(context.game)
        {
            _game = context.game;
            _services = services;
        }

        public void Initialize()
        {
            //夜视仪道具配置
            config = ConfigManager.Instance.GetItemConfig(8);
            if (config == null)
            {
                Debug.LogError("night item is null");
            }
        }

        public void TearDown()
        {
            config = null;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            _services.CreatorService.CreateItems(config);
            _services.TimerService.CreateItemRespawnTimer(config);
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.dayStatus.value == DayStatus.Night;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.DayStatus);
        }
    }
}
