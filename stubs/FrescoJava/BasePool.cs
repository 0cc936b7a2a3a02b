// Stand-in for the Java side of Fresco's BasePool (outside code that can't be had here): get
// hands back a freed value of the same bucket, else allocs one through the subclass; release
// files the value under its bucket; trim frees what it keeps. It calls only what the binding
// declares: the subclass's alloc, free, getBucketedSize, getBucketedSizeForValue and isReusable.
using System.Collections.Generic;
using Java.Vm;

namespace FrescoJava
{
    [JavaClass("com/facebook/imagepipeline/memory/BasePool", "com/facebook/common/memory/Pool")]
    public class BasePool : JObject
    {
        readonly Dictionary<int, Stack<object>> buckets = new Dictionary<int, Stack<object>>();
        readonly HashSet<object> inUse = new HashSet<object>();

        [JavaMethod("<init>", "(Lcom/facebook/common/memory/MemoryTrimmableRegistry;Lcom/facebook/imagepipeline/memory/PoolParams;Lcom/facebook/imagepipeline/memory/PoolStatsTracker;)V")]
        public void Init(object memoryTrimmableRegistry, object poolParams, object poolStatsTracker) { }

        [JavaMethod("initialize", "()V")]
        public void Initialize() { }

        [JavaMethod("onParamsChanged", "()V")]
        public void OnParamsChanged() { }

        [JavaMethod("get", "(I)Ljava/lang/Object;")]
        public object Get(int size)
        {
            int bucketedSize = (int)Invoke("getBucketedSize", "(I)I", size);
            object value = buckets.TryGetValue(bucketedSize, out var free) && free.Count > 0
                ? free.Pop()
                : Invoke("alloc", "(I)Ljava/lang/Object;", bucketedSize);
            inUse.Add(value);
            return value;
        }

        [JavaMethod("release", "(Ljava/lang/Object;)V")]
        public void Release(object value)
        {
            int bucketedSize = (int)Invoke("getBucketedSizeForValue", "(Ljava/lang/Object;)I", value);
            if (!inUse.Remove(value) || !(bool)Invoke("isReusable", "(Ljava/lang/Object;)Z", value))
            {
                Invoke("free", "(Ljava/lang/Object;)V", value);
                return;
            }
            if (!buckets.ContainsKey(bucketedSize))
                buckets[bucketedSize] = new Stack<object>();
            buckets[bucketedSize].Push(value);
        }

        [JavaMethod("isReusable", "(Ljava/lang/Object;)Z")]
        public bool IsReusable(object value) => value != null;

        [JavaMethod("trim", "(Lcom/facebook/common/memory/MemoryTrimType;)V")]
        public void Trim(object memoryTrimType)
        {
            foreach (var free in buckets.Values)
                while (free.Count > 0)
                    Invoke("free", "(Ljava/lang/Object;)V", free.Pop());
        }
    }
}
