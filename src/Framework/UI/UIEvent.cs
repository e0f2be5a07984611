/*
 * Adds code-assignable callbacks to a Unity UI object on top of EventTrigger. Get fetches or
 * attaches the component. When strict is set, each pointer and drag override first checks that the
 * event targets this object. It then runs the one-argument callback, then the one that also
 * receives this GameObject. When blockEvent is false, click, down, up and drag are also
 * re-dispatched through ThroughEvent to objects hit beneath this one, with begin and end drag
 * reusing down and up. The overrides don't call the base methods, so EventTrigger's own entry list
 * isn't run for these events.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

namespace Framework.UI
{
    public class UIEvent : EventTrigger
    {
        /// <summary>
        /// When true, the default, events stop at this object; when false, click, down, up and drag
        /// are also forwarded to objects hit beneath it.
        /// </summary>
        public bool blockEvent = true;

        /// <summary>
        /// Callbacks that take only the event data; each handler invokes these before the matching
        /// callback of the next group.
        /// </summary>
        public Action<PointerEventData> onClickSimple;
        public Action<PointerEventData> onPressSimple;
        public Action<PointerEventData> onUpSimple;
        public Action<BaseEventData> onSelectSimple;
        public Action<BaseEventData> onUpdateSelectedSimple;
        public Action<PointerEventData> onEnterSimple;
        public Action<PointerEventData> onExitSimple;

        public Action<PointerEventData> onDragBeginSimple;
        public Action<PointerEventData> onDragSimple;
        public Action<PointerEventData> onDragEndSimple;

        /// <summary>
        /// Same events, but these also receive this component's gameObject, not the raycast hit,
        /// even when the hit was a child.
        /// </summary>
        public Action<GameObject, PointerEventData> onClick;
        public Action<GameObject, PointerEventData> onPress;
        public Action<GameObject, PointerEventData> onUp;
        public Action<GameObject, BaseEventData> onSelect;
        public Action<GameObject, BaseEventData> onUpdateSelected;
        public Action<GameObject, PointerEventData> onEnter;
        public Action<GameObject, PointerEventData> onExit;

        public Action<GameObject, PointerEventData> onDragBegin;
        public Action<GameObject, PointerEventData> onDrag;
        public Action<GameObject, PointerEventData> onDragEnd;

        /// <summary>
        /// When true, most pointer and drag handlers return early unless the event's target is this
        /// object itself; select and update-selected ignore it.
        /// </summary>
        public bool strict;

        private enum PointerType
        {
            DOWN,
            UP,
            CLICK,
            DRAG,
        }

        /// <summary>
        /// Returns the UIEvent already on obj or adds one, so repeated calls share one component
        /// and its fields, and assigning a callback with = replaces an earlier one.
        /// </summary>
        public static UIEvent Get(GameObject obj)
        {

            UIEvent uiEvent = obj.GetComponent<UIEvent>();

            if ( uiEvent == null )
            {
                uiEvent = obj.AddComponent<UIEvent>();
            }

            return uiEvent;
        }

        public override void OnPointerClick( PointerEventData eventData )
        {
            GameObject obj = eventData.pointerCurrentRaycast.gameObject;
            // In strict mode a click is dropped only when the hit is neither this object nor
            // carries a Text, so clicking a child label still counts.
            if( obj.GetComponent<Text>() == null && obj != gameObject && strict)
            {
                return;
            }

            if ( onClickSimple != null )
            {
                onClickSimple(eventData);
            }
            if ( onClick != null )
            {
                onClick(gameObject, eventData);
            }
            if( !blockEvent )
            {
                ThroughEvent(eventData, PointerType.CLICK);
            }
        }

        public override void OnPointerDown( PointerEventData eventData )
        {
            GameObject obj = eventData.pointerPressRaycast.gameObject;

            // Selection is set before the strict check, so the pressed object, which may be a
            // child, is selected even when the press is then ignored.
            SetSelectObject( obj, eventData );

            if ( obj != gameObject && strict )
            {
                return;
            }

            if ( onPressSimple != null )
            {
                onPressSimple( eventData );
            }
            if ( onPress != null )
            {
                onPress( gameObject, eventData );
            }
            if( !blockEvent )
            {
                ThroughEvent(eventData, PointerType.DOWN);
            }
        }

        public override void OnPointerUp( PointerEventData eventData )
        {
            GameObject obj = eventData.pointerCurrentRaycast.gameObject;
            if ( obj != gameObject && strict )
            {
                return;
            }
            if ( onUpSimple != null )
            {
                onUpSimple( eventData );
            }
            if ( onUp != null )
            {
                onUp( gameObject, eventData );
            }
            if( !blockEvent )
            {
                ThroughEvent(eventData, PointerType.UP);
            }
        }

        public override void OnPointerEnter( PointerEventData eventData )
        {
            // Enter is checked against the press raycast, not the current one, so in strict mode
            // it passes only when the last press landed on this object.
            GameObject obj = eventData.pointerPressRaycast.gameObject;
            if ( obj != gameObject && strict )
            {
                return;
            }
            if ( onEnterSimple != null )
            {
                onEnterSimple( eventData );
            }
            if ( onEnter != null )
            {
                onEnter( gameObject, eventData );
            }
        }

        public override void OnPointerExit( PointerEventData eventData )
        {
            // Exit is checked against pointerEnter, the object the pointer is recorded as being
            // over.
            if ( eventData.pointerEnter != gameObject && strict )
            {
                return;
            }
            if ( onExitSimple != null )
            {
                onExitSimple( eventData );
            }
            if ( onExit != null )
            {
                onExit( gameObject, eventData );
            }
        }

        /// <summary>
        /// Selection events have no strict check and are never passed through.
        /// </summary>
        public override void OnSelect( BaseEventData eventData )
        {
            if ( onSelectSimple != null )
            {
                onSelectSimple( eventData );
            }
            if ( onSelect != null )
            {
                onSelect( gameObject, eventData );
            }
        }

        public override void OnUpdateSelected( BaseEventData eventData )
        {
            if ( onUpdateSelectedSimple != null )
            {
                onUpdateSelectedSimple( eventData );
            }
            if ( onUpdateSelected != null )
            {
                onUpdateSelected( gameObject, eventData );
            }
        }

        public override void OnBeginDrag( PointerEventData eventData )
        {
            GameObject obj = eventData.pointerPressRaycast.gameObject;
            if ( obj != gameObject && strict )
            {
                return;
            }
            if ( onDragBeginSimple != null )
            {
                onDragBeginSimple( eventData );
            }
            if ( onDragBegin != null )
            {
                onDragBegin( gameObject, eventData );
            }
            if( !blockEvent )
            {
                // Begin drag is forwarded as a press, so objects below receive OnPointerDown
                // rather than OnBeginDrag.
                ThroughEvent(eventData, PointerType.DOWN);
            }
        }

        public override void OnDrag( PointerEventData eventData )
        {
            // Like begin drag, each drag step is checked against the object that received the
            // original press.
            if ( gameObject != eventData.pointerPressRaycast.gameObject && strict )
            {
                return;
            }
            if ( onDragSimple != null )
            {
                onDragSimple( eventData );
            }
            if ( onDrag != null )
            {
                onDrag( gameObject, eventData );
            }
            if( !blockEvent )
            {
                ThroughEvent(eventData, PointerType.DRAG);
            }
        }

        public override void OnEndDrag( PointerEventData eventData )
        {
            // Checked against pointerDrag, the object the EventSystem is dragging.
            if ( gameObject != eventData.pointerDrag && strict )
            {
                return;
            }
            if ( onDragEndSimple != null )
            {
                onDragEndSimple( eventData );
            }
            if ( onDragEnd != null )
            {
                onDragEnd( gameObject, eventData );
            }
            if( !blockEvent )
            {
                // End drag is forwarded as a release, sending OnPointerUp to objects below.
                ThroughEvent(eventData, PointerType.UP);
            }
        }


        private void SetSelectObject(GameObject obj, BaseEventData eventData)
        {
            // The EventSystem refuses a nested SetSelectedGameObject call with an error, so a
            // selection change already under way is left alone.
            if ( EventSystem.current.alreadySelecting )
            {
                return;
            }

            EventSystem.current.SetSelectedGameObject( obj, eventData );
        }

        /// <summary>
        /// Re-raycasts at the event's position and forwards the event to every hit object under
        /// this one (the results come top-most first) that has a matching handler, so two
        /// pass-through objects never hand an event back and forth. Only the first
        /// IEventSystemHandler component on each hit object is checked, so a handler on a second
        /// component of the same object is not reached.
        /// </summary>
        private void ThroughEvent(PointerEventData eventData, PointerType type)
        {
            List<RaycastResult> raycastResults = new List<RaycastResult>();
            EventSystem.current.RaycastAll(eventData, raycastResults);
            // Turns true once this object's own hit is reached, and every hit before it lies above
            // and is skipped. For hits [A, this, B, C], A is skipped and B and C get the event. If
            // this object isn't among the hits, nothing is forwarded.
            bool underneath = false;
            foreach(RaycastResult result in raycastResults)
            {
                if(gameObject == result.gameObject)
                {
                    underneath = true;
                    continue;
                }
                if (!underneath)
                {
                    continue;
                }
                // The same eventData is passed on as it is, so its raycast fields still describe
                // the original hit rather than the object now handling it.
                IEventSystemHandler handler = result.gameObject.GetComponent<IEventSystemHandler>();
                if( handler != null)
                {
                    if( type == PointerType.CLICK && handler is IPointerClickHandler)
                    {
                        (handler as IPointerClickHandler).OnPointerClick(eventData);
                    }
                    if(type == PointerType.DOWN && handler is IPointerDownHandler)
                    {
                        (handler as IPointerDownHandler).OnPointerDown(eventData);
                    }
                    if( type == PointerType.UP && handler is IPointerUpHandler)
                    {
                        (handler as IPointerUpHandler).OnPointerUp(eventData);
                    }
                    if(type == PointerType.DRAG && handler is IDragHandler)
                    {
                        (handler as IDragHandler).OnDrag(eventData);
                    }
                }
            }
        }
    }
}
