using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace FishRun
{
    /// <summary>
    /// The on-screen joystick: a drag on it gives the normalized direction from the joystick's
    /// position to the pointer; the end of a drag gives zero.
    /// </summary>
    public class JoyStickHandler : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        private Action<Vector2> _onBegin;
        private Action<Vector2> _onMove;
        private Action<Vector2> _onEnd;

        public void RigisterJoyStickHandler(Action<Vector2> onBegin, Action<Vector2> onMove, Action<Vector2> onEnd)
        {
            _onBegin = onBegin;
            _onMove = onMove;
            _onEnd = onEnd;
        }

        public void UnRigisterJoyStickHandler()
        {
            _onBegin = null;
            _onMove = null;
            _onEnd = null;
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            if (_onBegin != null)
                _onBegin(Direction(eventData));
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (_onMove != null)
                _onMove(Direction(eventData));
        }

        /// <summary>
        /// Also called with null to stop the fish.
        /// </summary>
        public void OnEndDrag(PointerEventData eventData)
        {
            if (_onEnd != null)
                _onEnd(Vector2.zero);
        }

        private Vector2 Direction(PointerEventData eventData)
        {
            Vector2 offset = (Vector3)eventData.position - transform.position;
            return offset.normalized;
        }
    }
}
