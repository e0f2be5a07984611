/*
 * Exposes the user's id, name, newbie flag and paragraph score straight from the UserData held as
 * proxy data, which SetUserData replaces after login or registration. GetParagraphVo turns a score
 * into star and range information using the paragraph config. SetRankVo converts a server ranking
 * list into RankVo entries and picks out the local user's entry. LocalRankData builds an entry
 * with rank -1 when the user is not in that list.
 */
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Patterns;
using AutoGen;
using Config;

namespace FishRun
{
	public class UserProxy : Proxy 
	{
        public new const string NAME = "UserProxy";

        private UserData userData
        {
            get
            {
                return Data as UserData;
            }
        }

        /// <summary>
        /// Reads through Data on every access, so it reflects the latest SetUserData; user data
        /// must already be set.
        /// </summary>
        public int UserId{ get{ return userData.UserId;}}

		public int PlayerParagraphScore
        {
            get
            {
                return userData.ParagraphScore;
            }
            set
            {
                userData.ParagraphScore = value;
            }
        }

        /// <summary>
        /// A plain stored value not backed by UserData, so it keeps its value across SetUserData.
        /// </summary>
        public int CurParaAwardScore { get; set; }

        public string UserName
        {
            get
            {
                return userData.UserName;
            }
            set
            {
                userData.UserName = value;
            }
        }

        public bool IsNewbie
        {
            get { return userData.IsNovice; }
            set { userData.IsNovice = value; }
        }

        private RankVo _localRankData;
        private List<RankVo> _rankVos;

        public UserProxy() :base(NAME)
        {
            if(GameApp.Instance.playMode == PlayMode.LOCAL)
            {
                m_data = DataFactory.CreateUser();
            }
        }

        #region ======段位排行======
        public ParagraphVo GetParagraphVo(int curScore)
        {
            ParagraphVo vo = null;
            var config = Singleton<ConfigManager>.Instance.GetParagraphConfig(curScore);
            if (config == null)
            {
                return vo;
            }
            vo = new ParagraphVo();
            vo.config = config;
            vo.score = curScore;
            // The star count equals the number of threshold entries in config.Data.
            vo.starMaxCount = config.Data == null || config.Data.Count == 0 ? 0 : config.Data.Count;

            //点亮几颗星
            if (config.Data == null || config.Data.Count == 0)
            {
                vo.activeStarCount = 0;
            }
            else if (curScore >= config.Data[config.Data.Count - 1])
            {
                vo.activeStarCount = config.Data.Count;
            }
            else
            {
                for (int i = 0; i < config.Data.Count - 1; i++)
                {
                    if (curScore >= config.Data[i] && curScore < config.Data[i + 1])
                    {
                        vo.activeStarCount = i + 1;
                        break;
                    }
                }
            }

            //设置当前min max
            if (vo.activeStarCount == 0)
            {
                vo.max = 0;
                vo.min = 0;
            }
            else if (vo.activeStarCount == vo.starMaxCount)
            {
                vo.max = config.CurMax;
                vo.min = config.Data[config.Data.Count - 1];
            }
            else
            {
                vo.max = config.Data[vo.activeStarCount];
                vo.min = config.Data[vo.activeStarCount - 1];
            }

            return vo;
        }

        public RankVo LocalRankData
        {
            get
            {
                if(_localRankData == null)
                {
                    // Built once with rank -1. The name is refreshed on every read, but the score
                    // stays as captured at creation.
                    _localRankData = new RankVo(){isLocal = true, rank = -1, score = PlayerParagraphScore, userId = UserId, name = UserName };
                }
                _localRankData.name = UserName;
                return _localRankData;
            }
        }

        public List<RankVo> RankVos { get{return _rankVos;} }

        /// <summary>
        /// Requires SetRankVo to have run, because RankVos is null before that.
        /// </summary>
        public int RankCount { get { return _rankVos.Count; } }

        public void SetRankVo(List<RankData> data)
        {
            _rankVos = new List<RankVo>();
            _rankVos = data.ConvertAll<RankVo>(e => {
                return new RankVo() { isLocal = e.UserId == UserId, name = e.Name, rank = e.Rank, score = e.Score, userId = e.UserId }; });

            // Null when the user is not in the list, which makes LocalRankData build a fresh entry
            // on its next read.
            _localRankData = _rankVos.Find(r => {
                return r.userId == UserId;
            });
        }

        public RankVo GetRankVo(int index)
        {
            // Out-of-range indexes return null instead of throwing.
            if (index < 0 || index >= _rankVos.Count)
            { return null; }
            return _rankVos[index];
        }
        #endregion

        public void SetUserData(UserData data)
        {
            Data = data;
        }

    }
}
