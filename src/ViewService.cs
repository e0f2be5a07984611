/*
 * Creates the Unity objects behind game entities and wires their components into the entity.
 * LoadAsset loads a prefab, or uses the already attached model for grass and rock, then registers
 * any view, rigidbody, collider, trigger, animator and grass components it finds, initializing the
 * view before the others. LoadModel swaps the model under an existing view, LoadHud and LoadEye
 * place UI prefabs on their layers, and LoadEffect attaches effects tracked per path in the
 * entity's effect container. A missing prefab is logged and the method returns early.
 */
using System.IO;
using EZObjectPools;
using FishRun;
using UnityEngine;
using Framework.Utils;
using System.Collections.Generic;
using ECS;

/// <summary>
/// 渲染 怪物，英雄，背景
/// </summary>
public class ViewService : Service, IViewService
{
    private readonly Transform _root;
    public ViewService(Contexts contexts)
        : base(contexts)
    {
        // A new scene object named ViewRoot is created each time a ViewService is constructed.
        _root = new GameObject("ViewRoot").transform;
    }

    public void LoadAsset(Contexts contexts, GameEntity entity, string assetName)
    {
        //asset gameobject
        GameObject gameObj = null;

        // Grass and rock already have a model object, which serves as the asset itself, so no
        // prefab is loaded.
        if ((entity.isGrass || entity.isRock))
        {
            gameObj = entity.model.value;
        }
        else
        {
            string path = "Prefabs/" + assetName;
            gameObj = ResourcesMgr.GetBattlePrefab<GameObject>(path, false);
            if (gameObj == null)
            {
                Debug.LogErrorFormat("Resource:[{0}] is null!", path);
                return;
            }
            gameObj.transform.parent = GameController.Instance.GetParent(entity);
            // The object is named after the last path segment; for example, Fish/Shark becomes
            // Shark.
            gameObj.name = Path.GetFileName(assetName);
        }

        IView view = gameObj.GetComponent<IView>();
        if (view != null)
        {
            // The view is initialized and added before the other components are looked up, so its
            // listeners and transform values are in place when they initialize.
            view.InitView(contexts, entity);
            entity.AddView(view);
        }

        IRigidbody rigidbody = gameObj.GetComponent<IRigidbody>();
        if( rigidbody != null )
        {
            // The rigidbody is stored as-is, with no init call.
            entity.AddRigidbody(rigidbody);
        }

        ICollider collider = gameObj.GetComponent<ICollider>();
        if (collider != null)
        {
            // Init runs before AddCollider; for UBoxCollider that adds HitRecords to the entity
            // first.
            collider.Init(contexts, entity);
            entity.AddCollider(collider);
        }

        ITrigger triggerBody = gameObj.GetComponent<ITrigger>();
        if (triggerBody != null)
        {
            triggerBody.InitTrigger(contexts, entity);
            // InitTrigger adds the trigger data lists before the trigger itself is registered on
            // the entity.
            entity.AddTrigger(triggerBody);
        }

        IAnimator animator = gameObj.GetComponent<IAnimator>();
        if (animator != null)
        {
            // UAnimator.Init only subscribes; the Animator itself is bound later by LoadModel once
            // a model exists.
            animator.Init(contexts, entity);
            entity.AddAnimator(animator);
        }
        UGrass grass =  gameObj.GetComponent<UGrass>();
        // Unity's bool conversion is false for a destroyed component as well as for null.
        if(grass)
        {
            entity.AddUGrass(grass);
        }
    }

    /// <summary>
    /// 展示模型
    /// </summary>
    /// <param name="contexts"></param>
    /// <param name="entity"></param>
    /// <param name="modelName"></param>
    public void LoadModel(Contexts contexts, GameEntity entity, string modelName)
    {
        // 回收旧模型
        if (entity.hasModel)
        {
            // The old model goes back to its pool only if it has a PooledObject; otherwise it
            // stays under the view.
            PooledObject pool = entity.model.value.GetComponent<PooledObject>();
            if (pool != null)
            {
                pool.ReCycleGameObject();
            }
        }
        //asset gameobject
        GameObject gameObj = null;
        string path = "Prefabs/" + modelName;
        gameObj = ResourcesMgr.GetBattlePrefab<GameObject>(path, false);
        if (gameObj == null)
        {
            Debug.LogErrorFormat("Resource:[{0}] is null!", path);
            return;
        }
        gameObj.name = Path.GetFileName(modelName);
        //把模型放进view中去
        if (gameObj != null)
        {
            // The entity must already have a view, because the model is attached under the view's
            // transform.
            ObjectUtil.Attach(gameObj.transform, entity.view.value.Transform);
            if (entity.hasScale)
            {
                // Inverts the entity scale so the model keeps its own size under a scaled view; a
                // scale of (2,2,2) gives a local scale of (0.5,0.5,0.5).
                gameObj.transform.localScale = new Vector3(1f / entity.scale.value.x, 1f / entity.scale.value.y, 1f / entity.scale.value.z);
            }
            gameObj.SetActive(true);
            // Replace rather than Add, so this works whether or not a model was already present.
            entity.ReplaceModel(gameObj);
            //绑定动画组件
            if (entity.hasAnimator)
            {
                // Binding after ReplaceModel lets UAnimator.Bind find the Animator on the new
                // model.
                entity.animator.value.Bind();
            }
        }
    }

    public void LoadHud(Contexts contexts, GameEntity entity, string modelName)
    {
        //asset gameobject
        GameObject gameObj = null;
        string path = "Prefabs/UI/" + modelName;

        gameObj = ResourcesMgr.GetBattlePrefab<GameObject>(path, true);
        if (gameObj == null)
        {
            Debug.LogErrorFormat("Resource:[{0}] is null!", path);
            return;
        }

        // SetParent with one argument keeps the prefab's world position rather than its local one.
        gameObj.transform.SetParent(GameController.Instance.GetPlayerHUDLayer());

        PlayerHUD playerHUD = gameObj.GetComponent<PlayerHUD>();
        if (playerHUD != null)
        {
            playerHUD.InitPlayerHUD(contexts, entity);
            // The entity's owner must have a level, and that owner's own owner must have a
            // playerName; its isLocal flag is passed along too.
            playerHUD.UpdateLevel(entity.owner.value.level.value);
            playerHUD.SetPlayerName(entity.owner.value.owner.value.playerName.value, entity.owner.value.owner.value.isLocal);
            entity.AddPlayerHUD(playerHUD);
        }
    }

    public void LoadEye(Contexts contexts, GameEntity entity, string modelName)
    {
        //asset gameobject
        GameObject gameObj = null;
        string path = "Prefabs/UI/" + modelName;

        gameObj = ResourcesMgr.GetBattlePrefab<GameObject>(path, true);
        if (gameObj == null)
        {
            Debug.LogErrorFormat("Resource:[{0}] is null!", path);
            return;
        }

        gameObj.transform.SetParent(GameController.Instance.GetPlayerSightLayer());

        EyeBall eyeBall = gameObj.GetComponent<EyeBall>();
        if (eyeBall != null)
        {
            eyeBall.InitEyeBall(contexts, entity);
            // The eyeball is only registered when the prefab has an EyeBall component; otherwise
            // the object is still parented but nothing is added to the entity.
            entity.AddEyeBall(eyeBall);
        }
    }

    // 加载添加特效（容器组件初始化可以挂载）
    public void LoadEffect(Contexts contexts, GameEntity entity, string effectName)
    {
        GameObject gameObj = null;
        string path = "Prefabs/Effect/" + effectName;
        gameObj = ResourcesMgr.GetBattlePrefab<GameObject>(path, false);
        if (gameObj == null)
        {
            Debug.LogErrorFormat("Resource:[{0}] is null!", path);
            return;
        }

        // Effects attach under the view's transform, so the entity needs a view.
        ObjectUtil.Attach(gameObj.transform, entity.view.value.Transform);
        gameObj.SetActive(true);

        if (entity.hasEffectContainer)
        {
            // Indexer rather than Add, so loading the same effect path twice overwrites the entry
            // instead of throwing; the earlier copy is destroyed, as RemoveEffectSystem does.
            GameObject old;
            if (entity.effectContainer.effects.TryGetValue(path, out old))
            {
                // Destroyed at once rather than at the end of the frame, so the old copy is gone
                // before the new one is stored.
                UnityEngine.Object.DestroyImmediate(old);
            }
            entity.effectContainer.effects[path] = gameObj;
        }else
        {
            var effects = new Dictionary<string, GameObject>();
            effects.Add(path, gameObj);
            // Keys include the Prefabs/Effect/ prefix; for example, effect Hit is stored under
            // Prefabs/Effect/Hit.
            entity.AddEffectContainer(effects);
        }
    }
}
