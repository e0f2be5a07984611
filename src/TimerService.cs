/*
 * Creates timer entities. Each carries a Timer duration plus a marker flag that says what it is
 * for, and usually a TargetId naming the item or player it acts on. They are created directly from
 * the game context, so unlike CreatorService entities they get no Id of their own.
 */
using Config;

public class TimerService : Service
{
    public TimerService(Contexts contexts) : base(contexts)
    {
    }

    public void CreateItemLifeTimer(int itemId, int time)
    {
        var timer = _contexts.game.CreateEntity();
        timer.AddTimer(time);
        timer.isItemLife = true;
        timer.AddTargetId(itemId);
    }

    public void CreateItemFlashTimer(int itemId, int time)
    {
        var timer = _contexts.game.CreateEntity();
        timer.AddTimer(time);
        timer.isItemFlash = true;
        timer.AddTargetId(itemId);
    }

    public void CreateStarRespawnTimer()
    {
        var timer = _contexts.game.CreateEntity();
        var respawnTime = _contexts.game.worldConfig.value.starUpdateTime;
        timer.AddTimer(respawnTime);
        timer.isStarRespawn = true;
    }

    public void CreateItemRespawnTimer(ItemConfig itemConfig)
    {
        var timer = _contexts.game.CreateEntity();
        timer.AddTimer(itemConfig.RespawnTime);
        timer.isItemRespawn = true;
        timer.AddItemType((ItemEnumType)itemConfig.ItemType);
        timer.AddItemConfig(itemConfig);
        timer.isCanRespawn = true;
    }

    /// <summary>
    /// The delay is fixed at 2, and the timer stores the level and mana passed in alongside the
    /// player id.
    /// </summary>
    public void CreateCharacterRespawnTimer(int playerId, int level, int mana)
    {
        var timer = _contexts.game.CreateEntity();
        timer.AddTimer(2);
        timer.isCharacterRespawn = true;
        timer.AddTargetId(playerId);
        timer.AddLevel(level);
        timer.AddMana(mana);
    }

    /// <summary>
    /// Starts the effect on the target immediately, and records the effect name and the target's id
    /// on the timer.
    /// </summary>
    public void CreateEffectTimerAndAddEffect(float duration, string effectName, GameEntity targetEntity)
    {
        targetEntity.ReplaceEffectName(effectName);
        var timer = _contexts.game.CreateEntity();
        timer.AddTimer(duration);
        timer.isEffectTimer = true;
        timer.AddEffectName(effectName);
        timer.AddTargetId(targetEntity.id.value);
    }
}
