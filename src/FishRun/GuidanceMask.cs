using UnityEngine;

namespace FishRun
{
    /// <summary>
    /// The tutorial mask. Its hole around the target is not drawn here, so the target is not kept.
    /// </summary>
    public class GuidanceMask : MonoBehaviour
    {
        public void SetTarget(RectTransform target, bool isSquare)
        {
        }
    }
}
