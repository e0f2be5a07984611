/*
 * Completes timed bites. When a biter's BiteTime has dropped below zero, it gains the victim's Exp
 * as mana, the victim dies, and the biter's timer and Caughter link are removed. It also clears
 * the local victim's turbo reminder and reports the newbie eat step when the biter is local.
 */
using System.Collections.Generic;

using AutoGen;

using Entitas;

using FishRun;

public sealed class CheckBiteOverSystem : IExecuteSystem
{
    private readonly GameContext _gameContext;
    private readonly IGroup<GameEntity> _group;
    private readonly List<GameEntity> _buffer;

    private readonly StatisticService _statisticService;

    public CheckBiteOverSystem(Contexts contexts, Services services)
    {
        _gameContext = contexts.game;
        _group = contexts.game.GetGroup(GameMatcher.BiteTime);
        _buffer = new List<GameEntity>();

        _statisticService = services.StatisticService;
    }

    public void Execute()
    {
        foreach (var e in _group.GetEntities(_buffer))
        {
            // A dead biter's hold is never completed here.
            if (e.isDead) continue;
            if (e.biteTime.value < 0)
            {
                // BiteTime and Caughter are added together in Bite and removed together in
                // RemoveCaughter, so Caughter is expected to be present here.
                var target = e.caughter.value;
                e.ReplaceMana(e.mana.value + target.characterConfig.value.Exp);
                target.isDead = true;
                e.RemoveBiteTime();
                e.RemoveCaughter();
                e.ReplaceAnimation("BiteDone");
                
                if (target.owner.value.isLocal)
                {
                    AppFacade.SendNotification("Battle.TurbBtnRemind", false);
                }

                if (e.owner.value.isLocal)
                {
                    if (NewBieController.Instance.IsInNewbieProcess() && NewBieController.Instance.Target == NewBieTarget.EatOther && NewBieController.Instance.TargetCompleteCallback != null)
                    {
                        NewBieController.Instance.TargetCompleteCallback(NewBieTarget.EatOther, 1);
                    }
                }

                _statisticService.ArchiveData(e.owner.value.playerId.value, StatistiCategory.BiteKill, 1);
            }
        }
    }
}
