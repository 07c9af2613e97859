/*
 * Wraps a sequence in a PageResult with paging metadata, without slicing or counting it, so the
 * caller must pass items that are already paged along with the total record count.
 */
using VeldaBex.Common.Utilities.Base;

namespace VeldaBex.Common.Utilities.Extensions
{
    public static class PaginationExtensions
    {
        public static PageResult<T> GetPaged<T>(this IEnumerable<T> query, int page, int pageSize, int recordTotals)
        {
            var result = new PageResult<T>
            {
                CurrentPage = page,
                PageSize = pageSize,
                TotalItems = recordTotals
            };
            result.Items = query;
            return result;
        }
    }
}
