/*
 * Holds one instance of each game service. Init must run before any field is read, since every
 * field stays null until then.
 */
using UnityEngine;

public class Services : Singleton<Services>
{
    public FishRun.CreatorService CreatorService;
    public TimerService TimerService;
    public TimeService TimeService;
    public PropertyService PropertyService;
    public SpellService SpellService;
    public BuffService BuffService;
    public IViewService ViewService;
    public IPhysicsService PhysicsService;
    public ITriggerService TriggerService;
    public FishRun.StatisticService StatisticService;

    /// <summary>
    /// Calling Init again replaces every service with a fresh instance bound to the given contexts.
    /// </summary>
    public void Init(Contexts contexts)
    {
        CreatorService = new FishRun.CreatorService(contexts);
        this.TimerService = new TimerService(contexts);
        this.TimeService = new TimeService(contexts);
        this.PropertyService = new PropertyService(contexts);
        this.SpellService = new SpellService(contexts);
        // BuffService builds its executor table by reflection in its constructor, so that scan
        // happens during Init.
        this.BuffService = new BuffService(contexts);
        this.ViewService = new ViewService(contexts);
        this.PhysicsService = new PhysicsService(contexts);
        this.TriggerService = new TriggerService(contexts);
        StatisticService = new FishRun.StatisticService(contexts);
    }
}
