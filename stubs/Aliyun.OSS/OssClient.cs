// Replacement for the Aliyun OSS SDK, local files: an object is the file <project>/Assets/OSS/<bucket>/<key>.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace Aliyun.OSS
{
    public class OssClient
    {
        private readonly string _root = Path.Combine(UnityEngine.StandInPlayer.ProjectRoot, "Assets", "OSS");

        /// <summary>
        /// The endpoint and keys are not used: nothing goes over the network.
        /// </summary>
        public OssClient(string endpoint, string accessKeyId, string accessKeySecret)
        {
        }

        public PutObjectResult PutObject(string bucketName, string key, Stream content)
        {
            string path = PathOf(bucketName, key);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (FileStream file = File.Create(path))
            {
                content.CopyTo(file);
            }
            return new PutObjectResult();
        }

        public PutObjectResult PutObject(string bucketName, string key, string fileToUpload)
        {
            using (FileStream content = File.OpenRead(fileToUpload))
            {
                return PutObject(bucketName, key, content);
            }
        }

        public IAsyncResult BeginPutObject(string bucketName, string key, Stream content, AsyncCallback callback, object state)
        {
            return Begin(() => PutObject(bucketName, key, content), callback, state);
        }

        public PutObjectResult EndPutObject(IAsyncResult asyncResult)
        {
            return ((Task<PutObjectResult>)asyncResult).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Throws FileNotFoundException for a missing object.
        /// </summary>
        public OssObject GetObject(string bucketName, string key)
        {
            return new OssObject(File.OpenRead(PathOf(bucketName, key)));
        }

        public IAsyncResult BeginGetObject(string bucketName, string key, AsyncCallback callback, object state)
        {
            return Begin(() => GetObject(bucketName, key), callback, state);
        }

        public OssObject EndGetObject(IAsyncResult asyncResult)
        {
            return ((Task<OssObject>)asyncResult).GetAwaiter().GetResult();
        }

        /// <summary>
        /// The ETag is the upper-case hex MD5 of the object's bytes.
        /// </summary>
        public ObjectMetadata GetObjectMetadata(string bucketName, string key)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(File.ReadAllBytes(PathOf(bucketName, key)));
                return new ObjectMetadata { ETag = Convert.ToHexString(hash) };
            }
        }

        private string PathOf(string bucketName, string key)
        {
            return Path.Combine(_root, bucketName, key);
        }

        /// <summary>
        /// The work runs on the thread pool; the callback gets the finished task, which carries the state.
        /// </summary>
        private static IAsyncResult Begin<T>(Func<T> work, AsyncCallback callback, object state)
        {
            Task<T> task = Task.Factory.StartNew(_ => work(), state);
            task.ContinueWith(t => callback(t));
            return task;
        }
    }

    public class OssObject
    {
        public OssObject(Stream content)
        {
            Content = content;
        }

        public Stream Content { get; private set; }
    }

    public class PutObjectResult
    {
    }

    public class ObjectMetadata
    {
        public string ETag { get; set; }
    }
}
