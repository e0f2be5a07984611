/*
 * Base for per-type buff behavior. The public Add, Tick and Remove each run their protected hook
 * only when the buff still has a live target, so subclasses never see a missing or dead target.
 */
using Entitas;
using FishRun;

public abstract class BuffExecutor
{
    public abstract BuffType GetBuffType();

    public void Add(GameEntity buff)
    {
        if (CheckInvalid(buff))
        {
            OnAdd(buff);
        }
    }

    protected abstract void OnAdd(GameEntity buff);

    public void Tick(GameEntity buff)
    {
        if (CheckInvalid(buff))
        {
            OnTick(buff);
        }
    }

    protected abstract void OnTick(GameEntity buff);

    public void Remove(GameEntity buff)
    {
        if (CheckInvalid(buff))
        {
            OnRemove(buff);
        }
    }

    protected abstract void OnRemove(GameEntity buff);

    /// <summary>
    /// Despite the name, true means the buff may run: it has a target that is non-null and not
    /// dead.
    /// </summary>
    protected virtual bool CheckInvalid(GameEntity buff)
    {
        if (!buff.hasTarget)
        {
            return false;
        }
        var target = buff.target.value;
        if (target == null || target.isDead)
        {
            return false;
        }

        return true;
    }
}
