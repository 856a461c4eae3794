// Stand-in for the PetaPoco package (not served here): the attributes that map a row class to its table.
using System;

namespace PetaPoco
{
    /// <summary>Names the table a row class is stored in.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableNameAttribute : Attribute
    {
        public TableNameAttribute(string tableName)
        {
            Value = tableName;
        }

        public string Value { get; }
    }

    /// <summary>Names the primary-key column of a row class.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PrimaryKeyAttribute : Attribute
    {
        public PrimaryKeyAttribute(string primaryKey)
        {
            Value = primaryKey;
        }

        public string Value { get; }
    }

    /// <summary>Marks a property that is not a column.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IgnoreAttribute : Attribute
    {
    }
}
