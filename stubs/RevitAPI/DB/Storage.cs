// Stand-in for the Revit host (Autodesk.Revit.DB.ExtensibleStorage): schemas of simple fields and the entities elements carry.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    /// <summary>
    /// A registered schema (registered for the whole session, as in Revit): a GUID, a name and fields.
    /// </summary>
    public class Schema
    {
        private static readonly Dictionary<Guid, Schema> Registered = new Dictionary<Guid, Schema>();
        private readonly List<Field> fields;

        private Schema(Guid guid, string schemaName, IEnumerable<Field> fields)
        {
            GUID = guid;
            SchemaName = schemaName;
            this.fields = fields.ToList();
        }

        public Guid GUID { get; }

        internal string SchemaName { get; }

        /// <summary>The schema registered under the GUID, or null.</summary>
        public static Schema Lookup(Guid guid)
        {
            Schema schema;
            return Registered.TryGetValue(guid, out schema) ? schema : null;
        }

        public Field GetField(string fieldName)
        {
            return fields.FirstOrDefault(f => f.FieldName == fieldName);
        }

        internal static Schema Register(Guid guid, string schemaName, IEnumerable<Field> fields)
        {
            if (Registered.ContainsKey(guid))
            {
                throw new InvalidOperationException("A schema with the GUID " + guid + " is already registered.");
            }
            Schema schema = new Schema(guid, schemaName, fields);
            Registered[guid] = schema;
            return schema;
        }
    }

    /// <summary>
    /// A simple field (string, int, double or bool) or a map field (string → string).
    /// </summary>
    public class Field
    {
        internal Field(string fieldName, Type keyType, Type valueType)
        {
            FieldName = fieldName;
            KeyType = keyType;
            ValueType = valueType;
        }

        public string FieldName { get; }

        /// <summary>The key type of a map field; null for a simple field.</summary>
        internal Type KeyType { get; }

        internal Type ValueType { get; }
    }

    public class FieldBuilder
    {
        internal FieldBuilder(Field field)
        {
            Field = field;
        }

        internal Field Field { get; }
    }

    public class SchemaBuilder
    {
        private static readonly Type[] SimpleTypes = { typeof(string), typeof(int), typeof(double), typeof(bool) };
        private readonly Guid guid;
        private readonly List<Field> fields = new List<Field>();
        private string schemaName = "";

        public SchemaBuilder(Guid guid)
        {
            this.guid = guid;
        }

        public SchemaBuilder SetSchemaName(string name)
        {
            schemaName = name;
            return this;
        }

        public FieldBuilder AddSimpleField(string fieldName, Type fieldType)
        {
            // Revit also accepts other simple field types, such as ElementId, Guid, XYZ, short and
            // float, but this stub throws for any type other than string, int, double and bool.
            if (!SimpleTypes.Contains(fieldType))
            {
                throw new ArgumentException("The stand-in stores string, int, double and bool fields only.");
            }
            return Add(new Field(fieldName, null, fieldType));
        }

        public FieldBuilder AddMapField(string fieldName, Type keyType, Type valueType)
        {
            // Revit accepts maps with other key and value types, but this stub throws for anything
            // other than string keys and string values.
            if (keyType != typeof(string) || valueType != typeof(string))
            {
                throw new ArgumentException("The stand-in stores string → string maps only.");
            }
            return Add(new Field(fieldName, keyType, valueType));
        }

        private FieldBuilder Add(Field field)
        {
            if (fields.Any(f => f.FieldName == field.FieldName))
            {
                throw new ArgumentException("The schema already has a field named " + field.FieldName + ".");
            }
            fields.Add(field);
            return new FieldBuilder(field);
        }

        /// <summary>Registers the schema; a GUID can be registered once.</summary>
        public Schema Finish()
        {
            return Schema.Register(guid, schemaName, fields);
        }
    }

    /// <summary>
    /// Values of a schema's fields; an element keeps a copy through Element.SetEntity.
    /// </summary>
    public class Entity
    {
        internal readonly Dictionary<string, object> Values;

        /// <summary>An invalid entity (what GetEntity gives for an element without one).</summary>
        public Entity()
        {
            Values = new Dictionary<string, object>();
        }

        public Entity(Schema schema)
        {
            Schema = schema;
            Values = new Dictionary<string, object>();
        }

        internal Entity(Schema schema, Dictionary<string, object> values)
        {
            Schema = schema;
            Values = new Dictionary<string, object>(values);
        }

        public Schema Schema { get; }

        public bool IsValid()
        {
            return Schema != null;
        }

        /// <summary>The field's value; an unset field gives the default ("" for a string, an empty map).</summary>
        public FieldType Get<FieldType>(string fieldName)
        {
            return Get<FieldType>(RequireField(fieldName));
        }

        /// <summary>
        /// A double field is read here without a unit argument, unlike Revit, which requires a unit
        /// when getting or setting double fields.
        /// </summary>
        public FieldType Get<FieldType>(Field field)
        {
            object value;
            bool set = Values.TryGetValue(field.FieldName, out value);
            if (field.KeyType != null)
            {
                return (FieldType)(object)(set ? new Dictionary<string, string>((Dictionary<string, string>)value) : new Dictionary<string, string>());
            }
            if (set)
            {
                return (FieldType)Convert.ChangeType(value, typeof(FieldType));
            }
            return typeof(FieldType) == typeof(string) ? (FieldType)(object)"" : default(FieldType);
        }

        public void Set<FieldType>(string fieldName, FieldType value)
        {
            Set(RequireField(fieldName), value);
        }

        public void Set<FieldType>(Field field, FieldType value)
        {
            if (field.KeyType != null && value is IDictionary<string, string> map)
            {
                Values[field.FieldName] = new Dictionary<string, string>(map);
                return;
            }
            if (field.KeyType != null || field.ValueType != typeof(FieldType))
            {
                throw new ArgumentException("The field " + field.FieldName + " holds another type.");
            }
            Values[field.FieldName] = value;
        }

        private Field RequireField(string fieldName)
        {
            Field field = Schema?.GetField(fieldName);
            if (field == null)
            {
                throw new ArgumentException("The schema has no field named " + fieldName + ".");
            }
            return field;
        }
    }
}
