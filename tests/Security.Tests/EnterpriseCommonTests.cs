using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using Enterprise.Common;
using Enterprise.Common.Helpers;
using Enterprise.Common.Spring;
using Enterprise.Common.Utilities;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The core of Enterprise.Common (046) that every part calls: guards, the enum mapper, and the
    /// Spring bootstrap that loads the program's containers.
    /// </summary>
    public class EnterpriseCommonTests
    {
        private const string Container =
            "<objects xmlns='http://www.springframework.net'><object id='injected'/>" +
            "<object id='holder' type='Security.Tests.InjectedHolder, Security.Tests'><property name='Injected' ref='injected'/></object></objects>";

        [Fact]
        public void GuardsThrowNamingTheCheckedArgument()
        {
            object missing = null;

            Assert.Equal("logger", Assert.Throws<ArgumentNullException>(() => Guard.CheckNotNull(missing, "logger")).ParamName);
            Assert.Equal("name", Assert.Throws<ArgumentException>(() => Guard.CheckNotEmpty("", "name")).ParamName);
            Assert.Equal("hours", Assert.Throws<ArgumentOutOfRangeException>(() => Guard.ArgumentInRange(24, "hours", 0, 23)).ParamName);
            Assert.Throws<InvalidOperationException>(() => missing.GetNotNull(() => new InvalidOperationException()));
            Assert.Throws<NotSupportedException>(() => Guard.CheckTrue<NotSupportedException>(false, () => new NotSupportedException()));
            Assert.Throws<ContractViolationException>(() => Guard.CheckNotNullContract(missing, "factory returned null"));
            Assert.Throws<ObjectDisposedException>(() => Guard.CheckDisposed(true, this));
            Assert.Same(this, Guard.GetNotNull(this, "self"));
        }

        [Fact]
        public void AdvancedGuardNamesTheNullValue()
        {
            object logger = new object(), provider = null;

            Assert.Equal("provider", Assert.Throws<ArgumentNullException>(() => AdvancedGuard.CheckValuesNotNull(new { logger, provider })).ParamName);
            Assert.Equal("provider", Assert.Throws<ArgumentNullException>(() => AdvancedGuard.CheckValuesNotNull(() => logger, () => provider)).ParamName);
            Assert.Equal("values[1]", Assert.Throws<ArgumentNullException>(() => AdvancedGuard.CheckValuesNotNull(logger, provider)).ParamName);
            Assert.Throws<ArgumentNullException>(() => AdvancedGuard.CheckValuesNotNull(AdvancedGuard.MakeEntry(provider)));
            Assert.Throws<ArgumentNullException>(() => AdvancedGuard.CheckValuesNotNull(provider));
            Assert.Contains("Missing", Assert.Throws<InvalidOperationException>(() => AdvancedGuard.GetNotNullProperty(() => Missing)).Message);
            AdvancedGuard.CheckValuesNotNull(new { logger });
        }

        [Fact]
        public void EnumMapperMapsBothWaysAndFlagByFlag()
        {
            Assert.Equal(EngineMode.Web, EnumMapper.ReverseMap<ScannerMode, EngineMode>(ScannerMode.Web));
            Assert.Equal(ScannerMode.Files, EnumMapper.Map<EngineMode, ScannerMode>(EngineMode.Files));
            Assert.Equal(ScannerMode.Files, EnumMapper.Map<EngineMode, ScannerMode>(EngineMode.LegacyFiles));
            Assert.Equal(EngineMode.Files | EngineMode.Web, EnumMapper.ReverseMap<ScannerMode, EngineMode>(ScannerMode.Files | ScannerMode.Web));
            Assert.Throws<ArgumentException>(() => EnumMapper.ReverseMap<ScannerMode, EngineMode>(ScannerMode.Unmapped));
        }

        [Fact]
        public void ContainerIsLoadedFromTheIocConfigFolderWithAnInjectedObject()
        {
            var path = Path.Combine(SpringContainerProperties.ContainerDirectoryFullPath, "FolderContainerTest.xml");
            Directory.CreateDirectory(SpringContainerProperties.ContainerDirectoryFullPath);
            File.WriteAllText(path, Container);
            try
            {
                AssertInjected("FolderContainerTest.xml, Enterprise.Common");
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ContainerIsLoadedFromAnEmbeddedResourceWithAnInjectedObject()
        {
            // An assembly holding "<its name>.Ioc.Config.EmbeddedContainerTest.xml", as a part embeds its containers.
            var name = new AssemblyName("EmbeddedContainerTest");
            var builder = AppDomain.CurrentDomain.DefineDynamicAssembly(name, AssemblyBuilderAccess.Save, AppDomain.CurrentDomain.BaseDirectory);
            builder.DefineDynamicModule(name.Name, name.Name + ".dll").DefineManifestResource(
                name.Name + ".Ioc.Config.EmbeddedContainerTest.xml", new MemoryStream(Encoding.UTF8.GetBytes(Container)), ResourceAttributes.Public);
            builder.Save(name.Name + ".dll");

            AssertInjected("EmbeddedContainerTest.xml, EmbeddedContainerTest");
        }

        private object Missing { get; set; }

        private static void AssertInjected(string container)
        {
            var injected = new object();
            using (var context = new ParametrizedContextFactory().CreateApplicationContext(null, container, new Dictionary<string, object> { { "injected", injected } }))
            {
                Assert.Same(injected, ((InjectedHolder)context.GetObject("holder")).Injected);
            }
        }
    }

    public sealed class InjectedHolder
    {
        public object Injected { get; set; }
    }

    [Flags]
    public enum EngineMode
    {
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
