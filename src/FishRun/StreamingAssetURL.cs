using UnityEngine;

namespace FishRun
{
    /// <summary>
    /// The streaming-assets folder as a location WWW reads, ending with a separator.
    /// </summary>
    public class StreamingAssetURL
    {
        public static string m_streamingAssetURL
        {
            get { return Application.streamingAssetsPath + "/"; }
        }
    }
}
