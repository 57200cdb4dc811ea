// Stand-in for Dapfor (Dapfor.Net.Data): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using Dapfor.Net.Formats;

namespace Dapfor.Net.Data
{
    /// <summary>One named value of a data object.</summary>
    public interface IDataField
    {
        string Id { get; }
        string DisplayName { get; }
        object Value { get; set; }
        Type FieldType { get; }
        IDataAccessor DataAccessor { get; }
    }

    /// <summary>Reads the fields of one data object.</summary>
    public interface IDataAccessor
    {
        object DataObject { get; }

        /// <summary>The number of fields of the data object.</summary>
        int Count { get; }
    }

    /// <summary>How one field id is reached on a type: a chain of properties through composite fields.</summary>
    internal sealed class FieldPath
    {
        public FieldPath(string id, PropertyInfo[] chain)
        {
            Id = id;
            Chain = chain;
            PropertyInfo last = chain[chain.Length - 1];
            FieldType = last.PropertyType;
            var format = (FormatAttribute)Attribute.GetCustomAttribute(last, typeof(FormatAttribute), true);
            FormatType = format != null ? format.FormatType : null;
        }

        public string Id { get; private set; }
        public PropertyInfo[] Chain { get; private set; }
        public Type FieldType { get; private set; }
        public Type FormatType { get; private set; }

        public object Owner(object obj)
        {
            for (int i = 0; i < Chain.Length - 1 && obj != null; i++)
                obj = Chain[i].GetValue(obj, null);
            return obj;
        }
    }

    /// <summary>The fields, composite properties and hierarchical property of one type, read once.</summary>
    internal sealed class FieldMap
    {
        static readonly Dictionary<Type, FieldMap> s_cache = new Dictionary<Type, FieldMap>();

        readonly Dictionary<string, FieldPath> _fields = new Dictionary<string, FieldPath>(StringComparer.Ordinal);
        readonly Dictionary<string, List<string>> _idsByProperty = new Dictionary<string, List<string>>(StringComparer.Ordinal);
        readonly Dictionary<string, FieldPath> _plain = new Dictionary<string, FieldPath>(StringComparer.Ordinal);
        readonly Type _type;

        public readonly List<PropertyInfo> Composites = new List<PropertyInfo>();
        public PropertyInfo Hierarchical;

        public static FieldMap Of(Type type)
        {
            lock (s_cache)
            {
                FieldMap map;
                if (!s_cache.TryGetValue(type, out map))
                {
                    map = new FieldMap(type, new HashSet<Type>());
                    s_cache[type] = map;
                }
                return map;
            }
        }

        FieldMap(Type type, HashSet<Type> visiting)
        {
            _type = type;
            visiting.Add(type);
            var composites = new List<PropertyInfo>();
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.GetIndexParameters().Length > 0) continue;
                var field = (FieldAttribute)Attribute.GetCustomAttribute(p, typeof(FieldAttribute), true);
                if (field != null && field.Id != null && !_fields.ContainsKey(field.Id))
                {
                    _fields[field.Id] = new FieldPath(field.Id, new[] { p });
                    List<string> ids;
                    if (!_idsByProperty.TryGetValue(p.Name, out ids)) _idsByProperty[p.Name] = ids = new List<string>();
                    ids.Add(field.Id);
                }
                if (Attribute.IsDefined(p, typeof(CompositeFieldAttribute), true)) composites.Add(p);
                if (Hierarchical == null && Attribute.IsDefined(p, typeof(HierarchicalFieldAttribute), true)) Hierarchical = p;
            }
            // Fields of composite objects come after the owner's own fields.
            foreach (PropertyInfo p in composites)
            {
                Composites.Add(p);
                if (visiting.Contains(p.PropertyType)) continue;
                var sub = new FieldMap(p.PropertyType, visiting);
                foreach (var pair in sub._fields)
                {
                    if (_fields.ContainsKey(pair.Key)) continue;
                    var chain = new PropertyInfo[pair.Value.Chain.Length + 1];
                    chain[0] = p;
                    pair.Value.Chain.CopyTo(chain, 1);
                    _fields[pair.Key] = new FieldPath(pair.Key, chain);
                }
            }
            visiting.Remove(type);
        }

        public IEnumerable<string> Ids { get { return _fields.Keys; } }

        /// <summary>
        /// The field with this id; a public property of that name when no [Field] names it, of the type or else
        /// of its composite fields.
        /// </summary>
        public FieldPath Find(string id)
        {
            return Find(id, new HashSet<Type>());
        }

        FieldPath Find(string id, HashSet<Type> visiting)
        {
            if (id == null || !visiting.Add(_type)) return null;
            FieldPath path;
            if (_fields.TryGetValue(id, out path)) return path;
            lock (_plain)
            {
                if (_plain.TryGetValue(id, out path)) return path;
                PropertyInfo p = _type.GetProperty(id, BindingFlags.Public | BindingFlags.Instance);
                path = p != null && p.GetIndexParameters().Length == 0 ? new FieldPath(id, new[] { p }) : null;
            }
            foreach (PropertyInfo composite in Composites)
            {
                if (path != null) break;
                FieldPath sub = Of(composite.PropertyType).Find(id, visiting);
                if (sub != null) path = new FieldPath(id, new[] { composite }.Concat(sub.Chain).ToArray());
            }
            lock (_plain) _plain[id] = path;
            return path;
        }

        /// <summary>The field ids that a PropertyChanged for this property name changes.</summary>
        public IList<string> IdsOfProperty(string propertyName)
        {
            List<string> ids;
            if (propertyName != null && _idsByProperty.TryGetValue(propertyName, out ids)) return ids;
            return propertyName != null && Find(propertyName) != null ? new[] { propertyName } : new string[0];
        }
    }

    /// <summary>Field access for one bound object: a [Field] object, a DataRow(View) or a dictionary.</summary>
    internal sealed class DataAccessor : IDataAccessor
    {
        readonly Dictionary<string, IDataField> _fields = new Dictionary<string, IDataField>(StringComparer.Ordinal);

        public DataAccessor(object dataObject)
        {
            DataObject = dataObject;
            if (dataObject is DataRowView) Row = ((DataRowView)dataObject).Row;
            else Row = dataObject as DataRow;
            if (Row == null && !(dataObject is IDictionary) && dataObject != null) Map = FieldMap.Of(dataObject.GetType());
        }

        public object DataObject { get; private set; }
        internal DataRow Row { get; private set; }

        public int Count
        {
            get
            {
                if (Row != null) return Row.Table.Columns.Count;
                if (DataObject is IDictionary) return ((IDictionary)DataObject).Count;
                return Map != null ? Map.Ids.Count() : 0;
            }
        }
        internal FieldMap Map { get; private set; }

        /// <summary>The field with this id, or null when the object has none.</summary>
        public IDataField this[string id]
        {
            get
            {
                if (id == null || DataObject == null) return null;
                lock (_fields)
                {
                    IDataField field;
                    if (_fields.TryGetValue(id, out field)) return field;
                    if (Row != null)
                    {
                        if (Row.Table.Columns.Contains(id)) field = new DataField(this, id, null);
                    }
                    else if (DataObject is IDictionary)
                    {
                        if (((IDictionary)DataObject).Contains(id)) field = new DataField(this, id, null);
                    }
                    else
                    {
                        FieldPath path = Map.Find(id);
                        if (path != null) field = new DataField(this, id, path);
                    }
                    if (field != null) _fields[id] = field;
                    return field;
                }
            }
        }

        /// <summary>The children that a [HierarchicalField] property returns, or null.</summary>
        internal IEnumerable Children
        {
            get { return Map != null && Map.Hierarchical != null ? Map.Hierarchical.GetValue(DataObject, null) as IEnumerable : null; }
        }
    }

    internal sealed class DataField : IDataField
    {
        readonly DataAccessor _accessor;
        readonly FieldPath _path;

        public DataField(DataAccessor accessor, string id, FieldPath path)
        {
            _accessor = accessor;
            _path = path;
            Id = id;
        }

        public string Id { get; private set; }
        public string DisplayName { get { return Id; } }
        public IDataAccessor DataAccessor { get { return _accessor; } }
        internal Type FormatType { get { return _path != null ? _path.FormatType : null; } }

        public Type FieldType
        {
            get
            {
                if (_path != null) return _path.FieldType;
                if (_accessor.Row != null) return _accessor.Row.Table.Columns[Id].DataType;
                object value = Value;
                return value != null ? value.GetType() : typeof(object);
            }
        }

        public object Value
        {
            get
            {
                try
                {
                    if (_path != null)
                    {
                        object owner = _path.Owner(_accessor.DataObject);
                        return owner != null ? _path.Chain[_path.Chain.Length - 1].GetValue(owner, null) : null;
                    }
                    if (_accessor.Row != null)
                    {
                        DataRow row = _accessor.Row;
                        if (row.RowState == DataRowState.Detached || row.RowState == DataRowState.Deleted) return null;
                        object value = row[Id];
                        return value == DBNull.Value ? null : value;
                    }
                    return ((IDictionary)_accessor.DataObject)[Id];
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException ?? e;
                }
            }
            set
            {
                if (_path != null)
                {
                    object owner = _path.Owner(_accessor.DataObject);
                    PropertyInfo p = _path.Chain[_path.Chain.Length - 1];
                    if (owner == null || !p.CanWrite) throw new InvalidOperationException("Field '" + Id + "' cannot be written.");
                    try
                    {
                        p.SetValue(owner, ConvertTo(value, p.PropertyType), null);
                    }
                    catch (TargetInvocationException e)
                    {
                        throw e.InnerException ?? e;
                    }
                }
                else if (_accessor.Row != null)
                {
                    _accessor.Row[Id] = value ?? DBNull.Value;
                }
                else
                {
                    ((IDictionary)_accessor.DataObject)[Id] = value;
                }
            }
        }

        static object ConvertTo(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value)) return value;
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsEnum) return value is string ? Enum.Parse(target, (string)value) : Enum.ToObject(target, value);
            TypeConverter converter = TypeDescriptor.GetConverter(target);
            if (value is string && converter.CanConvertFrom(typeof(string))) return converter.ConvertFromInvariantString((string)value);
            return Convert.ChangeType(value, target, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
