/*
 * One progress star: InitUI finds an Image named like the resource, and SetData colors it white
 * when lit and gray otherwise.
 */
namespace FishRun
{
    using UnityEngine.UI;

    /// <summary>
    /// 通过点亮的星星个数，来显示玩家当前关卡进度
    /// </summary>
    public class ParagraphStarItem : UIBase
    {
        public new const string RESOURCE_NAME = "ParagraphStarItem";

        private Image _star;
        public override void InitUI()
        {
            _star = GetCom<Image>(RESOURCE_NAME);
        }

        public void SetData(bool white)
        {
            _star.color = white ? UnityEngine.Color.white : UnityEngine.Color.gray;
        }
    }
}
