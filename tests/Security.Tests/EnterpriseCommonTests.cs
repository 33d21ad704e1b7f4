/*
 * Tests for the shared library: the attribute-driven enum mapper, loading a Spring container from
 * the container folder with objects handed in by the caller, inline job execution, the pool
 * projection adapter, SQL script splitting, and blocking queue termination. The container test
 * writes a file into the container folder and then calls AssertInjected, which builds a context
 * from it with an object passed in under the name 'injected'. The enums and helper classes at the
 * end exist only to drive these tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Enterprise.Common.DatabaseAccess;
using Enterprise.Common.Helpers;
using Enterprise.Common.Patterns.ObjectsPooling;
using Enterprise.Common.Spring;
using Enterprise.Common.Threading;
using Enterprise.Common.Utilities;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The core of Enterprise.Common (046) that every part calls: the enum mapper, and the Spring
    /// bootstrap that loads the program's containers (a file in the Ioc.Config folder before the
    /// container embedded in the part, which every program's own start already takes).
    /// </summary>
    public class EnterpriseCommonTests
    {
        /// <summary>
        /// The 'injected' object declared here is empty; the test expects the object passed in
        /// under that name to be the one wired into 'holder'.
        /// </summary>
        private const string Container =
            "<objects xmlns='http://www.springframework.net'><object id='injected'/>" +
            "<object id='holder' type='Security.Tests.InjectedHolder, Security.Tests'><property name='Injected' ref='injected'/></object></objects>";

        [Fact]
        public void EnumMapperMapsBothWaysAndFlagByFlag()
        {
            Assert.Equal(EngineMode.Web, EnumMapper.ReverseMap<ScannerMode, EngineMode>(ScannerMode.Web));
            Assert.Equal(ScannerMode.Files, EnumMapper.Map<EngineMode, ScannerMode>(EngineMode.Files));
            // EngineMode.LegacyFiles maps to ScannerMode.Files because the EnumMapping on Files
            // lists both engine values.
            Assert.Equal(ScannerMode.Files, EnumMapper.Map<EngineMode, ScannerMode>(EngineMode.LegacyFiles));
            // Flags map one by one: Files|Web (1|2 = 3) becomes 4|8 = 12.
            Assert.Equal(EngineMode.Files | EngineMode.Web, EnumMapper.ReverseMap<ScannerMode, EngineMode>(ScannerMode.Files | ScannerMode.Web));
            // Unmapped (4) has no EnumMapping; a plain numeric cast would give EngineMode.Files
            // (4), so the expected throw shows the mapping is read from the attributes.
            Assert.Throws<ArgumentException>(() => EnumMapper.ReverseMap<ScannerMode, EngineMode>(ScannerMode.Unmapped));
        }

        [Fact]
        public void ContainerIsLoadedFromTheIocConfigFolderWithAnInjectedObject()
        {
            var path = Path.Combine(SpringContainerProperties.ContainerDirectoryFullPath, "FolderContainerTest.xml");
            // The folder may not exist yet, and WriteAllText does not create it.
            Directory.CreateDirectory(SpringContainerProperties.ContainerDirectoryFullPath);
            File.WriteAllText(path, Container);
            try
            {
                AssertInjected("FolderContainerTest.xml, Enterprise.Common");
            }
            finally
            {
                // The file is removed so that later loads of that folder do not find it.
                File.Delete(path);
            }
        }

        [Fact]
        public void FailedJobCompletesOnceAndEndInvokeRethrowsItsError()
        {
            var error = new InvalidOperationException("send failed");
            var method = typeof(EnterpriseCommonTests).GetMethod("FailedJobCompletesOnceAndEndInvokeRethrowsItsError");
            var executer = new InlineJobExecuter();

            // InlineJobExecuter runs the job during this call, so the job has already failed when
            // EndInvoke is called.
            var result = executer.BeginInvoke(this, method, () => { throw error; }, _ => { }, null);

            Assert.Same(error, Assert.Throws<InvalidOperationException>(() => executer.EndInvoke(result, this, method)));
        }

        [Fact]
        public void FailedProjectionGivesTheSourceObjectBackToThePool()
        {
            var fail = true;
            var pool = new ObjectsPoolProjectionAdapter<string, string>(
                new ObjectsPool<string>(1, () => "provider"),
                provider => { if (fail) throw new InvalidOperationException("no service"); return provider + " service"; });

            // The pool holds one object. If the failed projection kept it, the next GetObject
            // would wait one second and fail.
            Assert.Throws<InvalidOperationException>(() => pool.GetObject(TimeSpan.FromSeconds(1)));
            fail = false;
            // Disposing the holder gives the object back to the pool.
            using (var holder = pool.GetObject(TimeSpan.FromSeconds(1)))
            {
                Assert.Equal("provider service", holder.Value);
            }
        }

        [Fact]
        public void SqlScriptIsSplitOnlyAtLinesHoldingGo()
        {
            Assert.Equal(new[] { "update dbo.Metadata set ServerHostName = N'EXCHGO01'", "delete from dbo.MetadataVersion" },
                         DatabaseUtilities.SplitSqlScript("update dbo.Metadata set ServerHostName = N'EXCHGO01'\r\nGO\r\ndelete from dbo.MetadataVersion"));
        }

        [Fact]
        public void TerminatedQueueReportsEachDroppedItemAsPurged()
        {
            // Each queue kind is tested; a LimitedQueue of capacity 2 holds exactly both items.
            foreach (var inner in new IQueue<string>[] { new LimitedQueue<string>(2), new Enterprise.Common.Threading.Queue<string>() })
            {
                var queue = new BlockingQueue<string>(inner);
                var purged = new List<string>();
                queue.ItemPurged += purged.Add;
                queue.Enqueue("first");
                queue.Enqueue("second");

                queue.Terminate();

                // The purged items are expected in the order they were enqueued.
                Assert.Equal(new[] { "first", "second" }, purged);
            }
        }

        private static void AssertInjected(string container)
        {
            var injected = new object();
            using (var context = new ParametrizedContextFactory().CreateApplicationContext(null, container, new Dictionary<string, object> { { "injected", injected } }))
            {
                Assert.Same(injected, ((InjectedHolder)context.GetObject("holder")).Injected);
            }
        }
    }

    internal sealed class InlineJobExecuter : IJobExecuter
    {
        /// <summary>
        /// The job runs on the caller's thread, so any exception it throws happens inside this
        /// call.
        /// </summary>
        public void Add(Job job)
        {
            job.Action();
        }

        public void Dispose()
        {
        }
    }

    public sealed class InjectedHolder
    {
        public object Injected { get; set; }
    }

    [Flags]
    public enum EngineMode
    {
        /// <summary>
        /// These values differ from ScannerMode's (1, 2, 4) so that a plain numeric cast cannot
        /// give the expected results.
        /// </summary>
        Files = 4,
        Web = 8,
        LegacyFiles = 16
    }

    [Flags, EnumMappingType(typeof(EngineMode))]
    public enum ScannerMode
    {
        [EnumMapping(EngineMode.Files, EngineMode.LegacyFiles)]
        Files = 1,
        [EnumMapping(EngineMode.Web)]
        Web = 2,
        Unmapped = 4
    }
}
