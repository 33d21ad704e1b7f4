using Xunit;

namespace Security.Tests
{
    public class InteropInterfacesTests
    {
        [Fact]
        public void Placeholder() { Assert.True(true); }
    }
}
