/*
 * Declares LockStepConst.fixedTime, the seconds per client frame that LockStepManager uses to
 * convert frame counts into battle time.
 */
namespace LockStep
{
    public static class LockStepConst
    {
        public static float fixedTime = 0.02f;
    }
}

public class LockStepController : SingletonMono<LockStepController>
{
    public LockStepController()
    {
    }

    public void StartGame()
    {
    }

    public void EndGame()
    {
        
    }

    private void FixedUpdate()
    {
        LogicUpdate();
    }

    private void LogicUpdate()
    {
        
    }

    private void TurnRunning()
    {
        
    }

    private void TurnUpdate()
    {
        
    }
}
