using SkuGenerator.ModelViews;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SkuGenerator.Tests
{
    public class CartesianProdTests
    {
        [Fact]
        public void TwoGroupsGiveEveryCombinationInInputOrder()
        {
            var groups = new List<List<string>>
            {
                new List<string> { "red", "blu" },
                new List<string> { "s", "m", "l" },
            };

            var combinations = groups.CartesianProduct().Select(x => string.Join("-", x)).ToArray();

            Assert.Equal(new[] { "red-s", "red-m", "red-l", "blu-s", "blu-m", "blu-l" }, combinations);
        }

        [Fact]
        public void AnEmptyGroupGivesNoCombinationAndNoGroupsGiveOneEmptyCombination()
        {
            var withEmptyGroup = new List<List<string>>
            {
                new List<string> { "red", "blu" },
                new List<string>(),
            };

            Assert.Empty(withEmptyGroup.CartesianProduct());
            Assert.Empty(Assert.Single(new List<List<string>>().CartesianProduct()));
        }
    }
}
