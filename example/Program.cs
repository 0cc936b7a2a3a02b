// Example of the two Fresco binding libraries on the Java VM stand-in: a Java FileCache used
// through the binding's IFileCache, and BasePool subclassed in C#.
// Arguments: the text to cache (default "hello") and the size to ask the pool for (default 100).
using System;
using System.IO;
using System.Text;
using Android.Runtime;
using Com.Facebook.Cache.Common;
using Com.Facebook.Cache.Disk;
using Com.Facebook.Imagepipeline.Memory;

namespace BindingsExample
{
    /// <summary>A cache key: a managed object with a Java half.</summary>
    public class Key : Java.Lang.Object, ICacheKey
    {
        public Key(string name) { Name = name; }
        public string Name { get; }
    }

    /// <summary>Writes the entry's bytes when the cache asks for them.</summary>
    public class Writer : Java.Lang.Object, IWriterCallback
    {
        readonly byte[] data;
        public Writer(byte[] data) { this.data = data; }
        public void Write(Stream stream) => stream.Write(data, 0, data.Length);
    }

    public class Buffer : Java.Lang.Object
    {
        public Buffer(int size) { Bytes = new byte[size]; }
        public byte[] Bytes { get; }
    }

    /// <summary>A pool of buffers, bucketed by the next power of two.</summary>
    public class BufferPool : BasePool
    {
        public BufferPool() : base(null, null, null) { }

        public Action<string> Log { get; set; } = Console.WriteLine;

        protected override Java.Lang.Object Alloc(int size)
        {
            Log($"  alloc {size}");
            return new Buffer(size);
        }

        protected override void Free(Java.Lang.Object value) => Log($"  free {((Buffer)value).Bytes.Length}");

        protected override int GetBucketedSize(int size)
        {
            int bucket = 16;
            while (bucket < size)
                bucket *= 2;
            return bucket;
        }

        protected override int GetBucketedSizeForValue(Java.Lang.Object value) => ((Buffer)value).Bytes.Length;

        protected override int GetSizeInBytes(int bucketedSize) => bucketedSize;
    }

    public static class Program
    {
        /// <summary>A new Java object of the stand-in's class, wrapped as the binding type T.</summary>
        public static unsafe T NewJava<T>(string className) where T : class, IJavaObject
        {
            IntPtr javaClass = JNIEnv.FindClass(className);
            IntPtr init = JNIEnv.GetMethodID(javaClass, "<init>", "()V");
            IntPtr handle = JNIEnv.StartCreateInstance(javaClass, init, null);
            JNIEnv.FinishCreateInstance(handle, javaClass, init, null);
            return Java.Lang.Object.GetObject<T>(handle, JniHandleOwnership.TransferLocalRef);
        }

        public static void Main(string[] args)
        {
            string text = args.Length > 0 ? args[0] : "hello";
            int size = args.Length > 1 ? int.Parse(args[1]) : 100;

            var cache = NewJava<IFileCache>("com/facebook/cache/disk/DiskStorageCache");
            Console.WriteLine($"file cache wrapped as {cache.GetType().Name}");
            var key = new Key("first");
            var inserted = cache.Insert(key, new Writer(Encoding.UTF8.GetBytes(text)));
            Console.WriteLine($"insert: {inserted.Size()} bytes");
            Console.WriteLine($"probe first: {cache.Probe(key)}, probe other: {cache.Probe(new Key("other"))}");
            Console.WriteLine($"read back: \"{Encoding.UTF8.GetString(cache.GetResource(key).Read())}\"");
            cache.Insert(new Key("second"), new Writer(Encoding.UTF8.GetBytes(text + text)));
            Console.WriteLine($"count: {cache.Count}, size: {cache.Size} bytes");
            cache.Remove(key);
            Console.WriteLine($"after remove: count {cache.Count}, has first: {cache.HasKey(key)}");
            cache.ClearAll();
            Console.WriteLine($"after clear: count {cache.Count}");

            var pool = new BufferPool();
            Console.WriteLine($"get {size}:");
            var first = (Buffer)pool.Get(size);
            Console.WriteLine($"  got {first.Bytes.Length} bytes");
            pool.Release(first);
            Console.WriteLine($"released; get {size} again:");
            var second = (Buffer)pool.Get(size);
            Console.WriteLine($"  got {second.Bytes.Length} bytes, the same value: {ReferenceEquals(first, second)}");
            pool.Release(second);
            Console.WriteLine("trim:");
            pool.Trim(null);
        }
    }
}
