/*
 * Contract for an in-memory store of T: look up, list, add, replace and remove items chosen by a
 * predicate.
 */
using System;
using System.Collections.Generic;

namespace Sample.Common.DataManager
{
    public interface IVGRepository<T>
    {
        T Get(Func<T, bool> predicate);

        List<T> GetAll();

        void Create(T newItem);

        void Edit(Func<T, bool> predicate, T newItem);

        void Delete(Func<T, bool> predicate);
    }
}
