using Config;

namespace FishRun
{
    public interface INewbieTask
    {
        /// <summary>
        /// 任务数据
        /// </summary>
        NewBieConfig Config { get; }

        /// <summary>
        /// 开始或者继续执行
        /// </summary>
        void Execute(NewBieConfig config);

        /// <summary>
        /// 退出当前的任务
        /// 销毁各种UI动画特效
        /// 还原重置数据
        /// 等 
        /// </summary>
        void Exit();
    }
}
