/*
 * Small stand-in for the DbLinq library: a table of a data context. It is queried with LINQ: every
 * enumeration reads all rows of the table afresh through the context, and the query operators then
 * run in memory over them. Inserts and deletes wait for the context's SubmitChanges.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace DbLinq.Data.Linq
{
    public sealed class Table<TEntity> : IOrderedQueryable<TEntity> where TEntity : class
    {
        private readonly DataContext context;

        private readonly IQueryable<TEntity> rows;

        internal Table(DataContext context)
        {
            this.context = context;
            this.rows = new EnumerableQuery<TEntity>(ReadRows());
        }

        /// <summary>
        /// An iterator, so each enumeration of a query runs the read again and sees rows written in
        /// the meantime.
        /// </summary>
        private IEnumerable<TEntity> ReadRows()
        {
            foreach (TEntity entity in context.Read<TEntity>())
            {
                yield return entity;
            }
        }

        public Type ElementType
        {
            get { return typeof(TEntity); }
        }

        public Expression Expression
        {
            get { return rows.Expression; }
        }

        public IQueryProvider Provider
        {
            get { return rows.Provider; }
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            return rows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void InsertOnSubmit(TEntity entity)
        {
            context.QueueInsert(entity);
        }

        public void DeleteOnSubmit(TEntity entity)
        {
            context.QueueDelete(entity);
        }

        public void DeleteAllOnSubmit<TSubEntity>(IEnumerable<TSubEntity> entities) where TSubEntity : TEntity
        {
            foreach (TSubEntity entity in entities)
            {
                context.QueueDelete(entity);
            }
        }
    }
}
