using System;
using System.IO;
using System.Linq;
using System.Text;
using Enterprise.ObjectStore;
using Enterprise.Common.Utilities;
using Xunit;

namespace Security.Tests
{
    /// <summary>
    /// The object store facade (056) over the ObjectStore4 stand-in.
    /// </summary>
    public class ObjectStoreTests : IDisposable
    {
        private readonly TemporaryDirectory _folder = new TemporaryDirectory();

        public void Dispose()
        {
            _folder.Dispose();
        }

        [Fact]
        public void ObjectWrittenToTheStoreIsReadBackByItsId()
        {
            var store = new ObjectStoreFactory().CreateObjectStore(new ObjectStoreSettings { NamespaceId = Guid.NewGuid(), StoreFolder = _folder.Path });
            var body = Encoding.ASCII.GetBytes("Subject: test\r\n\r\nmessage body");
            Guid id;
            using (var created = store.CreateObject())
            {
                created.Write(body, (uint)body.Length, IntPtr.Zero);
                created.MakePersistent();
                id = created.Id;
            }

            using (var opened = store.OpenObject(id))
            {
                var buffer = new byte[body.Length + 1];
                uint read;
                opened.Read(buffer, (uint)buffer.Length, out read);
                Assert.Equal(body, buffer.Take((int)read));
                opened.MarkForDeletion();
            }
            Assert.Empty(Directory.GetFiles(_folder.Path));
        }
    }
}
