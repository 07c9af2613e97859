/*
 * Tests the expression visitor that swaps one node for another. Swapping the second lambda's
 * parameter for the first's lets two predicates merge into one lambda. A node that only looks the
 * same is left untouched.
 */
using System.Linq.Expressions;
using VeldaBex.Common.Utilities.Helpers;

namespace VeldaBex.Common.Utilities.Tests;

public class SwapVisitorTests
{
    [Fact]
    public void Visit_ReplacesOneParameterSoTwoLambdasComposeIntoOnePredicate()
    {
        Expression<Func<int, bool>> above = x => x > 1;
        Expression<Func<int, bool>> below = y => y < 5;

        // Without the swap, below's body would still use y, which the new lambda does not declare.
        var body = Expression.AndAlso(above.Body, new SwapVisitor(below.Parameters[0], above.Parameters[0]).Visit(below.Body));
        var between = Expression.Lambda<Func<int, bool>>(body, above.Parameters).Compile();

        Assert.Equal(new[] { 2, 3, 4 }, Enumerable.Range(0, 7).Where(between));
    }

    [Fact]
    public void Visit_LeavesAnEqualButOtherNodeAlone()
    {
        Expression<Func<int, int>> twice = x => x * 2;
        var sameName = Expression.Parameter(typeof(int), "x");

        // Nodes are matched by reference, so a new parameter that is also named x is not the
        // lambda's x.
        Assert.Same(twice.Body, new SwapVisitor(sameName, Expression.Constant(9)).Visit(twice.Body));
    }
}
