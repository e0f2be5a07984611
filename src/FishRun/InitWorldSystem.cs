/*
 * Initialisation step that builds the unique WorldConfig from numbered system config entries and
 * stores it on the game context. Each field is taken from an entry's Data list by position. Values
 * are scaled to seconds (×0.001) or by 0.01 where marked. The born and resurgence position ids are
 * checked before the config is stored.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;
using Config;

namespace FishRun
{
    public class InitWorldSystem : IInitializeSystem
    {
        private readonly Contexts _contexts;
        private readonly Services _services;

        public InitWorldSystem(Contexts contexts, Services services)
        {
            _contexts = contexts;
            _services = services;
        }

        public void Initialize()
        {
            // An existing config is kept. A fresh one is built only after Clear has reset the
            // contexts.
            if (_contexts.game.hasWorldConfig)
                return;

            // For example, an arrest Data value of 1500 becomes arrestTime 1.5. The whole-list
            // fields such as bornPosList hold the returned Data lists, and no copy is made here.
            WorldConfig worldConfig = new WorldConfig
            {
                worldLeft = Singleton<ConfigManager>.Instance.GetSystemConfigById(1).Data[0],
                worldRight = Singleton<ConfigManager>.Instance.GetSystemConfigById(1).Data[1],
                worldUp = Singleton<ConfigManager>.Instance.GetSystemConfigById(1).Data[2],
                worldDown = Singleton<ConfigManager>.Instance.GetSystemConfigById(1).Data[3],
                starUpdateTime = Singleton<ConfigManager>.Instance.GetSystemConfigById(2).Data[0] * 0.001f,
                starUpdateNum = Singleton<ConfigManager>.Instance.GetSystemConfigById(2).Data[1],
                starCount = Singleton<ConfigManager>.Instance.GetSystemConfigById(2).Data[2],
                startPower = Singleton<ConfigManager>.Instance.GetSystemConfigById(2).Data[3],

                bornPosList = Singleton<ConfigManager>.Instance.GetSystemConfigById(4).Data,
                resurgencePosList = Singleton<ConfigManager>.Instance.GetSystemConfigById(5).Data,

                arrestTime = Singleton<ConfigManager>.Instance.GetSystemConfigById(6).Data[0] * 0.001f,
                escapeProb = Singleton<ConfigManager>.Instance.GetSystemConfigById(6).Data[1],
                escapeTime = Singleton<ConfigManager>.Instance.GetSystemConfigById(6).Data[2] * 0.001f,

                foodOffsetX = Singleton<ConfigManager>.Instance.GetSystemConfigById(7).Data[0] * 0.001f,
                foodOffsetY = Singleton<ConfigManager>.Instance.GetSystemConfigById(7).Data[1] * 0.001f,
                escapeSpeed = Singleton<ConfigManager>.Instance.GetSystemConfigById(7).Data[2] * 0.001f,

                smallFishFactorList = Singleton<ConfigManager>.Instance.GetSystemConfigById(9).Data,
                bigFishFactorList = Singleton<ConfigManager>.Instance.GetSystemConfigById(10).Data,
                biteTailCD = Singleton<ConfigManager>.Instance.GetSystemConfigById(11).Data[0] * 0.001f,
                starAdsorbRadius = Singleton<ConfigManager>.Instance.GetSystemConfigById(8).Data[0] * 0.01f,
                starAdsorbSpeed = Singleton<ConfigManager>.Instance.GetSystemConfigById(8).Data[1] * 0.01f,
                GameTime = Singleton<ConfigManager>.Instance.GetSystemConfigById(12).Data[0],
                cancelDeform = Singleton<ConfigManager>.Instance.GetSystemConfigById(14).Data[0],
                initItemList = Singleton<ConfigManager>.Instance.GetSystemConfigById(16).Data,
                NPCCount = Singleton<ConfigManager>.Instance.GetSystemConfigById(17).Data,
                NPCBornPos = Singleton<ConfigManager>.Instance.GetSystemConfigById(18).Data,

                isStartLevelOne = Singleton<ConfigManager>.Instance.GetSystemConfigById(19).Data[0] != 0,

                initMana = Singleton<ConfigManager>.Instance.GetSystemConfigById(20).Data[0],
                InitManaWhenNewbie = Singleton<ConfigManager>.Instance.GetSystemConfigById(20).Data[1],

                AddManaPercent = Singleton<ConfigManager>.Instance.GetSystemConfigById(15).Data
            };

            // Each entry is converted to seconds, so 30000 becomes 30. GameController.GetDayTime
            // reads indices 0 to 3 from this list.
            worldConfig.dayTime = new List<float>();
            List<int> dayTimes = Singleton<ConfigManager>.Instance.GetSystemConfigById(13).Data;
            for (int index = 0; index < dayTimes.Count; index++)
            {
                worldConfig.dayTime.Add(dayTimes[index] * 0.001f);
            }

            // Copied element by element, so this list is separate from the config's Data list.
            worldConfig.ParagraphAwardScore = new List<int>();
            List<int> dayAwardScore = Singleton<ConfigManager>.Instance.GetSystemConfigById(21).Data;
            for (int ii=0;ii< dayAwardScore.Count;ii++)
            {
                worldConfig.ParagraphAwardScore.Add(dayAwardScore[ii]);
            }

            // Validation only logs. The config is stored whatever the result.
            CheckoutBornPos(worldConfig);

            Contexts.sharedInstance.game.SetWorldConfig(worldConfig);
        }


        /// <summary>
        /// Checking stops at the first problem. For example, a bad born id means the resurgence
        /// list is never checked.
        /// </summary>
        private void CheckoutBornPos(WorldConfig worldConfig)
        {
            var bornPosList = worldConfig.bornPosList;
            if (bornPosList == null || bornPosList.Count <= 0)
            {
                Debug.LogError("ERROR: born pos Error!");
                return;
            }

            for (int ii = 0; ii < bornPosList.Count; ii++)
            {
                int BornPosId = bornPosList[ii];
                // Every id has to resolve, because InitBattle passes these ids to
                // GetPlayerBornPos.
                if (Singleton<ConfigManager>.Instance.GetBornPosConfigById(BornPosId) == null)
                {
                    Debug.LogError("ERROR: born pos Error, count find BornPosConfig!");
                    return;
                }
            }


            var resurgencePosList = worldConfig.resurgencePosList;
            if (resurgencePosList == null || resurgencePosList.Count <= 0)
            {
                Debug.LogError("ERROR: Resurgence pos Error!");
                return;
            }

            for (int ii = 0; ii < resurgencePosList.Count; ii++)
            {
                int BornPosId = resurgencePosList[ii];
                if (Singleton<ConfigManager>.Instance.GetBornPosConfigById(BornPosId) == null)
                {
                    Debug.LogError("ERROR: Resurgence pos Error ,count find BornPosConfig!");
                    return;
                }
            }
        }
    }
}
