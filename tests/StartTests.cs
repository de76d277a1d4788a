using DRARINIX.EnSuiteUIUtility;
using Xunit;

namespace DRARINIX.Tests
{
    [Collection("App")]
    public class StartTests
    {
        private readonly AppFixture fixture;

        public StartTests(AppFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void Start_ReadsApplicationInfo()
        {
            Assert.Equal("Express3D", fixture.App.GetApplicationName());
            Assert.Equal("DRARINIX.Express3D.Express3DForm", fixture.ProductForm.GetType().FullName);
            Assert.True(fixture.Shell.Visible);
        }
    }
}
