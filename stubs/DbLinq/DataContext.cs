/*
 * Small stand-in for the DbLinq library: the data context. It works over any ADO.NET connection
 * the caller gives it and leaves that connection as it found it (a closed one is opened for a
 * read or a submit and closed again; Dispose does not close it). Rows read through its tables
 * are kept with a copy of their column values, so SubmitChanges finds edited rows by comparing
 * values and writes only the changed columns. Inserts and deletes wait in queues until
 * SubmitChanges; a key the database generates is read back into the entity after its insert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DbLinq.Vendor;

namespace DbLinq.Data.Linq
{
    public class DataContext : IDisposable
    {
        /// <summary>
        /// A row known to this context, with the column values it had when last read or written.
        /// </summary>
        private sealed class TrackedRow
        {
            public object Entity;

            public object[] Values;
        }

        private readonly IDbConnection connection;

        private readonly IVendor vendor;

        private readonly Dictionary<Type, object> tables = new Dictionary<Type, object>();

        private readonly Dictionary<string, TrackedRow> tracked = new Dictionary<string, TrackedRow>();

        private readonly List<object> inserts = new List<object>();

        private readonly List<object> deletes = new List<object>();

        public DataContext(IDbConnection connection, IVendor vendor)
        {
            this.connection = connection;
            this.vendor = vendor;
        }

        public Table<TEntity> GetTable<TEntity>() where TEntity : class
        {
            object table;
            if (!tables.TryGetValue(typeof(TEntity), out table))
            {
                table = new Table<TEntity>(this);
                tables[typeof(TEntity)] = table;
            }
            return (Table<TEntity>)table;
        }

        /// <summary>
        /// Reads every row of the entity's table. A row this context already holds comes back as
        /// the same object, with any edits not yet submitted.
        /// </summary>
        internal List<TEntity> Read<TEntity>() where TEntity : class
        {
            MetaTable meta = MetaTable.Get(typeof(TEntity));
            string sql = "SELECT " + string.Join(", ", meta.Columns.Select(c => vendor.QuoteName(c.Name))) + " FROM " + meta.Name;
            return WithOpenConnection(() =>
            {
                List<TEntity> rows = new List<TEntity>();
                using (IDbCommand command = CreateCommand(sql, new object[0]))
                using (IDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        object[] values = new object[meta.Columns.Length];
                        for (int i = 0; i < values.Length; i++)
                        {
                            values[i] = MetaTable.ToFieldType(reader.GetValue(i), meta.Columns[i].Storage.FieldType);
                        }
                        string identity = meta.Identity(typeof(TEntity), values);
                        TrackedRow row;
                        if (!tracked.TryGetValue(identity, out row))
                        {
                            row = new TrackedRow { Entity = Activator.CreateInstance(typeof(TEntity), true), Values = values };
                            meta.SetValues(row.Entity, values);
                            tracked[identity] = row;
                        }
                        rows.Add((TEntity)row.Entity);
                    }
                }
                return rows;
            });
        }

        internal void QueueInsert(object entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }
            inserts.Add(entity);
        }

        internal void QueueDelete(object entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }
            deletes.Add(entity);
        }

        /// <summary>
        /// Writes the queued inserts, then the edits of tracked rows, then the queued deletes.
        /// </summary>
        public void SubmitChanges()
        {
            WithOpenConnection(() =>
            {
                while (inserts.Count > 0)
                {
                    Insert(inserts[0]);
                    inserts.RemoveAt(0);
                }
                foreach (TrackedRow row in tracked.Values)
                {
                    Update(row);
                }
                while (deletes.Count > 0)
                {
                    Delete(deletes[0]);
                    deletes.RemoveAt(0);
                }
                return 0;
            });
        }

        private void Insert(object entity)
        {
            MetaTable meta = MetaTable.Get(entity.GetType());
            object[] values = meta.GetValues(entity);
            List<int> written = Enumerable.Range(0, values.Length).Where(i => !meta.Columns[i].IsDbGenerated).ToList();
            string sql = "INSERT INTO " + meta.Name + " (" + string.Join(", ", written.Select(i => vendor.QuoteName(meta.Columns[i].Name)))
                + ") VALUES (" + string.Join(", ", written.Select((i, n) => "@p" + n)) + ")";
            Execute(sql, written.Select(i => values[i]).ToArray());
            for (int i = 0; i < values.Length; i++)
            {
                if (meta.Columns[i].IsDbGenerated)
                {
                    using (IDbCommand command = CreateCommand(vendor.LastInsertIdSql, new object[0]))
                    {
                        values[i] = MetaTable.ToFieldType(command.ExecuteScalar(), meta.Columns[i].Storage.FieldType);
                    }
                    meta.Columns[i].Storage.SetValue(entity, values[i]);
                }
            }
            tracked[meta.Identity(entity.GetType(), values)] = new TrackedRow { Entity = entity, Values = values };
        }

        private void Update(TrackedRow row)
        {
            MetaTable meta = MetaTable.Get(row.Entity.GetType());
            object[] values = meta.GetValues(row.Entity);
            List<int> changed = Enumerable.Range(0, values.Length).Where(i => !Equals(values[i], row.Values[i])).ToList();
            if (changed.Count == 0)
            {
                return;
            }
            List<int> keys = meta.KeyIndexes.ToList();
            string sql = "UPDATE " + meta.Name + " SET " + string.Join(", ", changed.Select((i, n) => vendor.QuoteName(meta.Columns[i].Name) + " = @p" + n))
                + " WHERE " + KeyCondition(meta, keys, changed.Count);
            Execute(sql, changed.Select(i => values[i]).Concat(keys.Select(i => row.Values[i])).ToArray());
            row.Values = values;
        }

        /// <summary>
        /// Deletes by key, so an entity read through another context can be deleted here too.
        /// </summary>
        private void Delete(object entity)
        {
            MetaTable meta = MetaTable.Get(entity.GetType());
            object[] values = meta.GetValues(entity);
            List<int> keys = meta.KeyIndexes.ToList();
            Execute("DELETE FROM " + meta.Name + " WHERE " + KeyCondition(meta, keys, 0), keys.Select(i => values[i]).ToArray());
            tracked.Remove(meta.Identity(entity.GetType(), values));
        }

        private string KeyCondition(MetaTable meta, List<int> keys, int firstParameter)
        {
            return string.Join(" AND ", keys.Select((i, n) => vendor.QuoteName(meta.Columns[i].Name) + " = @p" + (firstParameter + n)));
        }

        private void Execute(string sql, object[] values)
        {
            using (IDbCommand command = CreateCommand(sql, values))
            {
                command.ExecuteNonQuery();
            }
        }

        private IDbCommand CreateCommand(string sql, object[] values)
        {
            IDbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                IDbDataParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@p" + i;
                parameter.Value = values[i] ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        private T WithOpenConnection<T>(Func<T> work)
        {
            bool wasClosed = connection.State == ConnectionState.Closed;
            if (wasClosed)
            {
                connection.Open();
            }
            try
            {
                return work();
            }
            finally
            {
                if (wasClosed)
                {
                    connection.Close();
                }
            }
        }

        public void Dispose()
        {
            tables.Clear();
            tracked.Clear();
            inserts.Clear();
            deletes.Clear();
        }
    }
}
