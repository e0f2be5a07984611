/*
 * Loads every Thrift config table type found by reflection, stores each deserialized table by its
 * type, and serves typed lookups from that pool. Tables load either one file at a time through the
 * asset loader or as one batch through the file reader task. Initialize registers the table types
 * and starts loading, then reads the version, IP list and name lists from streaming assets, each
 * with a blocking web request. Once the tables are done, the shield word set is filled, and only
 * then is the caller's done action called. Table lookups made before that point find nothing and
 * return null or zero.
 */
using Config;
using Framework.Reflection;
using MessageExConfig;
using System;
using System.Collections.Generic;
using Thrift.Protocol;
using UnityEngine;
using System.Linq;

namespace FishRun
{
	public class ConfigManager : Singleton<ConfigManager>
	{
		/// <summary>
		/// Deserialized tables keyed by their concrete type; TryGetConfig looks up the exact type,
		/// so a subclass is not found under its base type.
		/// </summary>
		private Dictionary<Type, TBase> m_configPool = new Dictionary<Type, TBase>();
		/// <summary>
		/// Load path to table type. The batched reader echoes the same path back in each result,
		/// which is how results are matched to types.
		/// </summary>
		private Dictionary<string, Type> m_configInitMap = new Dictionary<string, Type>();
		/// <summary>
		/// Snapshot of the keys in enumeration order for the sequential loader; m_cur indexes into
		/// it.
		/// </summary>
		private List<string> m_configInitList = new List<string>();
		private HashSet<string> m_loadingMap = new HashSet<string>();

		private bool m_isReady = false;
		private bool m_isLoadInStreamingAsset = true;
        private Action m_onFinishedLoadCallback;
		private string version;
        private List<string> _randomNames = new List<string>();
        private List<string> _AINames = new List<string>();
        private Dictionary<int, IpConfig> ipConfigs = new Dictionary<int, IpConfig>();
        private Dictionary<BuffType, List<BuffType>> excludeBuff;

        private  HashSet<string> shieldWords;

		#region initialize
		public void Initialize(Action done)
		{
			// The flag must be read before RegisterConfig, because AddConfig picks the key format
			// from it.
			m_isLoadInStreamingAsset = GameConsts.IsLoadInStreamingAsset;
			// The shield words are read once the tables have loaded.
			m_onFinishedLoadCallback = () => { InitShieldWord(); if (done != null) done(); };
			//register by reflecion type
			RegisterConfig();
			// With no registered tables, Load calls the finish callback at once, so done runs
			// before the version, IP and name files below are read.
			if (m_isLoadInStreamingAsset)
			{
				Load();
			}
			else
			{
				//begin load;
				BeginLoadConfigSyncMutiThread();
			}
			// Each of these reads spins until its web request finishes, so Initialize returns only
			// after all four are done; none of them uses the tables.
			InitVersion();
			InitIpconfig();
            InitRandomName();
            InitAIRandomName();
		}
		/// <summary>
		/// Each type the reflection manager reports for TBase whose name ends in ConfigTable is
		/// registered under its name plus .byte, so ItemConfigTable becomes ItemConfigTable.byte;
		/// other TBase types are ignored.
		/// </summary>
		private void RegisterConfig()
		{
			List<Type> configTypes = ReflectionManager.Instance.GetTypes(typeof(TBase));
			for (int i=0;i<configTypes.Count;i++)
			{
				var cconfig = configTypes[i];
				if (cconfig.Name.EndsWith("ConfigTable"))
				{
					string m = cconfig.Name + ".byte";
					Debug.Log("add Config = " + m);
					AddConfig(cconfig.Name + ".byte", cconfig);
				}
			}
		}
		/// <summary>
		/// In streaming-asset mode the key becomes /Config/ItemConfigTable.byte, and a repeat is
		/// skipped. Otherwise the key is the local download config path plus the name, and
		/// Dictionary.Add throws ArgumentException on a repeat, as happens on a second Initialize.
		/// </summary>
		private void AddConfig(string key, Type value)
		{
			if (m_isLoadInStreamingAsset)
			{
				if (!m_configInitMap.ContainsKey("/Config/" + key))
					m_configInitMap.Add("/Config/" + key, value);
			}
			else
			{
				//not check
				m_configInitMap.Add(GameConsts.GetLocalConfigPath() + key, value);
			}
		}
		/// <summary>
		/// Sends all registered paths as one batch of byte reads and handles the whole result list
		/// in a single callback. Each result is matched to its table type through the path it
		/// carries, deserialized into a fresh instance and added to the pool; Dictionary.Add throws
		/// if that type is already pooled. The finish callback runs only at the end of this batch
		/// callback, and an empty map still submits an empty batch.
		/// </summary>
		private void BeginLoadConfigSyncMutiThread()
		{
			List<FileReadRequest> reqs = new List<FileReadRequest>();
			foreach (var pair in m_configInitMap)
			{
				reqs.Add(new FileReadRequest(pair.Key, FileReadRequest.FileType.Byte));
			}
			FileReaderTaskManager.BeginLoadFile(reqs, (resultList) =>
			{
				for (int i = 0; i < resultList.Count; i++)
				{
					var res = resultList[i];
					string path = res.m_Request.m_strPath;
					byte[] data = res.GetByteContent();
					Type t = m_configInitMap[path];
					var tb = Activator.CreateInstance(t) as TBase;
                    Communication.ThriftSerialize.DeSerialize(tb, data);
                    m_configPool.Add(t, tb);
				}
				if (m_onFinishedLoadCallback != null)
					m_onFinishedLoadCallback();
			});
		}
		/// <summary>
		/// Sequential loader: each completed file requests the next one, so only one file is asked
		/// for at a time.
		/// </summary>
		private void Load()
		{
			int total = m_configInitMap.Count;
			// This early return is required, because LoadOneConfig would otherwise index an empty
			// list.
			if (total <= 0)
			{
				if (m_onFinishedLoadCallback != null)
					m_onFinishedLoadCallback();
				return;
			}
			m_configInitList.Clear();
			foreach (var key in m_configInitMap.Keys)
			{
				m_configInitList.Add(key);
			}
			m_cur = 0;
			LoadOneConfig();
		}

		/// <summary>
		/// Index of the file being loaded. The whole chain shares it, so the chain relies on only
		/// one sequential load running at a time.
		/// </summary>
		private int m_cur;
		private void LoadOneConfig()
		{
			SingletonMono<AssetsLoader>.Instance.LoadBytes(m_configInitList[m_cur], LoadOneConfigComplete);
		}
		/// <summary>
		/// Runs once per file, in list order. It deserializes the bytes into a new instance of the
		/// mapped type and pools it, then either finishes after the last index or requests the next
		/// file. With three keys, the completions at m_cur 0 and 1 request files 1 and 2; the one
		/// at 2 raises m_cur to 3 and calls the finish callback.
		/// </summary>
		private void LoadOneConfigComplete(byte[] data)
		{
			Type t = m_configInitMap[m_configInitList[m_cur]];
			var tb = Activator.CreateInstance(t) as TBase;
			Communication.ThriftSerialize.DeSerialize(tb, data);
			// A type already in the pool keeps its first instance, so loading again does not
			// replace it.
			if (!m_configPool.ContainsKey(t))
            {
                m_configPool.Add(t, tb);
            }
			m_cur++;
			if (m_cur >= m_configInitList.Count)
			{
				if (m_onFinishedLoadCallback != null)
					m_onFinishedLoadCallback();
			}
			else
			{
				LoadOneConfig();
			}
		}

		/// <summary>
		/// Exact-type lookup. A missing table, including one asked for before loading has finished,
		/// logs an error and yields null, which each caller below checks.
		/// </summary>
		public T TryGetConfig<T>() where T:class,TBase,new()
		{
			TBase tb = null;
			if (m_configPool.TryGetValue(typeof(T),out tb))
			{
				return tb as T;
			}
			Debug.LogErrorFormat("can not find {0}", typeof(T));
			return null;
		}
        #endregion
        #region 屏蔽字检查
        /// <summary>
        /// Runs from the finish callback, just before the caller's done action. The set is created
        /// even when the shield word table is missing, so it is then empty rather than null. Words
        /// are added as stored, and duplicates collapse in the set.
        /// </summary>
        private void InitShieldWord()
        {
			if (shieldWords==null)
            {
                shieldWords = new HashSet<string>();
            }
            var table = TryGetConfig<ShieldWordConfigTable>();

            if (table == null || table.Table == null)
            {
                return;
            }

            foreach (var item in table.Table.Values)
            {
                shieldWords.Add(item.Word);

            }

        }
        /// <summary>
        /// This is an exact, case-sensitive whole-string match, so a banned word inside a longer
        /// string is not detected. It returns false before InitShieldWord has run.
        /// </summary>
        public bool IsShieldWord(string word)
        {
            if (shieldWords != null && shieldWords.Contains(word))
            {
                return true;
            }
            return false;

        }
        #endregion

        /// <summary>
        /// Pattern shared by the getters below: a missing table returns null without a log of its
        /// own, while a missing key logs an error and returns null, because TryGetValue leaves ret
        /// at its default.
        /// </summary>
        public Config.FishConfig GetFishConfigByLevel(int level)
        {
            var table = TryGetConfig<Config.FishConfigTable>();

            if (table == null || table.Table == null)
            {
                return null;
            }
            Config.FishConfig ret = null;

            if (!table.Table.TryGetValue(level, out ret))
            {

                Debug.LogErrorFormat("无法获取level为{0}的鱼配置", level);

            }

            return ret;

        }

        /// <summary>
        /// Row count of the item table, or 0 when that table is not loaded; it is worked out again
        /// on every read.
        /// </summary>
        public int GetItemCount
        {
            get
            {
                var table = TryGetConfig<ItemConfigTable>();

                if (table == null || table.Table == null)
                {
                    return 0;
                }

                return table.Table.Count;
            }
        }

        public ItemConfig GetItemConfig(int id)
        {
            var table = TryGetConfig<ItemConfigTable>();

            if (table == null || table.Table == null)
            {
                return null;
            }
            ItemConfig ret = null;

            if (!table.Table.TryGetValue(id, out ret))
            {

                Debug.LogErrorFormat("无法获取id为{0}的物品配置", id);

            }

            return ret;

        }

        public Config.AbilityConfig GetAbilityConfigById(int id)
        {
            var table = TryGetConfig<Config.AbilityConfigTable>();

            if (table == null || table.Table == null)
            {
                return null;
            }
            Config.AbilityConfig ret = null;

            if (!table.Table.TryGetValue(id, out ret))
            {

                Debug.LogErrorFormat("无法获取id为{0}的技能配置", id);

            }

            return ret;
        }


        public Config.SystemConfig GetSystemConfigById(int id)
        {
            var table = TryGetConfig<Config.SystemConfigTable>();

            if (table == null || table.Table == null)
            {
                return null;
            }
            Config.SystemConfig ret = null;

            if (!table.Table.TryGetValue(id, out ret))
            {

                Debug.LogErrorFormat("无法获取id为{0}的系统配置", id);

            }

            return ret;
        }


        public Config.BornPosConfig GetBornPosConfigById(int id)
        {
            var table = TryGetConfig<Config.BornPosConfigTable>();

            if (table == null || table.Table == null)
            {
                return null;
            }
            Config.BornPosConfig ret = null;

            if (!table.Table.TryGetValue(id, out ret))
            {

                Debug.LogErrorFormat("无法获取id为{0}的系统配置", id);

            }

            return ret;
        }


        public Config.CreepConfig GetCreepConfigById(int id)
        {
            var table = TryGetConfig<Config.CreepConfigTable>();

            if (table == null || table.Table == null)
            {
                return null;
            }
            Config.CreepConfig ret = null;

            if (!table.Table.TryGetValue(id, out ret))
            {

                Debug.LogErrorFormat("无法获取id为{0}的系统配置", id);

            }

            return ret;
        }


        public Config.BuffConfig GetBuffConfigById(int id)
        {
            var table = TryGetConfig<Config.BuffConfigTable>();

            if (table == null || table.Table == null)
            {
                return null;
            }
            Config.BuffConfig ret = null;

            if (!table.Table.TryGetValue(id, out ret))
            {

                Debug.LogErrorFormat("无法获取id为{0}的Buff配置", id);

            }

            return ret;
        }


        /// <summary>
        /// Builds the exclusion map on the first call and keeps it. While the buff table is
        /// missing, the map stays null, so each call tries again and returns null. Rows without
        /// exclusions are skipped, and for a BuffType found in several rows only the first row
        /// enumerated counts: rows (type 2, exclude [3,4]) and (type 2, exclude [5]) map 2 to
        /// [3,4].
        /// </summary>
        public List<BuffType> GetExcludeType(BuffType bufftype)
        {
			if (excludeBuff==null)
            {
                var table = TryGetConfig<Config.BuffConfigTable>();

                if (table == null || table.Table == null)
                {
                    return null;
                }
                excludeBuff = new Dictionary<BuffType, List<BuffType>>();
                foreach (var item in table.Table.Values)
                {
                    if (item.ExcludeBuffType == null || item.ExcludeBuffType.Count == 0)
                    {
                        continue;
                    }
                    if (excludeBuff.ContainsKey((BuffType)item.BuffType))
                    {
                        continue;
                    }
                    var list = new List<BuffType>();
                    for (int i = 0; i < item.ExcludeBuffType.Count; i++)
                    {
                        list.Add((BuffType)item.ExcludeBuffType[i]);
                    }
                    excludeBuff.Add((BuffType)item.BuffType, list);
                }
            }

            // The cached list itself is returned, so a caller's changes to it last for later
            // calls; a type with no exclusions gives null, not an empty list.
            if (excludeBuff.ContainsKey(bufftype))
            {
                return excludeBuff[bufftype];
            }
            return null;
            
        }

        public Config.ShapechangerConfig GetShapechangeConfigByID(int id)
        {
            var table = TryGetConfig<Config.ShapechangerConfigTable>();
            if (table == null || table.Table == null)
            {
                return null;
            }
            Config.ShapechangerConfig ret = null;
            if (!table.Table.TryGetValue(id, out ret))
            {
                Debug.LogErrorFormat("无法获取id为{0}的ShapechangerConfig 配置", id);
           }
            return ret;
        }
        public Config.NewBieConfig GetNewBieConfigByID(int id)
        {
            var table = TryGetConfig<Config.NewBieConfigTable>();
            if (table == null || table.Table == null)
            {
                return null;
            }
            Config.NewBieConfig ret = null;
            if (!table.Table.TryGetValue(id, out ret))
            {
                Debug.LogErrorFormat("无法获取id为{0}NewBieConfig 配置", id);
            }
            return ret;
        }

        /// <summary>
        /// Unlike the other getters, a missing id here returns null without logging anything.
        /// </summary>
        public Config.PlayerAIConfig GetPlayerAIConfigByID(int id)
        {
            var table = TryGetConfig<Config.PlayerAIConfigTable>();
            if (table == null || table.Table == null)
            {
                return null;
            }
            Config.PlayerAIConfig ret = null;
            if (!table.Table.TryGetValue(id, out ret))
            {
            }
            return ret;
        }

        /// <summary>
        /// Returns the first row enumerated whose CurMin to CurMax range holds the score, or a row
        /// with CurMin equal to CurMax whose value the score reaches, which works as an open-ended
        /// top band. With rows 0-99, 100-199 and 200-200, a score of 150 picks the second row and
        /// 500 picks the third; a negative score matches none and gives null.
        /// </summary>
        public Config.PlayerParagraphConfig GetParagraphConfig(int curparagraphScore)
        {
            var table = TryGetConfig<Config.PlayerParagraphConfigTable>();
            if (table == null || table.Table == null)
            {
                return null;
            }

            foreach (var item in table.Table.Values)
            {

                // && binds tighter than ||, so this reads as (score in range) or (single-value row
                // and score at least that value).
                if (item.CurMax >= curparagraphScore && item.CurMin <= curparagraphScore ||
                    (item.CurMin == item.CurMax && curparagraphScore >= item.CurMin))
                {
                    return item;
                }
            }

            return null;
        }
        /// <summary>
        /// Runs only while version is null or empty, so a failed read, which stores an empty
        /// string, is tried again on a later call.
        /// </summary>
        private void InitVersion()
        {
            if (string.IsNullOrEmpty(version))
            {
                string streamingAssetPath = UnityEngine.Application.streamingAssetsPath;
                string path = streamingAssetPath + "/VersionInfo.ver";
                using (WWW www = new WWW(path))
                {
                    // Spins on the calling thread until the request completes, which makes the
                    // read synchronous.
                    while (!www.isDone) { }
                    if (www.error == null || www.error.Length <= 0)
                    {
                        version = www.text;
                        UnityEngine.Debug.Log(" Cur Git Version = " + version);
                    }
                    else
                    {
                        UnityEngine.Debug.LogError(" Cur Git Version =  NULL  ");
                        version = string.Empty;
                    }
                }

                if (version.Length > 0)
                {
                    // Only line feeds are removed; a carriage return from a CRLF file stays in the
                    // version.
                    version = version.Replace("\n", string.Empty);
                }
            }
        }

        /// <summary>
        /// Skips the read once any entry is loaded. The base URL is joined without a separator, so
        /// StreamingAssetURL.m_streamingAssetURL must already end in one.
        /// </summary>
        private void InitIpconfig()
        {
            if (ipConfigs.Count > 0)
            {
                return;
            }
            string streamingAssetPath = StreamingAssetURL.m_streamingAssetURL;
            string path = streamingAssetPath + "IPConfig.csv";
            using (WWW www = new WWW(path))
            {
                while (!www.isDone) { }
                if (www.error == null || www.error.Length <= 0)
                {
                    // Each line has its carriage returns stripped and is parsed by IpConfig. Lines
                    // it rejects, such as a header whose first field is not a number, are dropped,
                    // as are IDs of zero or below and repeats of an ID already added; the first
                    // line for an ID wins.
                    string[] allStr = www.text.Split(new string[] { "\n" }, StringSplitOptions.None);
                    foreach (var item in allStr)
                    {
                        IpConfig ipconfigitem = new IpConfig();
                        int key = ipconfigitem.AnalysisConfig(item.Replace("\r", string.Empty));
                        if (key > 0 && !ipConfigs.ContainsKey(key))
                        {
                            ipConfigs.Add(key, ipconfigitem);
                        }
                    }
                }
                else
                {
                    UnityEngine.Debug.LogError(" Read IP Config Error!");
                }
            }
        }

        /// <summary>
        /// Fills the list only while it is empty; after a failed read it stays empty, so a later
        /// call tries again.
        /// </summary>
        private void InitRandomName()
        {
            if (_randomNames == null || _randomNames.Count <= 0)
            {
                string streamingAssetPath = Application.streamingAssetsPath;
                string path = streamingAssetPath + "/RandomName.txt";
                string txtinfo = null;
                using (WWW www = new WWW(path))
                {
                    while (!www.isDone) { }
                    if (www.error == null || www.error.Length <= 0)
                    {
                        txtinfo = www.text;
                    }
                    else
                    {
                        UnityEngine.Debug.Log(" Read Random Name Error" + www.error);
                    }
                }

                if (!string.IsNullOrEmpty(txtinfo))
                {
                    string[] temp = txtinfo.Split(new string[] { "\n" }, StringSplitOptions.None);
                    for (int i = 0; i < temp.Length; i++)
                    {
                        // Blank lines, such as the one after a trailing newline, are skipped.
                        string name = temp[i].Trim().Replace("\r", string.Empty);
                        if (name.Length > 0)
                            _randomNames.Add(name);
                    }
                }
            }
        }
        /// <summary>
        /// Follows the same rules as InitRandomName, reading AIName.txt into the AI name list.
        /// </summary>
        private void InitAIRandomName()
        {
            if (_AINames == null || _AINames.Count <= 0)
            {
                string streamingAssetPath = Application.streamingAssetsPath;
                string path = streamingAssetPath + "/AIName.txt";
                string txtinfo = null;
                using (WWW www = new WWW(path))
                {
                    while (!www.isDone) { }
                    if (www.error == null || www.error.Length <= 0)
                    {
                        txtinfo = www.text;
                    }
                    else
                    {
                        UnityEngine.Debug.Log(" Read Random Name Error" + www.error);
                    }
                }

                if (!string.IsNullOrEmpty(txtinfo))
                {
                    string[] temp = txtinfo.Split(new string[] { "\n" }, StringSplitOptions.None);
                    for (int i = 0; i < temp.Length; i++)
                    {
                        // Blank lines are skipped here as well.
                        string name = temp[i].Trim().Replace("\r", string.Empty);
                        if (name.Length > 0)
                            _AINames.Add(name);
                    }
                }
            }
        }
        /// <summary>
        /// Returns null before InitVersion has run, and an empty string if the file could not be
        /// read.
        /// </summary>
        public string GetVersion()
        {
            return version;
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so a caller's changes are seen by every other
        /// caller; the two name getters below work the same way.
        /// </summary>
        public Dictionary<int, IpConfig> GetIpConfigs()
        {
            return ipConfigs;
        }

        public List<string> GetRandomNames()
        {
            return _randomNames;
        }

        public List<string> GetAINames()
        {
            return _AINames;
        }
    }

    /// <summary>
    /// One line of the IP config file, made of three comma-separated fields: a numeric ID, an IP
    /// and a note.
    /// </summary>
    public class IpConfig
    {
        public int ID { get; private set; }
        public string Ip { get; private set; }
        public string Note { get; private set; }
        /// <summary>
        /// Returns the parsed ID, or -1 when the line does not split into exactly three fields or
        /// the first is not an integer; on -1 the properties keep their earlier values. A note that
        /// contains a comma therefore rejects the line. Fields are not trimmed, so "3, host ,main"
        /// keeps the spaces in Ip.
        /// </summary>
        public int AnalysisConfig(string value)
        {
            string[] keys = value.Split(',');
            if (keys == null || keys.Length != 3)
            {
                return -1;
            }
            int id;
            if (!int.TryParse(keys[0], out id))
            {
                return -1;
            }
            ID = id;
            Ip = keys[1];
            Note = keys[2];
            return ID;
        }
    }
}
