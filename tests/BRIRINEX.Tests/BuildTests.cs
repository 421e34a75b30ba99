using System.Reflection;
using Xunit;

namespace BRIRINEX.Tests
{
    public class BuildTests
    {
        [Fact]
        public void ProgramAssemblyCarriesItsProductName()
        {
            var product = typeof(TallaLor.BRIRINEXLogger).Assembly.GetCustomAttribute<AssemblyProductAttribute>();
            Assert.Equal("BRIRINEX", product.Product);
        }
    }
}
