/*
 * Small stand-in for the DbLinq library: the mapping of an entity class, read from its
 * System.Data.Linq.Mapping attributes ([Table] for the table name, [Column] on each property for
 * the column name, the Storage field and the key flags).
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace DbLinq.Data.Linq
{
    internal sealed class MetaColumn
    {
        public string Name;

        public FieldInfo Storage;

        public bool IsPrimaryKey;

        public bool IsDbGenerated;
    }

    internal sealed class MetaTable
    {
        private static readonly Dictionary<Type, MetaTable> cache = new Dictionary<Type, MetaTable>();

        public string Name;

        public MetaColumn[] Columns;

        public static MetaTable Get(Type type)
        {
            lock (cache)
            {
                MetaTable table;
                if (!cache.TryGetValue(type, out table))
                {
                    table = new MetaTable();
                    TableAttribute tableAttribute = (TableAttribute)Attribute.GetCustomAttribute(type, typeof(TableAttribute));
                    table.Name = tableAttribute != null && tableAttribute.Name != null ? tableAttribute.Name : type.Name;
                    List<MetaColumn> columns = new List<MetaColumn>();
                    foreach (PropertyInfo property in type.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    {
                        ColumnAttribute column = (ColumnAttribute)Attribute.GetCustomAttribute(property, typeof(ColumnAttribute));
                        if (column != null)
                        {
                            columns.Add(new MetaColumn
                            {
                                Name = column.Name ?? property.Name,
                                Storage = FindField(type, column.Storage ?? property.Name),
                                IsPrimaryKey = column.IsPrimaryKey,
                                IsDbGenerated = column.IsDbGenerated
                            });
                        }
                    }
                    table.Columns = columns.ToArray();
                    cache[type] = table;
                }
                return table;
            }
        }

        private static FieldInfo FindField(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return field;
                }
            }
            throw new MissingFieldException(type.Name, name);
        }

        public IEnumerable<int> KeyIndexes
        {
            get { return Enumerable.Range(0, Columns.Length).Where(i => Columns[i].IsPrimaryKey); }
        }

        public object[] GetValues(object entity)
        {
            return Columns.Select(c => c.Storage.GetValue(entity)).ToArray();
        }

        public void SetValues(object entity, object[] values)
        {
            for (int i = 0; i < Columns.Length; i++)
            {
                Columns[i].Storage.SetValue(entity, values[i]);
            }
        }

        /// <summary>
        /// Identity of a row among the rows of this entity type: the type and its key values.
        /// </summary>
        public string Identity(Type type, object[] values)
        {
            return type.FullName + "|" + string.Join("|", KeyIndexes.Select(i => Convert.ToString(values[i], CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// Turns a value read from the database into the storage field's type: NULL gives null, or
        /// 0/false for a plain value type; integers, booleans and text are converted as needed.
        /// </summary>
        public static object ToFieldType(object value, Type type)
        {
            Type underlying = Nullable.GetUnderlyingType(type);
            if (value == null || value is DBNull)
            {
                return type.IsValueType && underlying == null ? Activator.CreateInstance(type) : null;
            }
            Type target = underlying ?? type;
            return target.IsInstanceOfType(value) ? value : Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }
}
