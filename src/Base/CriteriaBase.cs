/*
 * Holds paging and sorting input; a new instance asks for page 1, ten items, ascending order and
 * no order column.
 */
namespace VeldaBex.Common.Utilities.Base
{
  public abstract class CriteriaBase
  {
    public CriteriaBase()
    {
      Page = 1;
      PageSize = 10;
      OrderAscending = true;
    }

    public int Page { get; set; }
    public int PageSize { get; set; }
    public string? OrderColumn { get; set; }
    public bool OrderAscending { get; set; }
  }
}
