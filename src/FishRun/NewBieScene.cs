/*
 * Runs the tutorial battle scene. It registers a fresh BattleProxy, then loads resources and shows
 * the battle and tutorial screens. The scene is allowed to activate once a three-second timer runs
 * out, and the tutorial task starts on activation. On destroy it clears the game controller,
 * removes both proxies and unloads unused assets.
 */
using framework;
using UnityEngine;

namespace FishRun
{
    public class NewBieScene : SceneBase
    {
        /// <summary>
        /// Counts down in OnUpdate. Activation is allowed once it goes below 0, about 3 s after
        /// updates begin.
        /// </summary>
        private float time = 3;
        public NewBieScene()
        {
        }
        
        protected override void OnCreate()
        {
            SetHostScene("NewBieScene");
        }

        protected override void OnCreateComplete()
        {
            BattleProxy proxy = new BattleProxy();
            proxy.SetData();
            // The proxy is registered before BattleUI is shown, because BattleMediator's
            // constructor reads BattleProxy.
            AppFacade.RegisterProxy(proxy);
            LoadResource();
            UIManager.Show<BattleUI, BattleMediator>(UILayer.BASE_LAYER, true);
            UIManager.Show<NewBieUI, NewBieMediator>(UILayer.BASE_LAYER, true);
        }

        private void LoadResource()
        {
            SingletonMono<GameController>.Instance.LoadResource();
        }

        protected override void OnDestroy()
        {
            SingletonMono<GameController>.Instance.Clear();
            AppFacade.RemoveProxy<BattleProxy>();
            AppFacade.RemoveProxy<LobbyProxy>();
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
        }

        protected override void OnSceneActived()
        {
            base.OnSceneActived();
            Singleton<NewBieController>.Instance.StartNewBieTask(1);
        }

        protected override bool canActiveScene
        {
            get
            {
                return time < 0;
            }
        }

        protected override void OnUpdate()
        {
            time -= Time.deltaTime;
        }
    }
}
