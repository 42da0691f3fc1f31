/*
 * Event data that carries either one entity or a list. Each constructor sets only its own
 * property, so the other one keeps its default value.
 */
using System;
using System.Collections.Generic;

namespace CSharpWPFSample.RepositoryManagement
{
    public class EntityEventArgs<T> : EventArgs
    {
        public T Entity { get; private set; }
        public List<T> Entities { get; private set; }
        public EntityEventArgs(T entity)
        {
            this.Entity = entity;
        }
        public EntityEventArgs(List<T> entities)
        {
            this.Entities = entities;
        }
    }
}
