/*
 * Creates, refreshes and tears down buff entities on game entities. The constructor finds every
 * BuffExecutor subtype by reflection, creates one of each and keys it by its BuffType. AddBuff
 * builds a buff entity, runs that executor's add hook and stores the buff in the target's
 * buffContainer under its type, so a target holds at most one buff per type. OnBuffTick and
 * OnBuffRemove dispatch to the same executor. Removal also drops the container entry and marks the
 * buff destroyed.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using Entitas;
using FishRun;


public class BuffService : Service
{
    private Dictionary<BuffType, BuffExecutor> executors = new Dictionary<BuffType, BuffExecutor>();
    public BuffService(Contexts contexts) : base(contexts)
    {
        var types = Singleton<Framework.Reflection.ReflectionManager>.Instance.GetTypes(typeof(BuffExecutor));
        foreach (var type in types)
        {
            BuffExecutor executor = Activator.CreateInstance(type) as BuffExecutor;
            // Each executor must be constructible without arguments and report a distinct
            // BuffType; Dictionary.Add throws on a duplicate type.
            executors.Add(executor.GetBuffType(), executor);
        }
    }

    public void AddBuff(GameEntity target, int source, int buffId)
    {
        // A config id resolves to a type and a duration; an unknown id is logged and nothing is
        // added.
        var config = Singleton<ConfigManager>.Instance.GetBuffConfigById(buffId);
        if (config == null)
        {
            Debug.LogErrorFormat("buffId:{0}添加失败", buffId);
            return;
        }
        AddBuff(target, source, (BuffType)config.BuffType, config.Duration);
    }

    public void AddBuff(GameEntity target, int source, BuffType buffType, float duration)
    {
        if (target.isDead)
        {
            return;
        }
        
        if (!target.hasBuffContainer)
        {
            return;
        }

        //互斥buff
        var buffContainer = target.buffContainer.value;
        // Buffs of excluded types are not removed here; they stay in the container with isExpired
        // set.
        var excludeTypes = Singleton<ConfigManager>.Instance.GetExcludeType(buffType);
        if (excludeTypes != null)
        {
            for (int i = 0; i < excludeTypes.Count; i++)
            {
                if (buffContainer.ContainsKey(excludeTypes[i]))
                {
                    buffContainer[excludeTypes[i]].isExpired = true;
                }
            }
        }

        if (buffContainer.ContainsKey(buffType))
        {
            Debug.LogFormat("{0} buff replace", buffType.ToString());

            // Re-adding an existing type restarts its elapsed time at 0 but keeps the old duration
            // and source, and the add hook does not run again.
            buffContainer[buffType].ReplaceTime(0);
            return;
        }

        var buff = _contexts.game.CreateEntity();
        buff.isBuff = true;
        buff.AddTarget(target);
        buff.AddSource(source);
        buff.AddBuffType(buffType);
        buff.AddTime(0);
        buff.AddDuration(duration);

        // The executor hook runs before the buff is stored in the container.
        this.OnBuffAdd(buff);

        buffContainer.Add(buffType, buff);
    }


    public void OnBuffAdd(GameEntity buff)
    {
        if (executors.TryGetValue(buff.buffType.value, out var executor))
        {
            executor.Add(buff);
        }
    }

    public void OnBuffTick(GameEntity buff)
    {
        if (executors.TryGetValue(buff.buffType.value, out var executor))
        {
            executor.Tick(buff);
        }
    }

    public void OnBuffRemove(GameEntity buff)
    {
        if (executors.TryGetValue(buff.buffType.value, out var executor))
        {
            executor.Remove(buff);
        }

        var buffOwner = buff.target.value;
        if (buffOwner == null)
        {
            return;
        }

        if (!buffOwner.hasBuffContainer)
        {
            return;
        }
        var buffContainer = buffOwner.buffContainer.value;
        buffContainer.Remove(buff.buffType.value);
        buff.isDestroyed = true;
    }
}
