/*
 * Starts file reads on the async framework. The list overload wraps the requests in a
 * FileReaderAsyncTask and queues it. The single-request overload sends a one-element list and
 * hands its callback the first result.
 */
using System;

public class FileReaderTaskManager
{
    

    public static void BeginLoadFile(FileReadRequest request, Action<FileReadResult> callback)
    {
        var reqList = new System.Collections.Generic.List<FileReadRequest>();
        reqList.Add(request);
        BeginLoadFile(reqList, (res) =>
        {
            callback(res[0]);
        });
    }

    public static void BeginLoadFile(System.Collections.Generic.List<FileReadRequest> request, Action<System.Collections.Generic.List<FileReadResult>> callback)
    {
        FileReaderAsyncTask task = new FileReaderAsyncTask(request, callback);
        AsyncFramework.AsyncManager.Instance.ExecuteAsyncTask(task);
    }
}
