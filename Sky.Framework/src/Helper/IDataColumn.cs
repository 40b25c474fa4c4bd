/*
 * Describes a table column for schema work: IDataColumn carries its name, caption, key, identity,
 * null, default and size settings, DbDataType lists column types, and ColumnStateType marks a
 * column as added, altered or dropped.
 */
using System;

namespace Sky.Framework.Helper
{
    public interface IDataColumn
    {
        string ColumnName { get; set; }

        string Caption { get; set; }

        bool PrimaryKey { get; set; }

        bool Unique { get; set; }

        DbDataType DataType { get; set; }

        bool Identity { get; set; }

        bool NotNull { get; set; }

        string Default { get; set; }

        int Length { get; set; }

        int Precision { get; set; }

        int Scale { get; set; }

        ColumnStateType State { get; set; }

    }

    public enum DbDataType
    {
        String,
        Numeric,
        DateTime,
        Varchar,
        Char,
        Int,
        Double
    }

    public enum ColumnStateType
    {
        None,
        Add,
        Alter,
        Drop
    }
}

namespace Sky.Framework
{
    /// <summary>
    /// Declared in Sky.Framework, not Sky.Framework.Helper, so code can use SimpleType without the
    /// Helper namespace.
    /// </summary>
    public enum SimpleType
    {
        VARCHAR,
        TEXT,
        DATETIME,
        INT,
        DOUBLE
    }
}
