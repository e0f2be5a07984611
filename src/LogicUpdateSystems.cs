/*
 * Builds the Entitas feature that runs the game logic, adding systems in the order they execute,
 * so each system sees what earlier ones produced in the same pass.
 */
using Entitas;
using UnityEngine;

public class LogicUpdateSystems : Feature
{
    public LogicUpdateSystems(Contexts contexts, Services services)
    {
        //逻辑系统执行顺序
        Add(new TimerSystems(contexts, services));
        Add(new StatusSystems(contexts, services));

        //场景
        Add(new FishRun.InitWorldSystem(contexts, services));

        Add(new WorldScaleSystem(contexts));


        // View and model systems run before HUD, scale and death handling.
        Add(new ViewSystem(contexts, services));
        Add(new ModelSystem(contexts, services));

        Add(new FishRun.HUDSystem(contexts, services));
        Add(new ScaleSystem(contexts));
        Add(new DieSystem(contexts, services));

        Add(new CharacterSetupSystem(contexts));

        Add(new FishAttributeSystem(contexts));
        Add(new EnvSystems(contexts, services));
        Add(new CharacterSystems(contexts, services));
        Add(new ItemSystems(contexts, services));
        Add(new StarSystems(contexts, services));
        Add(new FishRun.CreepSystems(contexts, services));
        Add(new FishRun.ShapechangerSystems(contexts, services));
        Add(new FishRun.DeformSystems(contexts, services));

        Add(new TailSystems(contexts, services));

        Add(new FishRun.DayTimeSystem(contexts));

        Add(new FishRun.NightVisionItemInitSystem(contexts, services));
        Add(new FishRun.NightVisionBuffRemoveSystem(contexts));
        Add(new FishRun.AISystem(contexts, services));

        Add(new FishRun.PlayerAISystem(contexts, services));

        Add(new FishRun.EffectSystems(contexts, services));
        // BuffSystems runs after effects and AI and before movement, so buff flags such as
        // acceleration set in this pass are already in place when MoveSystem runs.
        Add(new BuffSystems(contexts, services));
        
        Add(new MoveSystem(contexts)); //1.获取
        Add(new PhysicsSystems(contexts, services));               //3.解决BC冲突，速度改变
        Add(new PositionUpdateSystem(contexts));                   //4.发布位置
        
        Add(new FollowSystem(contexts));
        Add(new BorderLimitSystem(contexts));   //跳动相关
        
        Add(new GameEventSystems(contexts));
        // DestroySystem is added after all others, so it runs last in each pass.
        Add(new DestroySystem(contexts));
    }
}
