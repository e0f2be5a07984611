/*
 * Lobby scene. It plays the main music, registers a fresh LobbyProxy, and shows either the home UI
 * or the room UI depending on the play mode. The scene can activate only after a three-second
 * countdown run down by OnUpdate.
 */
using System;
using UnityEngine;
using Framework.Utility;
using Framework.Asset;
using Framework.Directing;
using PureMVC.Patterns;
using AutoGen;

namespace FishRun
{
    public class MainScene : SceneBase
    {
        /// <summary>
        /// Seconds left before activation. OnUpdate subtracts frame time, so at 60 fps about 180
        /// frames pass before the value drops below 0.
        /// </summary>
        private float time = 3;

        public MainScene() { }


        protected override bool canActiveScene
        {
            get{ return time < 0; }
        }

        protected override void OnCreate()
        {
            SetHostScene();
            MonoSingleton<AudioManager>.instance.PlayBg(AudioEnum.BGM_MainBGM, false);
        }

        protected override void OnDestroy()
        {
            Resources.UnloadUnusedAssets();
            GC.Collect();
        }

		protected override void OnCreateComplete ()
		{

            AppFacade.RegisterProxy(new LobbyProxy());

            // Any other play mode shows no UI here.
            if(GameApp.Instance.playMode == PlayMode.CHANNEL)
            {
                UIManager.Show<HomeUI, HomeMediator>(UILayer.BASE_LAYER, true);
            }
            else if(GameApp.Instance.playMode == PlayMode.LOCAL)
            {
                UIManager.Show<RoomUI, RoomMediator>(UILayer.BASE_LAYER, true);
            }
		}

		protected override void OnSceneActived ()
		{
			
		}

        protected override void OnUpdate()
        {
            time -= Time.deltaTime;
        }
    }
}
