using System.Collections.Generic;
using FishRun;

namespace Framework.Utils
{
    public static class StringUtil
    {
        /// <summary>
        /// A name from RandomName.txt, picked with UnityEngine.Random so the lock-step sequence is
        /// left alone.
        /// </summary>
        public static string GetRandomName()
        {
            List<string> names = ConfigManager.Instance.GetRandomNames();
            return names[UnityEngine.Random.Range(0, names.Count)];
        }
    }
}
