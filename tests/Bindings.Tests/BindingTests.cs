/*
 * Tests of the C# bindings. An IFileCache made by Program.NewJava from a Java class name must
 * carry each call through to that Java cache and must refuse a handle of another class. A
 * BufferPool subclass must serve the pool's get, release and trim through its overrides, which
 * report to a log.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using BindingsExample;
using Com.Facebook.Cache.Disk;
using Xunit;

namespace Bindings.Tests
{
    public class BindingTests
    {
        [Fact]
        public void FileCacheInvoker_CallsReachTheJavaFileCacheWithTheirArguments()
        {
            var cache = Program.NewJava<IFileCache>("com/facebook/cache/disk/DiskStorageCache");
            var key = new Key("a");
            var other = new Key("b");

            Assert.Equal(3, cache.Insert(key, new Writer(Encoding.UTF8.GetBytes("abc"))).Size());
            cache.Insert(other, new Writer(new byte[5]));
            Assert.True(cache.HasKey(key));
            Assert.False(cache.Probe(new Key("c")));
            Assert.Equal("abc", Encoding.UTF8.GetString(cache.GetResource(key).Read()));
            Assert.Equal(2, cache.Count);
            // 8 is the 3 bytes of "abc" plus the 5 zero bytes written under the other key.
            Assert.Equal(8, cache.Size);

            cache.Remove(key);
            Assert.Null(cache.GetResource(key));
            Assert.Equal(1, cache.Count);
            // The sleep makes the one entry left older than the age given to ClearOldEntries, so
            // that entry is cleared and the count falls to 0.
            Thread.Sleep(30);
            cache.ClearOldEntries(10);
            Assert.Equal(0, cache.Count);
        }

        [Fact]
        public void FileCacheInvoker_RefusesAHandleOfAnotherJavaClass()
        {
            Assert.Throws<InvalidCastException>(() => Program.NewJava<IFileCache>("com/facebook/cache/disk/DiskStorage$DiskDumpInfo"));
        }

        [Fact]
        public void BasePoolSubclass_OverridesServeTheJavaSidesGetAndRelease()
        {
            var log = new List<string>();
            var pool = new BufferPool { Log = log.Add };

            var first = (BindingsExample.Buffer)pool.Get(100);
            Assert.Equal(128, first.Bytes.Length);
            pool.Release(first);
            // The released 128-byte buffer serves the later request for 90 without a new
            // allocation, so the log gains no line here.
            Assert.Same(first, pool.Get(90));
            Assert.Equal(32, ((BindingsExample.Buffer)pool.Get(20)).Bytes.Length);
            pool.Release(first);
            pool.Trim(null);

            // The 32-byte buffer is never released, so Trim frees only the 128-byte one that the
            // second Release returned.
            Assert.Equal(new[] { "  alloc 128", "  alloc 32", "  free 128" }, log);
        }
    }
}
