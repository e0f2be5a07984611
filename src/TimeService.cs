/*
 * Exposes the lockstep manager's battle clock as a service property that TimeSystem reads.
 */
using LockStep;

public class TimeService:Service
{
    public TimeService(Contexts contexts)
        : base(contexts)
    {
    }

    public float BattleTime
    {
        get { return SingletonMono<LockStepManager>.Instance.BattleTime; }
    }
}
