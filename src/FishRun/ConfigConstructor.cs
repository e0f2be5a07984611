/*
 * A startup block that keeps the completion action, asks the ConfigManager singleton to
 * initialize, and calls that action when initialization reports done.
 */
using System;


namespace FishRun
{
    public class ConfigConstructor : Framework.IBlockItem
    {
        private Action m_completeCallback;

        public void Run(Action complete, Action<float> progress)
        {
            m_completeCallback = complete;
            Singleton<ConfigManager>.Instance.Initialize(OnInitDone);
        }

        private void OnInitDone()
        {
            if (m_completeCallback != null)
                m_completeCallback();
        }
    }
}
