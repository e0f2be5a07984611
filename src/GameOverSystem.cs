/*
 * Ends a battle once the elapsed-second counter reaches its limit. It reacts to each change of
 * battleTimeInSecond while the game state is Playing and compares the time with either the newbie
 * limit or the world config limit. When the limit is reached it sends per-player statistics to the
 * server, posts Battle.SubmitEndBattle and sets GameState.GameOver, which makes Filter reject all
 * later runs. TearDown destroys the statistic entities it reported on.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using ECS;
using FishRun;

/// <summary>
/// 游戏结束处理系统
/// </summary>
public sealed class GameOverSystem : ReactiveSystem<StatusEntity>,ITearDownSystem
{
    private readonly Contexts _contexts;
    private readonly IGroup<StatisticEntity> _group;

    public GameOverSystem(Contexts contexts) :base(contexts.status)
    {
        this._contexts = contexts;
        // Group of statistic entities that have a player id; GameOverStatistic and TearDown both
        // read it.
        this._group = contexts.statistic.GetGroup(StatisticMatcher.PlayerId);
    }
    protected override void Execute(List<StatusEntity> entities)
    {
        if(Singleton<NewBieController>.Instance.IsInNewbieProcess())
        {
            // In the newbie flow the comparison is strict: with a limit of 60 the game ends on the
            // update to second 61, not 60.
            if(_contexts.status.battleTimeInSecond.value > Singleton<NewBieController>.Instance.NewbieGameTime)
            {
                GameOverStatistic();
                AppFacade.SendNotification("Battle.SubmitEndBattle");
                Singleton<NewBieController>.Instance.SendCompleteNewbie();
                _contexts.status.ReplaceGameState(GameState.GameOver);
            }
        }
        else if (_contexts.status.battleTimeInSecond.value >= _contexts.game.worldConfig.value.GameTime)
        {
            // Outside the newbie flow the limit is inclusive: with GameTime 180, the update to
            // second 180 ends the game.
            GameOverStatistic();
            AppFacade.SendNotification("Battle.SubmitEndBattle");
            _contexts.status.ReplaceGameState(GameState.GameOver);
        }
    }

    private void GameOverStatistic()
    {
        StatisticEntity[] entities = _group.GetEntities();
        AutoGen.CSBattleStatistic raw = new AutoGen.CSBattleStatistic();
        raw.Data = new List<AutoGen.StatisticData>();

        // Each entity must have archiveData as well as playerId, since both are read. Walking from
        // last to first stores them in reverse order of the group snapshot.
        for (int i = entities.Length - 1; i >= 0; i--)
        {
            AutoGen.StatisticData statistic = new AutoGen.StatisticData();
            statistic.Playerid = entities[i].playerId.value;
            statistic.Data = entities[i].archiveData.value;
            raw.Data.Add(statistic);
        }

        Framework.Network.NetworkManager.Instance.SendMsgToServer(raw);
    }

    protected override bool Filter(StatusEntity entity)
    {
        // The check reads the unique context state, not the collected entity, so once GameOver is
        // set any further collected time changes are discarded.
        return _contexts.status.hasGameState && _contexts.status.gameState.value == GameState.Playing;
    }

    protected override ICollector<StatusEntity> GetTrigger(IContext<StatusEntity> context)
    {
        // Fires when BattleTimeInSecond is added or replaced, so each TimeSystem tick schedules a
        // check.
        return context.CreateCollector(StatusMatcher.BattleTimeInSecond);
    }

    public void TearDown()
    {
        // Destroys every statistic entity that has a player id. Looping over the snapshot array
        // keeps removals from the group from disturbing the iteration.
        StatisticEntity[] entities = _group.GetEntities();
        for (int i = entities.Length - 1; i >= 0; i--)
        {
            entities[i].Destroy();
        }
    }
}
