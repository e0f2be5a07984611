/*
 * Sample task that logs each stage along with whether it runs on a background thread. The returned
 * states chain the stages from BeforeAsync to DoAsync to AfterAsync to Done.
 */
using System;
namespace AsyncFramework
{
    public class TestAsyncTask : IAsyncTask
    {
        public AsyncState BeforeAsyncTask()
        {
            Console.WriteLine("BeforeAsyncTask  " + System.Threading.Thread.CurrentThread.IsBackground);
            return AsyncState.DoAsync;
        }
        public AsyncState DoAsyncTask()
        {
            Console.WriteLine("DoAsyncTask  " + System.Threading.Thread.CurrentThread.IsBackground);
            return AsyncState.AfterAsync;
        }
        public AsyncState AfterAsyncTask()
        {
            Console.WriteLine("AfterAsyncTask  " + System.Threading.Thread.CurrentThread.IsBackground);
            return AsyncState.Done;
        }
    }
}
