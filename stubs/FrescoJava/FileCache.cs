// Stand-in for Fresco's Java disk cache (outside code that can't be had here): a FileCache that
// keeps its entries in memory by key, and the BinaryResource that it hands back. It calls only
// what the binding declares: WriterCallback.write.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Java.Vm;

namespace FrescoJava
{
    [JavaClass("com/facebook/cache/disk/DiskStorageCache", "com/facebook/cache/disk/FileCache")]
    public class DiskStorageCache : JObject
    {
        readonly Dictionary<object, (byte[] Data, DateTime Written)> entries = new Dictionary<object, (byte[], DateTime)>();

        [JavaMethod("getCount", "()J")]
        public long GetCount() => entries.Count;

        [JavaMethod("getSize", "()J")]
        public long GetSize() => entries.Values.Sum(e => (long)e.Data.Length);

        [JavaMethod("isEnabled", "()Z")]
        public bool IsEnabled() => true;

        [JavaMethod("getDumpInfo", "()Lcom/facebook/cache/disk/DiskStorage$DiskDumpInfo;")]
        public object GetDumpInfo() => new DiskDumpInfo();

        [JavaMethod("hasKey", "(Lcom/facebook/cache/common/CacheKey;)Z")]
        public bool HasKey(object key) => entries.ContainsKey(key);

        [JavaMethod("hasKeySync", "(Lcom/facebook/cache/common/CacheKey;)Z")]
        public bool HasKeySync(object key) => entries.ContainsKey(key);

        /// <summary>Finds the entry and marks it as just used.</summary>
        [JavaMethod("probe", "(Lcom/facebook/cache/common/CacheKey;)Z")]
        public bool Probe(object key)
        {
            if (!entries.TryGetValue(key, out var entry))
                return false;
            entries[key] = (entry.Data, DateTime.UtcNow);
            return true;
        }

        [JavaMethod("getResource", "(Lcom/facebook/cache/common/CacheKey;)Lcom/facebook/binaryresource/BinaryResource;")]
        public object GetResource(object key) => entries.TryGetValue(key, out var entry) ? ByteArrayBinaryResource.Of(entry.Data) : null;

        /// <summary>The callback writes the entry's bytes into the stream that it is given.</summary>
        [JavaMethod("insert", "(Lcom/facebook/cache/common/CacheKey;Lcom/facebook/cache/common/WriterCallback;)Lcom/facebook/binaryresource/BinaryResource;")]
        public object Insert(object key, object callback)
        {
            var stream = new MemoryStream();
            JavaVM.Call(callback, JavaVM.ClassOf(callback), "write", "(Ljava/io/OutputStream;)V", new object[] { stream });
            entries[key] = (stream.ToArray(), DateTime.UtcNow);
            return ByteArrayBinaryResource.Of(entries[key].Data);
        }

        [JavaMethod("remove", "(Lcom/facebook/cache/common/CacheKey;)V")]
        public void Remove(object key) => entries.Remove(key);

        [JavaMethod("clearAll", "()V")]
        public void ClearAll() => entries.Clear();

        /// <summary>Drops entries older than the given age; gives the age of the oldest one left.</summary>
        [JavaMethod("clearOldEntries", "(J)J")]
        public long ClearOldEntries(long cacheExpirationMs)
        {
            var now = DateTime.UtcNow;
            foreach (var key in entries.Where(e => (now - e.Value.Written).TotalMilliseconds > cacheExpirationMs).Select(e => e.Key).ToList())
                entries.Remove(key);
            return entries.Count == 0 ? 0 : (long)entries.Values.Max(e => (now - e.Written).TotalMilliseconds);
        }

        /// <summary>No minimum size is set, so trimming to the minimum empties the cache too.</summary>
        [JavaMethod("trimToMinimum", "()V")]
        public void TrimToMinimum() => entries.Clear();

        [JavaMethod("trimToNothing", "()V")]
        public void TrimToNothing() => entries.Clear();
    }

    [JavaClass("com/facebook/binaryresource/ByteArrayBinaryResource", "com/facebook/binaryresource/BinaryResource")]
    public class ByteArrayBinaryResource : JObject
    {
        byte[] bytes;

        public static ByteArrayBinaryResource Of(byte[] bytes) => new ByteArrayBinaryResource { bytes = bytes };

        [JavaMethod("read", "()[B")]
        public object Read() => bytes;

        [JavaMethod("size", "()J")]
        public long Size() => bytes.Length;

        [JavaMethod("openStream", "()Ljava/io/InputStream;")]
        public object OpenStream() => new MemoryStream(bytes, false);
    }

    [JavaClass("com/facebook/cache/disk/DiskStorage$DiskDumpInfo")]
    public class DiskDumpInfo : JObject
    {
    }
}
