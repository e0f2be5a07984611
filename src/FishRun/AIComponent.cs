/*
 * Entitas components that attach AI state objects to game entities. AIParam and AIParam2 are
 * mutable classes that the creep AI reads and rewrites in place each tick. PlayerAIParam bundles a
 * player AI's config with its cooldowns, target and collision flag.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace FishRun
{
    [Game]
    public class AIComponent : IComponent
    {
        public AIParam value;
    }

    [Game]
    public class AI2Component : IComponent
    {
        public AIParam2 value;
    }

    [Game]
    public class PlayerAIComponent : IComponent
    {
        public PlayerAIParam value;
    }

    public class AIParam2
    {
        public AIStatus status;
        public float patrolTime;
        public GameEntity Target;
    }

    public class AIParam
    {
        public AIStatus status;
        public float patrolTime;
        public float AttackCD;
        public GameEntity Target;
        public int shootTimes;
        public Vector3 targetPoint;
        public float restTime;
    }

    public class PlayerAIParam
    {
        public Config.PlayerAIConfig Config;
        public PlayerAIStatus status;
        public float CD;
        public float TurboCD;
        public GameEntity Target;
        public bool IsCollision;
        public float TurnCD;

        public PlayerAIParam(int ConfigID)
        {
            // An unknown ID falls back to config 1; if that lookup also returns null, Config stays
            // null.
            Config = Singleton<ConfigManager>.Instance.GetPlayerAIConfigByID(ConfigID);
            if (Config == null)
            {
                Config = Singleton<ConfigManager>.Instance.GetPlayerAIConfigByID(1);
            }
            status = PlayerAIStatus.None;
            IsCollision = false;
            Target = null;
            TurboCD = 0;
            CD = 0;
        }

        /// <summary>
        /// Returns the runtime state to its constructor values but keeps Config and leaves TurnCD
        /// as it is.
        /// </summary>
        public void Reset()
        {
            status = PlayerAIStatus.None;
            IsCollision = false;
            Target = null;
            TurboCD = 0;
            CD = 0;
        }
    }
}
