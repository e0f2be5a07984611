using System.Threading;

namespace AsyncFramework
{
    /// <summary>
    /// Runs an IAsyncTask: Before on the caller's thread, Do on a pool (background) thread, then
    /// the state Do returns is posted to SystemMessageQueue, and whoever polls it runs After.
    /// </summary>
    public class AsyncManager
    {
        public static readonly AsyncManager Instance = new AsyncManager();

        public void ExecuteAsyncTask(IAsyncTask task)
        {
            ExecuteAsyncTask(AsyncState.BeforeAsync, task);
        }

        public void ExecuteAsyncTask(AsyncState state, IAsyncTask task)
        {
            switch (state)
            {
                case AsyncState.BeforeAsync:
                    ExecuteAsyncTask(task.BeforeAsyncTask(), task);
                    break;
                case AsyncState.DoAsync:
                    ThreadPool.QueueUserWorkItem(_ =>
                    {
                        AsyncTaskMessage message = new AsyncTaskMessage();
                        message.State = task.DoAsyncTask();
                        message.AsyncTask = task;
                        SystemMessageQueue.Instance.Offer(message);
                    });
                    break;
                case AsyncState.AfterAsync:
                    ExecuteAsyncTask(task.AfterAsyncTask(), task);
                    break;
            }
        }
    }
}
