/*
 * Displays a long vertical list inside a ScrollRect using a small ring of reusable rows, which are
 * moved and refilled as the view scrolls. StartInit asks the listener for item height, total count
 * and the rows, then sizes the content. It builds a ReuseLogic that keeps the rows in queue order
 * with a head and a tail and recycles them on every ScrollRect value change. Whenever a row takes
 * a new data index, the listener's OnSetItem receives that index and the row's position in the
 * created list. ScrollEdge watches for the position past the top or bottom and fires the
 * registered load-newer or load-more callbacks.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections.Generic;

/// <summary>
/// @Des:可重用列表
/// 可以通过2个回调来接收收滑动到顶部和滑动到底部的时机
/// </summary>
[RequireComponent(typeof(ScrollRect))]
public class ReuseItemList : MonoBehaviour
{
    private ScrollRect _scrollRect;
    private RectTransform _scrollRectTransform;
    private RectTransform _contentRectTransform;
    /// <summary>
    /// Viewport height, read once in Awake from this object's RectTransform; later size changes are
    /// not picked up.
    /// </summary>
    private float _viewHeight;
    /// <summary>
    /// Distance the content can travel vertically, contentHeight - _viewHeight; with 100 rows of
    /// 100 and a 500 view it is 9500. A normalized position v maps to a content offset of (1 - v) *
    /// _moveLength.
    /// </summary>
    private float _moveLength;
    private ReuseLogic _reuseLogic;
    private IReuseItemListListener _listener;
    /// <summary>
    /// Kept here so that callbacks registered before StartInit are handed to the ReuseLogic it
    /// creates.
    /// </summary>
    private UnityEngine.Events.UnityAction _newCallBack;
    private UnityEngine.Events.UnityAction _moreCallBack;

    private float getNewLastTime = 0;
    private float getMoreLastTime = 0;
    
    /// <summary>
    /// 滚动方向
    /// </summary>
    private class ScrollDirection
    {
        /// <summary>
        /// Sentinel for "no sample yet"; real samples are clamped to 0..1, so they never equal it.
        /// </summary>
        private const int Invalid = -10;
        private float _currY;
        private float _lastY = Invalid;

        /// <summary>
        /// Keeps the last two clamped normalized positions. On the first call both become y, so
        /// neither ListUpward nor ListDownward is true until a second, different value arrives.
        /// </summary>
        public void UpdatePosition(float y)
        {
            y = Mathf.Clamp01(y);
            if (System.Math.Abs(_lastY - Invalid) < 0.0001f)
            {
                _currY = y;
            }
            _lastY = _currY;
            _currY = y;
        }

        /// <summary>
        /// 内容向上滚动
        /// </summary>
        public bool ListUpward
        {
            // The normalized y falls while moving toward the bottom (1 is the top, 0 the bottom),
            // which moves the content up.
            get { return _currY < _lastY; }
        }

        /// <summary>
        /// 内容向下滚动
        /// </summary>
        public bool ListDownward
        {
            get { return _currY > _lastY; }
        }
    }

    /// <summary>
    /// 滚动边缘
    /// </summary>
    private class ScrollEdge
    {
        private const int Invalid = -10;
        private float _currY;
        private float _lastY = Invalid;
        public UnityAction OnTop;
        public UnityAction OnBottom;

        /// <summary>
        /// Unlike ScrollDirection, the value is not clamped, so elastic overscroll below 0 or above
        /// 1 reaches the checks, and nothing is checked on the first call. Because _lastY takes
        /// _currY before _currY is replaced, each check pairs the new value with the one from two
        /// calls earlier (0 after the first call). A callback fires on every call while both values
        /// are past the edge.
        /// </summary>
        public void UpdatePosition(float y)
        {
            if (_lastY != Invalid)
            {
                if (y <= 0f && _lastY <= 0f)
                {
                    OnBottom?.Invoke();

                }
                if (y >= 1f && _lastY >= 1f)
                {
                    OnTop?.Invoke();
                }
            }
            _lastY = _currY;
            _currY = y;
        }
    }

    /// <summary>
    /// 可重用Item
    /// </summary>
    private class ItemWrapper
    {
        /// <summary>
        /// 全局Index
        /// 该Index是实际显示的数据Index
        /// 比如只显示10条可重用Item
        /// 那么可重用Item的Index显示范围为 0 - 9
        /// 实际数据显示范围为 0 - 99
        /// </summary>
        public int GlobalIndex;

        /// <summary>
        /// 队列Index
        /// </summary>
        public int QueueIndex;

        /// <summary>
        /// Transform
        /// </summary>
        public RectTransform Transform;

        /// <summary>
        /// 当前Transorm相对于指定位置的偏移量
        /// </summary>
        /// <param name="relative"></param>
        /// <returns></returns>
        public float GetOffset(float relative)
        {
            // relative is the negative content scroll, -(1 - v) * moveLength, so the result is the
            // row's y seen from the viewport top. A row at -300 with the content scrolled 350
            // gives 50, meaning 50 units above the top edge.
            return Transform.anchoredPosition.y - relative;
        }
    }

    /// <summary>
    /// 重用逻辑
    /// </summary>
    private class ReuseLogic
    {
        /// <summary>
        /// 最大数据索引
        /// </summary>
        private int _maxIndex;

        /// <summary>
        /// 顶部偏移
        /// </summary>
        private float _top;

        /// <summary>
        /// 底部偏移
        /// </summary>
        private float _bom;

        /// <summary>
        /// ItemWrapper队列
        /// </summary>
        private List<ItemWrapper> _items;

        /// <summary>
        /// 滚动方向
        /// </summary>
        private ScrollDirection _direction;

        /// <summary>
        /// Item高度
        /// </summary>
        private float _itemHeight;

        /// <summary>
        /// ItemWrapper队列头
        /// </summary>
        private ItemWrapper _head;

        /// <summary>
        /// ItemWrapper队列尾
        /// </summary>
        private ItemWrapper _tail;

        /// <summary>
        /// Item设置数据回调
        /// </summary>
        private UnityAction<int,int> _callback;

        /// <summary>
        /// 边缘判断
        /// </summary>
        private ScrollEdge _edgeCheck;

        /// <summary>
        /// 获取更多列表回调
        /// </summary>
        private UnityAction _getMoreListCallBack;

        /// <summary>
        /// 获取最新列表回调
        /// </summary>
        private UnityAction _getNewListCallBack;
        
        /// <summary>
        /// Optional checks consulted by OnScrollTop and OnScrollBottom; they are set only through
        /// RegisterNewOrMoreValidCallBack.
        /// </summary>
        private System.Func<bool> _newCallValid;
        
        private System.Func<bool> _moreCallValid;

        /// <summary>
        /// 设置刷新回调
        /// </summary>
        /// <param name="callback"></param>
        public void SetRefreshCallback(UnityAction<int,int> callback)
        {
            _callback = callback;
        }
        
        public void RegisterNewOrMoreValidCallBack(System.Func<bool> newCallValid, System.Func<bool> moreCallValid)
        {
            _newCallValid = newCallValid;
            _moreCallValid = moreCallValid;
        }
        
        /// <summary>
        /// newCallBack is the one fired at the top edge, moreCallBack the one at the bottom edge.
        /// </summary>
        public void RegisterNewOrMoreCallBack(UnityEngine.Events.UnityAction newCallBack, UnityEngine.Events.UnityAction moreCallBack)
        {
            _getMoreListCallBack = moreCallBack;
            _getNewListCallBack = newCallBack;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="list"></param>
        /// <param name="itemHeight"></param>
        /// <param name="totalCount"></param>
        public void Init(IList<RectTransform> list, float itemHeight, int totalCount)
        {
            // An empty list leaves _items null, so Valid() stays false and every later scroll call
            // returns at once.
            if (list.Count == 0)
            {
                return;
            }
            // These are the recycle limits for offsets from GetOffset. The head moves once it is
            // more than two rows above the viewport top, and the tail once it is lower than
            // -(count - 1) rows. With height 100 and 9 rows they are 200 and -800.
            _top = itemHeight * 2;
            _bom = itemHeight * -(list.Count - 1);
            _itemHeight = itemHeight;
            // DownwardHead only runs while the tail index is below this, so it stops at the last
            // data entry.
            _maxIndex = totalCount - 1;
            _direction = new ScrollDirection();
            _edgeCheck = new ScrollEdge();
            _edgeCheck.OnBottom = OnScrollBottom;
            _edgeCheck.OnTop = OnScrollTop;
            _items = new List<ItemWrapper>();
            for (int i = 0; i < list.Count; i++)
            {
                RectTransform t = list[i];
                _items.Add(new ItemWrapper
                {
                    GlobalIndex = i,
                    QueueIndex = i,
                    Transform = t
                });
                // Rows stack downward from the anchor: row i sits at y = -i * itemHeight, and its
                // data index and queue index both start as i.
                t.anchoredPosition = new Vector2(0, -i * itemHeight);
                // The refresh callback must already be set, as StartInit does, or these first rows
                // are never filled.
                NeedRefreshItem(i,i);
            }
            // Head is the topmost row and tail the bottommost; both move around the ring as rows
            // are recycled.
            _head = _items[0];
            _tail = _items[_items.Count - 1];
        }

        /// <summary>
        /// 需要刷新ItemWrapper
        /// </summary>
        /// <param name="itemIndex"></param>
        private void NeedRefreshItem(int itemIndex,int listIndex)
        {
            _callback?.Invoke(itemIndex,listIndex);
        }

        /// <summary>
        /// 初始化滚动
        /// </summary>
        public void InitScroll(float scrollRectValue, float moveLength)
        {
            // With no history the direction is unknown, so the loop tests both recycle conditions
            // on every pass rather than following the scroll direction as OnScroll does.
            if (Valid() == false)
            {
                return;
            }
            _direction.UpdatePosition(scrollRectValue);
            _edgeCheck.UpdatePosition(scrollRectValue);
            // At v = 1 relative is 0; at v = 0 it is -moveLength.
            float relative = -(1 - scrollRectValue) * moveLength;
            // Recycles one row per pass and repeats until nothing moves, so a jump across many
            // rows is handled in one call. Example with height 100, 9 rows at 0..-800 and relative
            // -350: head offset 350 > 200 moves row 0 to -900 as index 9; head offset 250 moves
            // row 1 to -1000 as index 10; head offset 150 stops the loop.
            while (true)
            {
                int tailIndex = _tail.GlobalIndex;
                float headOffset = _head.GetOffset(relative);
                int headIndex = _head.GlobalIndex;
                float tailOffset = _tail.GetOffset(relative);
                if (tailIndex < _maxIndex && headOffset > _top)
                {
                    DownwardHead();
                    // After DownwardHead the old head is now the tail, so this refreshes the row
                    // that just moved.
                    NeedRefreshItem(_tail.GlobalIndex,_tail.QueueIndex);
                    continue;
                }
                if (headIndex > 0 && tailOffset < _bom)
                {
                    UpwardTail();
                    // After UpwardTail the old tail is now the head, so this refreshes the row
                    // that just moved.
                    NeedRefreshItem(_head.GlobalIndex,_head.QueueIndex);
                    continue;
                }
                break;
            }
        }

        public void OnScrollTop()
        {
            // The load-newer callback runs unless a registered validity check returns true.
            if ((_newCallValid == null || !_newCallValid.Invoke()) && _getNewListCallBack != null)
            {
                _getNewListCallBack();
            }
        }

        public void OnScrollBottom()
        {
            // Same gating as OnScrollTop: the callback runs unless the registered check returns
            // true.
            if ((_moreCallValid == null || !_moreCallValid.Invoke()) && _getMoreListCallBack != null) {
                _getMoreListCallBack();
            }
        }
        
        /// <summary>
        /// Called on every ScrollRect change. Only the recycle that matches the movement direction
        /// is tried; when the position did not change, neither branch runs and the loop exits at
        /// once.
        /// </summary>
        public void OnScroll(float scrollRectValue, float moveLength)
        {
            if (Valid() == false)
            {
                return;
            }
            float relative = -(1 - scrollRectValue) * moveLength;
            _direction.UpdatePosition(scrollRectValue);
            _edgeCheck.UpdatePosition(scrollRectValue);
            while (true)
            {
                if (_direction.ListUpward)
                {
                    //当前显示的尾索引
                    int tailIndex = _tail.GlobalIndex;
                    //当前显示的头偏移
                    float headOffset = _head.GetOffset(relative);
                    // Moving toward the bottom: while data remains below the tail, a head row more
                    // than _top above the view is moved under the tail.
                    if (tailIndex < _maxIndex && headOffset > _top)
                    {
                        DownwardHead();
                        NeedRefreshItem(_tail.GlobalIndex,_tail.QueueIndex);
                        continue;
                    }

                }
                else if (_direction.ListDownward)
                {
                    //当前显示的头索引
                    int headIndex = _head.GlobalIndex;
                    //当前显示的尾偏移
                    float tailOffset = _tail.GetOffset(relative);
                    // Moving toward the top: while data index 0 is not yet shown, a tail row lower
                    // than _bom is moved above the head.
                    if (headIndex > 0 && tailOffset < _bom)
                    {
                        UpwardTail();
                        NeedRefreshItem(_head.GlobalIndex,_head.QueueIndex);
                        continue;
                    }
                }
                break;
            }
        }

        private bool Valid()
        {
            // Also requires a height above 1, so a zero or tiny item height from the listener
            // turns off all recycling.
            return _items != null && _items.Count > 0 && _itemHeight > 1f;
        }

        /// <summary>
        /// 向下滚动处理
        /// DownwardHead
        /// UpwardTail
        /// </summary>
        private void DownwardHead()
        {
            // The head row is reused as the new tail: it takes the next data index and sits one
            // row below the old tail.
            ItemWrapper t = _head;
            t.GlobalIndex = _tail.GlobalIndex + 1;
            t.Transform.anchoredPosition = new Vector2(t.Transform.anchoredPosition.x, _tail.Transform.anchoredPosition.y - _itemHeight);
            _tail = t;
            // _head is still the moved row here, so the next head is the following queue slot,
            // wrapping: with 9 rows, slot 8 is followed by slot 0.
            int newHeadQueueIndex = (_head.QueueIndex + 1) % _items.Count;
            _head = _items[newHeadQueueIndex];
        }

        /// <summary>
        /// 向上滚动处理
        /// </summary>
        private void UpwardTail()
        {
            // Mirror of DownwardHead: the tail row is reused as the new head, with the previous
            // data index, one row above the old head.
            ItemWrapper t = _tail;
            t.GlobalIndex = _head.GlobalIndex - 1;
            t.Transform.anchoredPosition = new Vector2(t.Transform.anchoredPosition.x, _head.Transform.anchoredPosition.y + _itemHeight);
            _head = t;
            // _tail is still the moved row; adding _items.Count before the modulo keeps the result
            // non-negative, so with 9 rows slot 0 wraps back to 8.
            int newTailQueueIndex = (_tail.QueueIndex - 1 + _items.Count) % _items.Count;
            _tail = _items[newTailQueueIndex];
        }
    }

    private void Awake()
    {
        _scrollRect = GetComponent<ScrollRect>();
        // Every scroll position change reaches ReuseLogic.OnScroll through this listener.
        _scrollRect.onValueChanged.AddListener(OnScrollRectValueChanged);
        _viewHeight = GetComponent<RectTransform>().rect.height;
        _contentRectTransform = _scrollRect.content.GetComponent<RectTransform>();
    }
    
    /// <summary>
    /// 初始化
    /// </summary>
    public void StartInit(IReuseItemListListener listener)
    {
        // Order matters: content size and _moveLength come from the listener's values, the refresh
        // callback is set before Init fills the first rows, and InitScroll then aligns the rows
        // with the position.
        _listener = listener;
        float itemHeight = _listener.GetItemHeight();
        int totalCount = _listener.GetTotalCount();
        float contentHeight = itemHeight * totalCount;
        _contentRectTransform.sizeDelta = new Vector2(_contentRectTransform.sizeDelta.x, contentHeight);
        // Content starts at zero offset, so with a non-zero _moveLength the InitScroll argument
        // below evaluates to 1, the top.
        _contentRectTransform.anchoredPosition = Vector2.zero;
        // With a 500 view and rows of 100 this is floor(6) = 6, so with the extra 3, 9 rows are
        // created.
        int showCount = Mathf.FloorToInt(_viewHeight / itemHeight + 1);//显示一屏所需要的个数
        int reuseCount = showCount + 3;//为了滑动速度可控性，多生成3个Item
        // Init positions and tracks whatever rows this returns.
        List<RectTransform> list = listener.CreateReuseItems(_contentRectTransform, reuseCount);
        _moveLength = contentHeight - _viewHeight;
        _reuseLogic = new ReuseLogic();
        _reuseLogic.SetRefreshCallback(OnRefreshItem);
        _reuseLogic.RegisterNewOrMoreCallBack(_newCallBack, _moreCallBack);
        _reuseLogic.Init(list, itemHeight, totalCount);
        _reuseLogic.InitScroll(Mathf.Clamp01(1 - _contentRectTransform.anchoredPosition.y / _moveLength), _moveLength);
        ScrollToTop();
    }

    /// <summary>
    /// 滑动到底部
    /// </summary>
    public void ScrollToEnd()
    {
        _scrollRect.normalizedPosition = new Vector2(0, 0);
        // OnScroll is also called directly with 0, the bottom, so the rows are realigned in this
        // call.
        _reuseLogic.OnScroll(0f, _moveLength);
    }

    /// <summary>
    /// 滑动到顶部
    /// </summary>
    public void ScrollToTop()
    {
        _scrollRect.normalizedPosition = new Vector2(0, 0.999f);
        _scrollRect.verticalNormalizedPosition = 1f;
        _reuseLogic.OnScroll(1f, _moveLength);
    }

    /// <summary>
    /// 滑动到某个百分比
    /// </summary>
    /// <param name="p"></param>
    public void ScrollToPercent(float p)
    {
        // p is a normalized position, 1 at the top and 0 at the bottom; ScrollEdge receives it
        // unclamped.
        _scrollRect.normalizedPosition = new Vector2(0, p);
        _reuseLogic.OnScroll(p, _moveLength);
    }
    
    /// <summary>
    /// Can be called before or after StartInit: the stored values go to the ReuseLogic that
    /// StartInit creates, and an existing one is updated now.
    /// </summary>
    public void RegisterNewOrMoreCallBack(UnityEngine.Events.UnityAction newCallBack, UnityEngine.Events.UnityAction moreCallBack)
    {
        _newCallBack = newCallBack;
        _moreCallBack = moreCallBack;
        if (_reuseLogic != null)
        {
            _reuseLogic.RegisterNewOrMoreCallBack(newCallBack, moreCallBack);
        }
    }

    /// <summary>
    /// 滚动监听
    /// </summary>
    /// <param name="delta"></param>
    private void OnScrollRectValueChanged(Vector2 delta)
    {
        // delta.y is the vertical normalized position ScrollRect reports, 1 at the top and 0 at
        // the bottom. Changes that arrive before StartInit are dropped.
        if (_reuseLogic != null)
        {
            _reuseLogic.OnScroll(delta.y, _moveLength);
        }
    }
    
    /// <summary>
    /// ScrollRect逻辑接口
    /// </summary>
    public interface IReuseItemListListener
    {
        /// <summary>
        /// 获取Item项高度
        /// </summary>
        /// <returns></returns>
        float GetItemHeight();

        /// <summary>
        /// 获取全部项数量
        /// </summary>
        /// <returns></returns>
        int GetTotalCount();

        /// <summary>
        /// 创建重用Item
        /// </summary>
        /// <param name="contentTransform"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        List<RectTransform> CreateReuseItems(RectTransform contentTransform, int count);

        /// <summary>
        /// Item显示全局索引设置
        /// </summary>
        /// <param name="itemIndex"></param>
        /// <param name="listIndex"></param>
        void OnSetItem(int itemIndex,int listIndex);
    }

    /// <summary>
    /// Item显示全局索引设置
    /// </summary>
    /// <param name="itemIndex"></param>
    /// <param name="listIndex"></param>
    private void OnRefreshItem(int itemIndex,int listIndex)
    {
        // listIndex is the row's queue index, its position in the list CreateReuseItems returned,
        // which tells the listener which row to fill with data index itemIndex.
        _listener.OnSetItem(itemIndex,listIndex);
    }
}
