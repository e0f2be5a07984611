/*
 * Groups the item systems into one Entitas Feature, which runs them in the order they are added.
 * Within a frame, setup and respawn come before trigger handling, then hiding, life expiry, model
 * reset and flashing.
 */
using FishRun;

public class ItemSystems: Feature
{
    public ItemSystems(Contexts contexts, Services services)
    {
        Add(new ItemSetupSystem(contexts, services));
        Add(new ItemCanRespawnSystem(contexts, services));
        Add(new ItemRespawnSystem(contexts, services));
        Add(new ItemTriggerSystem(contexts, services));
        Add(new HideSystem(contexts));
        Add(new UpdateHideItemSystem(contexts));
        Add(new ItemLifeOverSystem(contexts));
        Add(new ItemModelResetPosSystem(contexts));
        Add(new ItemFlashSystem(contexts, services));
    }
}
