/*
 * Wraps an Aliyun OSS client bound to a single bucket with synchronous and asynchronous upload and
 * download plus a metadata lookup. The synchronous methods catch every exception, log it with
 * Debug.Log and return false, or null for GetMD5, instead of throwing. The asynchronous methods
 * pass the caller's callback as the state object of the Begin call. UploadDone and DownloadDone
 * recover it from AsyncState, finish the call with the matching End method, and invoke it with a
 * success flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Aliyun.OSS;

public class OSSManager : Singleton<OSSManager>
{
    private static string accessKeyId = "YOUR_ACCESS_KEY_ID";
    private static string accessKeySecret = "YOUR_ACCESS_KEY_SECRET";
    private static string endpoint = "http://oss-cn-beijing.aliyuncs.com";
    private static string bucketName = "your-bucket-name";

    /// <summary>
    /// Built once per OSSManager instance from the static settings; every call below targets
    /// bucketName.
    /// </summary>
    OssClient client = new OssClient(endpoint, accessKeyId, accessKeySecret);

    public OSSManager()
    {
        
    }

    #region 上传

    /// <summary>
    /// 上传指定内容
    /// </summary>
    public bool Upload(string fileName, Byte[] content) 
    {
        try
        {
            // Null content throws inside the try, so it is logged and reported as false.
            MemoryStream stream = new MemoryStream(content);
            PutObjectResult putObjectResult = client.PutObject(bucketName, fileName, stream);
            return true;
        }
        catch (Exception e)
        {
            UnityEngine.Debug.Log(e);
        }

        return false;
    }
    
    /// <summary>
    /// 上传指定文件
    /// </summary>
    public bool UploadFile(string fileName, string localPath)
    {
        try
        {
            // This overload reads from a local file path; a missing file throws and is returned as
            // false.
            client.PutObject(bucketName, fileName, localPath);
            return true;
        }
        catch (Exception e)
        {
            UnityEngine.Debug.Log(e);
        }

        return false;
    }

    /// <summary>
    /// 异步上传指定内容
    /// </summary>
    public void UploadAsync(string fileName, Byte[] content, Action<bool> callback)
    {
        try
        {
            MemoryStream stream = new MemoryStream(content);
            // The callback travels as the async state and is invoked later by UploadDone; a
            // failure of BeginPutObject itself reports false from the catch below.
            client.BeginPutObject(bucketName, fileName, stream, UploadDone, callback);
        }
        catch (Exception e)
        {
            UnityEngine.Debug.Log(e);
            callback(false);
        }
    }

    private void UploadDone(IAsyncResult ar)
    {
        // Starts false so that any exception from EndPutObject reaches the callback as a failure.
        Boolean successed = false;
        try
        {
            // Complete the BeginPutObject operation.
            Aliyun.OSS.PutObjectResult result = client.EndPutObject(ar);
            successed = true;
        }
        catch(Exception e)
        {
            UnityEngine.Debug.Log(e);
        }

        // The as-cast yields null for any other state type, and then no callback is invoked.
        Action<Boolean> callback = ar.AsyncState as Action<Boolean>;
        callback?.Invoke(successed);
    }

    #endregion

    #region 下载

    /// <summary>
    /// 下载到byte
    /// </summary>
    public bool Download(string fileName, out List<Byte> byteList)
    {
        // Assigned before the try because it is an out parameter; after a failure mid-read it
        // holds the bytes copied before the error.
        byteList = new List<byte>();
        try
        {
            OssObject ossObject = client.GetObject(bucketName, fileName);
            using (var content = ossObject.Content)
            {
                byte[] buf = new byte[1024];
                int size = 0;
                // Reads in 1024-byte chunks until Read returns 0; a 2500-byte object is read as
                // 1024, 1024 and 452.
                while ((size = content.Read(buf, 0, 1024)) != 0)
                {
                    for (int i = 0; i < size; i++)
                    {
                        byteList.Add(buf[i]);
                    }
                }
            }

            return true;
        }
        catch (Exception e)
        {
            UnityEngine.Debug.Log(e);
        }

        return false;
    }

    /// <summary>
    /// 下载指定文件
    /// </summary>
    public bool DownloadToFile(string fileName, string localPath)
    {
        try
        {
            OssObject ossObject = client.GetObject(bucketName, fileName);
            using (var content = ossObject.Content)
            {
                // FileMode.Create overwrites an existing file; the file is closed on an error too.
                using (var stream = File.Open(localPath, FileMode.Create))
                {
                    byte[] buf = new byte[1024];
                    int size = 0;
                    while ((size = content.Read(buf, 0, 1024)) != 0)
                    {
                        // Writing only size bytes keeps the short last chunk from appending stale
                        // buffer contents.
                        stream.Write(buf,0,size);
                    }
                }
            }

            return true;
        }
        catch (Exception e)
        {
            UnityEngine.Debug.Log(e);
        }

        return false;
    }

    /// <summary>
    /// 异步下载指定内容
    /// </summary>
    public void DownloadAsync(string fileName, Action<Boolean, List<byte>> callback)
    {
        try
        {
            IAsyncResult result = client.BeginGetObject(bucketName, fileName, DownloadDone,callback);
        }
        catch (Exception e)
        {
            UnityEngine.Debug.Log(e);
            // A failure of BeginGetObject itself is reported here with an empty list, so
            // DownloadDone never runs for it.
            callback(false, new List<byte>());
        }
    }
    

    private void DownloadDone(IAsyncResult ar)
    {
        Boolean successed = false;
        // On failure the callback still receives this list, holding whatever bytes were read
        // before the error, possibly none.
        List<byte> result = new List<byte>();
        try
        {
            // Complete the BeginGetObject operation.
            OssObject ossObject = client.EndGetObject(ar);
            using (var content = ossObject.Content)
            {
                byte[] buf = new byte[1024];
                int size = 0;
                while ((size = content.Read(buf, 0, 1024)) != 0)
                {
                    for (int i = 0; i < size; i++)
                    {
                        result.Add(buf[i]);
                    }
                }
            }

            successed = true;
        }
        catch(Exception e)
        {
            UnityEngine.Debug.Log(e);
        }

        Action<Boolean, List<byte>> callback = ar.AsyncState as Action<Boolean, List<byte>>;
        callback?.Invoke(successed,result);
    }

    #endregion

    public string GetMD5(string fileName)
    {
        try
        {
            var metaData = client.GetObjectMetadata(bucketName, fileName);
            // Returns the ETag the service reports in the metadata, which is fetched without the
            // object body; no hash is computed locally, and any failure, including a missing
            // object, yields null.
            return metaData.ETag;
        }
        catch
        {
            return null;
        }
    }
}
