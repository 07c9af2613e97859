/*
 * Tests paging. GetPaged wraps the items with page numbers and totals without slicing them, and
 * total pages round up for a partial last page. A page size of zero throws a division by zero.
 * Criteria start at page 1 of 10, ascending.
 */
using VeldaBex.Common.Utilities.Base;
using VeldaBex.Common.Utilities.Convertors;
using VeldaBex.Common.Utilities.Extensions;

namespace VeldaBex.Common.Utilities.Tests;

public class PagingTests
{
    private class OrderCriteria : CriteriaBase { }

    [Fact]
    public void GetPaged_KeepsItemsAsGivenAndRoundsTotalPagesUp()
    {
        var items = new[] { "k", "l", "m", "n", "o" };

        var page = items.GetPaged(3, 10, 25);

        Assert.Same(items, page.Items);
        Assert.Equal(3, page.CurrentPage);
        Assert.Equal(10, page.PageSize);
        Assert.Equal(25, page.TotalItems);
        // 25 items at 10 a page: 25 / 10 = 2 with 5 left over, so one more page makes 3.
        Assert.Equal(3, page.TotalPages);
    }

    [Fact]
    public void CalculateTotalPages_AddsAPageOnlyForAPartialLastPage()
    {
        Assert.Equal(3, Functions.CalculateTotalPages(25, 10));
        Assert.Equal(2, Functions.CalculateTotalPages(20, 10));
        Assert.Equal(0, Functions.CalculateTotalPages(0, 10));
    }

    [Fact]
    public void PageSizeZero_Throws()
    {
        Assert.Throws<DivideByZeroException>(() => Functions.CalculateTotalPages(5, 0));
        // TotalPages is computed when read, so PageSize left at its default of 0 throws at that
        // point.
        Assert.Throws<DivideByZeroException>(() => new PageResult<int> { TotalItems = 5 }.TotalPages);
    }

    [Fact]
    public void CriteriaBase_DefaultsToFirstPageOfTenAscending()
    {
        var criteria = new OrderCriteria();

        Assert.Equal(1, criteria.Page);
        Assert.Equal(10, criteria.PageSize);
        Assert.True(criteria.OrderAscending);
        Assert.Null(criteria.OrderColumn);
    }
}
