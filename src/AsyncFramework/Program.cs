/*
 * Console harness for the async framework. Main names the current thread, hands a TestAsyncTask to
 * AsyncManager, then Run polls SystemMessageQueue forever. Each async-task message goes back to
 * AsyncManager with its reported state, so the task's next stage is dispatched from the polling
 * thread.
 */
using System;
using System.Threading;
namespace AsyncFramework
{
    class Program
    {
        static void Main(string[] args)
        {
            Thread.CurrentThread.Name = "MainThread";
            Console.WriteLine(System.Threading.Thread.CurrentThread.IsBackground);
            AsyncFramework.TestAsyncTask task = new TestAsyncTask();
            AsyncManager.Instance.ExecuteAsyncTask(task);
            Run();
            Console.Read();
        }
        public static void Run()
        {
            while (true)
            {
                IInternalMessage message = SystemMessageQueue.Instance.Poll();
                if (message != null)
                {
                    int messageId = message.GetMessageId();
                 
                    switch (messageId)
                    {
                        case AsyncTaskMessage.ASYNC_MESSAGE_ID:
                            {
                                AsyncTaskMessage asyncTaskMessage = message as AsyncTaskMessage;
                                AsyncState state = asyncTaskMessage.State;
                                IAsyncTask task = asyncTaskMessage.AsyncTask;
                                // A DoAsync state arriving here is treated as an endless loop: the
                                // exception names the task's full type and ends Run.
                                if (state == AsyncState.DoAsync)
                                {
                                    string errMsg = string.Format("asyncTask:{0} [DoAsyncTask] infinite loop.", task.GetType().FullName);
                                    throw new ApplicationException(errMsg);
                                }
                                AsyncManager.Instance.ExecuteAsyncTask(state, task);
                            }
                            break;
                    }

                }
                // The 10 ms sleep runs after every iteration, including ones that handled a
                // message, so at most about 100 messages are handled per second.
                Thread.Sleep(10);
            }
        }
    }
}
