/*
 * Queue message that carries an async task and the state it has reached. Every instance reports
 * the fixed id 100, which Program.Run uses to pick the async-task branch.
 */
namespace AsyncFramework
{
    public class AsyncTaskMessage : IInternalMessage
    {
        public const int ASYNC_MESSAGE_ID = 100;
        /// <summary>
        /// 异步任务状态
        /// </summary>
        public AsyncState State
        {
            get; set;
        }

        public IAsyncTask AsyncTask
        {
            get;set;
        }

        public int GetMessageId()
        {
            return ASYNC_MESSAGE_ID;
        }
    }
}
