using VeldaBex.Common.Utilities.Convertors;

namespace VeldaBex.Common.Utilities.Tests;

public class RandomValuesTests
{
    [Fact]
    public void GetRandomInt_ReachesEachValueBelowMaxAndSkipsNotEqual()
    {
        var drawn = Enumerable.Range(0, 200).Select(_ => Functions.GetRandomInt(1, 4, 2)).ToHashSet();

        Assert.Equal(new HashSet<int> { 1, 3 }, drawn);
        Assert.Equal(5, Functions.GetRandomInt(5, 5));
    }
}
