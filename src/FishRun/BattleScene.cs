/*
 * Battle scene lifecycle. When creation completes, it builds a BattleProxy from the current room
 * and registers it, loads the battle models and shows the battle UI. On destroy it clears the game
 * controller, removes the battle and lobby proxies, and frees unused assets.
 */
using System;
using Framework.Utility;
using Framework.Asset;
using Framework.Directing;
using Framework;
using UnityEngine;
using PureMVC.Patterns;

namespace FishRun
{
    /// <summary>
    /// Battle scene; it is shown only once RemoveLoading is set to true.
    /// </summary>
    public class BattleScene : SceneBase
    {
        public BattleScene() { }

        public bool RemoveLoading { get; set; }

        protected override bool canActiveScene
        {
            get{return RemoveLoading;}
        }

        protected override void OnCreate()
        {
            SetHostScene("Battle");
            // Reset on each creation so the scene cannot activate until outside code sets the flag
            // again.
            RemoveLoading = false;
        }

        protected override void OnDestroy()
        {
            SingletonMono<GameController>.Instance.Clear();
            AppFacade.RemoveProxy<BattleProxy>();
            AppFacade.RemoveProxy<LobbyProxy>();

            // Unused assets are released and a collection is forced after the proxies are dropped,
            // so the battle objects they referenced can be reclaimed.
            Resources.UnloadUnusedAssets();
            GC.Collect();
        }



        protected override void OnCreateComplete()
        {
            BattleProxy battleProxy = new BattleProxy();
            // SetData runs before registration so the proxy already holds the roster once it
            // becomes retrievable.
            battleProxy.SetData();
            AppFacade.RegisterProxy(battleProxy);
            LoadResource();

            UIManager.Show<BattleUI, BattleMediator>(UILayer.BASE_LAYER, true);
        }

        private void LoadResource()
        {
            //加载模型
            SingletonMono<GameController>.Instance.LoadResource();
        }

		protected override void OnSceneActived ()
		{
			
		}

        protected override void OnUpdate()
        {
        }
        
    }
}
