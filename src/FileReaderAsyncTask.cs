/*
 * BeforeAsyncTask asks at once for the async stage, DoAsyncTask reads the files and asks for the
 * after stage, and AfterAsyncTask hands _results to the callback and reports Done. The list is
 * filled in the second stage and read in the third, so the callback only sees it once every read
 * has finished.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AsyncFramework;

/// <summary>
/// Reads every request off the main thread; the callback gets one result per request, in order,
/// on the thread that polls SystemMessageQueue.
/// </summary>
public class FileReaderAsyncTask : IAsyncTask
{
    private List<FileReadRequest> _requests;
    private Action<List<FileReadResult>> _callback;
    private List<FileReadResult> _results = new List<FileReadResult>();

    public FileReaderAsyncTask(List<FileReadRequest> requests, Action<List<FileReadResult>> callback)
    {
        _requests = requests;
        _callback = callback;
    }

    public AsyncState BeforeAsyncTask()
    {
        return AsyncState.DoAsync;
    }

    public AsyncState DoAsyncTask()
    {
        foreach (FileReadRequest request in _requests)
        {
            FileReadResult result = new FileReadResult();
            result.m_Request = request;
            try
            {
                // Byte fills m_byteContent; any other type reads text into m_strContent, so each
                // result has only one content field set.
                if (request.m_ReadType == FileReadRequest.FileType.Byte)
                {
                    result.m_byteContent = File.ReadAllBytes(request.m_strPath);
                }
                else
                {
                    result.m_strContent = File.ReadAllText(request.m_strPath);
                }
            }
            catch (Exception e)
            {
                // A failed read does not stop the loop: this result keeps the exception in place
                // of content, and later requests are still read.
                result.m_Error = e;
            }
            _results.Add(result);
        }
        return AsyncState.AfterAsync;
    }

    public AsyncState AfterAsyncTask()
    {
        _callback(_results);
        return AsyncState.Done;
    }
}
