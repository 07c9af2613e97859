/*
 * TotalPages rounds up: 25 items at page size 10 give 2.5, so 3 pages.
 */
namespace VeldaBex.Common.Utilities.Base
{
  public class PageResult<T>
  {
    public IEnumerable<T> Items { get; set; }
    public int TotalItems { get; set; }
    public int CurrentPage { get; set; }
    public int PageSize { get; set; }
    public int TotalPages => (int)Math.Ceiling((decimal)TotalItems / PageSize);
  }
}
