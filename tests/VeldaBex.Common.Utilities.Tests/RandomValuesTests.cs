/*
 * Tests the random generators by drawing many values. Strings use only digits and upper-case
 * letters, while passwords add lower-case letters and symbols. GetRandomInt reaches every value in
 * its inclusive range except the one excluded.
 */
using VeldaBex.Common.Utilities.Convertors;

namespace VeldaBex.Common.Utilities.Tests;

public class RandomValuesTests
{
    [Fact]
    public void RandomStringAndPassword_HaveTheLengthAndAlphabet()
    {
        var code = Functions.RandomString(200);
        var password = Functions.RandomPassword(300);

        Assert.Equal(200, code.Length);
        Assert.All(code, c => Assert.Contains(c, "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ"));
        Assert.Equal(300, password.Length);
        Assert.All(password, c => Assert.Contains(c, "!@#$%^&*()-+0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz"));
        Assert.Contains(password, char.IsLower);
        Assert.Equal(string.Empty, Functions.RandomString(0));
    }

    [Fact]
    public void GetRandomInt_ReachesEachValueUpToMaxAndSkipsNotEqual()
    {
        var drawn = Enumerable.Range(0, 200).Select(_ => Functions.GetRandomInt(1, 4, 2)).ToHashSet();

        // With 200 draws from 1 to 4, excluding 2, each of 1, 3 and 4 is expected to appear.
        Assert.Equal(new HashSet<int> { 1, 3, 4 }, drawn);
        // Equal bounds always give that bound.
        Assert.Equal(5, Functions.GetRandomInt(5, 5));
    }
}
