// Stand-in for PagedList's PagedList<T>: takes page PageNumber (from 1) of PageSize items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace PagedList
{
    public class PagedList<T> : IPagedList<T>
    {
        private readonly List<T> _items;

        public PagedList(IEnumerable<T> superset, int pageNumber, int pageSize)
        {
            if (pageNumber < 1)
                throw new ArgumentOutOfRangeException("pageNumber", pageNumber, "PageNumber cannot be below 1.");
            if (pageSize < 1)
                throw new ArgumentOutOfRangeException("pageSize", pageSize, "PageSize cannot be less than 1.");

            // Copies the whole source into a list; the real PagedList counts the source and then
            // skips and takes on it, so a queryable fetches just one page.
            var all = superset == null ? new List<T>() : superset.ToList();
            TotalItemCount = all.Count;
            PageNumber = pageNumber;
            PageSize = pageSize;
            PageCount = TotalItemCount > 0 ? (int)Math.Ceiling(TotalItemCount / (double)pageSize) : 0;
            _items = all.Skip((pageNumber - 1) * pageSize).Take(pageSize).ToList();
        }

        public int PageCount { get; private set; }
        public int TotalItemCount { get; private set; }
        public int PageNumber { get; private set; }
        public int PageSize { get; private set; }
        public bool HasPreviousPage { get { return PageNumber > 1; } }
        public bool HasNextPage { get { return PageNumber < PageCount; } }
        public bool IsFirstPage { get { return PageNumber == 1; } }
        public bool IsLastPage { get { return PageNumber >= PageCount; } }
        public int Count { get { return _items.Count; } }

        public T this[int index] { get { return _items[index]; } }

        public IEnumerator<T> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
