// Stand-in for PagedList's IPagedList<T>: one page of a sequence with its position among the pages.
using System.Collections.Generic;

namespace PagedList
{
    public interface IPagedList<out T> : IEnumerable<T>
    {
        int PageCount { get; }
        int TotalItemCount { get; }
        int PageNumber { get; }
        int PageSize { get; }
        bool HasPreviousPage { get; }
        bool HasNextPage { get; }
        bool IsFirstPage { get; }
        bool IsLastPage { get; }
        int Count { get; }
    }
}
