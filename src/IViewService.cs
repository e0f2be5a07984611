/*
 * Loads assets, models, HUDs, eyes and effects for a game entity by name, with each call taking
 * the shared contexts alongside the entity.
 */
using Entitas;
using UnityEngine;

public interface IViewService
{
    void LoadAsset(Contexts contexts, GameEntity entity, string assetName);
    void LoadModel(Contexts contexts, GameEntity entity, string modelName);
    void LoadHud(Contexts contexts, GameEntity entity, string modelName);
    void LoadEye(Contexts contexts, GameEntity entity, string modelName);
    void LoadEffect(Contexts contexts, GameEntity entity, string effectName);
}
