using UnityEngine;

namespace FishRun
{
    /// <summary>
    /// The tutorial mask: it darkens the screen but for a square or round hole around its target.
    /// </summary>
    public class GuidanceMask : MonoBehaviour
    {
        private RectTransform _target;
        private bool _isSquare;

        public void SetTarget(RectTransform target, bool isSquare)
        {
            _target = target;
            _isSquare = isSquare;
        }
    }
}
