/*
 * Turns the float battle clock into the whole-second status counter. Each frame it compares the
 * clock with the stored count. Once the clock is at least one second ahead, it updates the counter
 * and posts Battle.TimeChange with the new value.
 */
using Entitas;
using UnityEngine;
using FishRun;

/// <summary>
/// 判断时间是否进行心跳更新
/// </summary>
public sealed class TimeSystem :IExecuteSystem
{
    private readonly Contexts _contexts;
    private readonly TimeService _timeService;

    public TimeSystem(Contexts contexts, Services services)
    {
        this._contexts = contexts;
        this._timeService = services.TimeService;
    }
    public void Execute()
    {
        if (_timeService.BattleTime - _contexts.status.battleTimeInSecond.value >= 1f)
        {
            if (Singleton<NewBieController>.Instance.IsInNewbieProcess())
            {
                if(Singleton<NewBieController>.Instance.IsNewbieFreeStep())
                {
                    // The newbie flow jumps straight to the truncated clock, and only during free
                    // steps. For example, a clock of 7.8 with a counter of 3 sets the counter to
                    // 7.
                    _contexts.status.ReplaceBattleTimeInSecond((int)_timeService.BattleTime);
                    AppFacade.SendNotification("Battle.TimeChange", _contexts.status.battleTimeInSecond.value);
                }
            }
            else
            {
                // Otherwise the counter advances by at most one per frame, so a clock that is 5.5
                // seconds ahead catches up over several frames.
                _contexts.status.ReplaceBattleTimeInSecond( _contexts.status.battleTimeInSecond.value +  1);
                AppFacade.SendNotification("Battle.TimeChange", _contexts.status.battleTimeInSecond.value);
            }
        }
    }
}
