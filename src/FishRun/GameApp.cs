/*
 * Holds shared game constants and the app entry object. When created, GameApp runs a block list
 * whose only step loads the configs. It then broadcasts startup and opens either a battle scene on
 * a local server or the login scene, depending on playMode. Each frame it ticks the task managers
 * and the network manager, and on quit it disconnects.
 */
using UnityEngine;
using Entitas;

namespace FishRun{
    public static class GameConsts
    {
        public static string GetDownloadPath(string subPath = "")
        {
            // For subPath "config" this gives persistentDataPath/Download/config/, which always
            // ends in a slash so file names can be appended directly.
            string path = UnityEngine.Application.persistentDataPath + "/" + "Download" + "/";
            if (!string.IsNullOrEmpty(subPath))
            {
                path = path + subPath + "/";
            }

            return path;
        }


        public static string GetLocalConfigPath()
        {
            return GetDownloadPath("config");
        }

        public static void Vibrate()
        {
            Handheld.Vibrate();
        }

        public const string CardImagePath = "Images/Card/";

        /// <summary>
        /// ConfigManager.Initialize reads this, so it must be set before configs load: true reads
        /// from streaming assets, false from the download config path.
        /// </summary>
        public static bool IsLoadInStreamingAsset = true;

        public const string DebugIp = "203.0.113.10";
        public const string ReleaseIp = "release1.gameserver.example";
        public static int port = 8844;

        public const int AIPlayerCount = 3;

        public const int PlayerCount = 8;
        public const float PlayerScaleTime = 1f;//默认的玩家缩放时长

		public const string TokenKey = "FishLoginTokenKey";
		public const string LoginTypeKey = "LoginTypeKey";
    }

    public class GameApp : AppBase
    {

        public static GameApp _instance = null;

        public static GameApp Instance
        {
            get
            {
                if (_instance == null)
                {
                    // Caches the first GameApp found; while none exists this stays null and
                    // searches again on each access.
                    _instance = FindObjectOfType<GameApp>();
                }
                return _instance;
            }
        }

        Framework.BlockList _initList;
        public PlayMode playMode;
		public bool isShowGateway;
        protected override void OnPreAppCreate()
        {
            Application.runInBackground = true;
            Screen.sleepTimeout = SleepTimeout.NeverSleep;
            Application.targetFrameRate = 30;

            Framework.Network.ThriftMessageHelper.RegisterMessage();
			Singleton<TickTaskManager>.Instance.Initialize();

			SGF.Debuger.EnableLog = false;
			SGF.Debuger.EnableSave = true;
			SGF.Debuger.EnableStack = false;
        }

        protected override void OnAppCreate()
        {
            Init();
        }

        private void Init()
        {
            // OnInitDone is passed as the completion of this block list, whose only step is the
            // config loader.
            _initList = new Framework.BlockList();
            _initList.addNode(new ConfigConstructor());
            _initList.run(OnInitDone);
        }



        private void OnInitDone()
        {
            _initList = null;

            AppFacade.SendNotification("Game.StartUp", null, null);
            // The local server is created before the battle scene is entered.
            if (playMode == PlayMode.LOCAL)
            {
                Framework.Network.NetworkManager.Instance.CreateLocalServer();
                Main.ChangeScene<BattleScene>();
            }
            else
            {
                Main.ChangeScene<LoginScene>();
            }
        }
        void Update()
        {
            Singleton<TickTaskManager>.Instance.Update();
            TimeTaskManager.Tick();
            Framework.Network.NetworkManager.Instance.Update();
        }


        protected override void OnAppQuit()
        {
            // Disconnects before the base quit handling runs.
            Framework.Network.NetworkManager.Instance.Disconnect();
            base.OnAppQuit();
        }
    }
}
