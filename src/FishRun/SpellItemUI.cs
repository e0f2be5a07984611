/*
 * One draggable spell slot that forwards pointer drags to callbacks supplied by its owner. The
 * owner calls InitUI(id, ...), which runs the parameterless InitUI to find the icon, cooldown and
 * cost children and hook UIEvent drag handlers, then stores the id and callbacks and starts
 * inactive. SetActive controls both the cooldown overlay and whether a drag may begin. Each
 * callback receives the slot id, a position and the pointer's screen position.
 */
using System;
using Framework.UI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace FishRun
{
    public class SpellItemUI : UIBase
    {
        public const string RESOURCE_NAME = "SpellItem";

        private int _id;
        private Action<int, Vector3, Vector3> _beginDrag;
        private Action<int, Vector3, Vector3> _drag;
        private Action<int, Vector3, Vector3> _endDrag;

        private Image _iconImg;
        private Image _cdImg;
        private Text _costTxt;

        /// <summary>
        /// Only OnDragBegin reads this flag; the drag and drag-end handlers forward events whatever
        /// its value.
        /// </summary>
        private bool _active = false;

        public SpellItemUI() { }

        public override void InitUI()
        {
            _iconImg = GetCom<Image>("ImageIcon");
            _cdImg = GetCom<Image>("ImageCD");
            _costTxt = GetCom<Text>("TextCost");

            // Assignment rather than +=, so calling InitUI again replaces these handlers instead
            // of adding duplicates.
            UIEvent.Get(gameObject).onDragBeginSimple = OnDragBegin;
            UIEvent.Get(gameObject).onDragSimple = OnDrag;
            UIEvent.Get(gameObject).onDragEndSimple = OnDragEnd;
        }

        public void InitUI(int id, Action<int, Vector3, Vector3> beginDrag,Action<int, Vector3, Vector3> drag, Action<int, Vector3, Vector3> endDrag)
        {
            InitUI();
            _id = id;
            _beginDrag = beginDrag;
            _drag = drag;
            _endDrag = endDrag;
             
            SetIcon();
            SetActive(false);
        }

        public void SetActive(bool active)
        {
            // The cooldown image is shown exactly when the slot is inactive.
            _cdImg.enabled = !active;
            _active = active;
        }

        private void OnDragBegin(PointerEventData eventData)
        {
            if (!_active)
                return;
            _beginDrag?.Invoke(_id, transform.position, eventData.position);
        }
        
        private void OnDrag(PointerEventData eventData)
        {
            Vector3 v ;
            // Turns the pointer's screen position into a world point on this item's RectTransform
            // plane, as seen by the UI camera.
            RectTransformUtility.ScreenPointToWorldPointInRectangle(transform as RectTransform, eventData.position, UIManager.UICamera, out v);
            _drag?.Invoke(_id, v, eventData.position);
        }

        private void OnDragEnd(PointerEventData eventData)
        {
            // Both position arguments here are the raw screen position.
            _endDrag?.Invoke(_id, eventData.position, eventData.position);
        }

        private void SetIcon()
        {
        }

    }
}
