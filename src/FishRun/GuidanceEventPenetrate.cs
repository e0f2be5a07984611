using System;
using Framework.UI;
using UnityEngine;
using UnityEngine.EventSystems;

namespace FishRun
{
    /// <summary>
    /// Lets touches through the tutorial mask onto its target. While it handles touches, a click
    /// on the target calls the callback.
    /// </summary>
    public class GuidanceEventPenetrate : MonoBehaviour
    {
        private GameObject _target;
        private Action _onTouched;
        private bool _handleTouch;

        public void SetTarget(GameObject target, bool canTouch, Action onTouched)
        {
            if (_target)
                UIEvent.Get(_target).onClick -= OnTargetClick;
            _target = target;
            _onTouched = onTouched;
            if (_target)
                UIEvent.Get(_target).onClick += OnTargetClick;
        }

        public void SetHandleTouch(bool handle)
        {
            _handleTouch = handle;
        }

        private void OnTargetClick(GameObject target, PointerEventData eventData)
        {
            if (_handleTouch && _onTouched != null)
                _onTouched();
        }
    }
}
