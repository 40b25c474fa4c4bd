/*
 * Describes how one target table is filled: its name, the select command, sort fields, a
 * force-create flag and a list of column relations. Each relation pairs a target column name and
 * type with a source column name and type and a default value. Mappings are saved as XML or binary
 * files, and loading records the path read in FileName. Binary loading goes through
 * RestrictedSerializationBinder, which checks each type named in the stream against an allow list
 * before deserialization may create it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

namespace Sky.DataMove.Component
{
    [Serializable]
    public class TableMapping
    {
        private string _id = "";
        private string _targetTableName = "";
        private string _selectCommand = "";
        private string _sortFields = "";
        /// <summary>
        /// Binary output omits the path, but XmlSerializer still writes the public FileName
        /// property.
        /// </summary>
        [NonSerialized]
        private string _fileName = string.Empty;
        private bool _forceCreate = false;
        private List<ColumnRelation> _columnRelationCollection = new List<ColumnRelation>();

        public TableMapping()
        {
            // Each new mapping gets a fresh GUID. XmlSerializer calls this constructor and then
            // assigns the ID read from the file, so a loaded mapping keeps its stored ID.
            _id = Guid.NewGuid().ToString();
        }

        /// <summary>
        /// ID
        /// </summary>
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string TargetTableName
        {
            get { return _targetTableName; }
            set { _targetTableName = value; }
        }

        public string SelectCommand
        {
            get { return _selectCommand; }
            set { _selectCommand = value; }
        }

        public string SortFields
        {
            get { return _sortFields; }
            set { _sortFields = value; }
        }

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public bool ForceCreate
        {
            get { return _forceCreate; }
            set { _forceCreate = value; }
        }

        public List<ColumnRelation> ColumnRelationCollection
        {
            get { return _columnRelationCollection; }
            set { _columnRelationCollection = value; }
        }

        #region 方法
        public void AddColumnRelation(string targetColumnName, string targetColumnType, string sourceColumnName, string sourceColumnType, string defaultValue)
        {
            ColumnRelation cr = new ColumnRelation();
            cr.TargetColumnName = targetColumnName;
            cr.TargetColumnType = targetColumnType;
            cr.SourceColumnName = sourceColumnName;
            cr.SourceColumnType = sourceColumnType;
            cr.DefaultValue = defaultValue;

            AddColumnRelation(cr);
        }

        public void AddColumnRelation(ColumnRelation columnRelation)
        {
            ColumnRelationCollection.Add(columnRelation);
        }

        public void Save()
        {
            // With no '*' in the command, LastIndexOf gives -1, so Remove(0, 0) keeps the whole
            // text: "select a from T" with target "Ord" gives "select a from T-Ord.xml".
            string fileName = this.SelectCommand;
            // The name starts after the last '*'. For "select * from Orders" this leaves " from
            // Orders".
            fileName = fileName.Remove(0, fileName.LastIndexOf("*") + 1);
            // Continuing the example, with TargetTableName "Ord" the name becomes "from
            // Orders-Ord.xml".
            fileName = fileName.Trim() + "-" + TargetTableName + ".xml";

            // The file goes in the entry assembly's directory, not in any configured mapping
            // directory.
            string filePath = System.Reflection.Assembly.GetEntryAssembly().Location;
            filePath = Path.Combine(Path.GetDirectoryName(filePath), fileName);

            Save(filePath);
        }

        public void Save(string fileName)
        {
            TableMapping.SerializeXml(this, fileName);
        }

        public static void SerializeXml(TableMapping obj, string fileName)
        {
            XmlSerializer ser = new XmlSerializer(typeof(TableMapping));
            // FileMode.Create replaces any existing file. Errors opening or writing the file reach
            // the caller.
            FileStream fs = new FileStream(fileName, FileMode.Create);
            try
            {
                ser.Serialize(fs, obj);
            }
            finally
            {
                fs.Close();
            }
        }

        /// <summary>
        /// Errors opening or deserializing the file reach the caller. On success, FileName is set
        /// to the path read.
        /// </summary>
        public static TableMapping DeserializeXml(string fileName)
        {
            XmlSerializer ser = new XmlSerializer(typeof(TableMapping));
            FileStream fs = new FileStream(fileName, FileMode.Open);
            TableMapping obj = null;
            try
            {
                obj = (TableMapping)ser.Deserialize(fs);
                obj.FileName = fileName;
            }
            finally
            {
                fs.Close();
            }

            return obj;
        }

        public static void SerializeBinary(TableMapping obj, string fileName)
        {
            IFormatter formatter = new BinaryFormatter();
            FileStream fs = new FileStream(fileName, FileMode.Create);
            try
            {
                formatter.Serialize(fs, obj);
            }
            finally
            {
                fs.Close();
            }
        }

        /// <summary>
        /// A missing file throws, because the stream is opened outside the try. Any deserialization
        /// failure, including a type rejected by the binder, returns null.
        /// </summary>
        public static TableMapping DeserializeBinary(string fileName)
        {
            IFormatter formatter = new BinaryFormatter();
            formatter.Binder = new RestrictedSerializationBinder();
            FileStream fs = new FileStream(fileName, FileMode.Open);
            TableMapping obj = null;
            try
            {
                obj = (TableMapping)formatter.Deserialize(fs);
                obj.FileName = fileName;
            }
            catch { }
            finally
            {
                fs.Close();
            }

            return obj;
        }
        #endregion
    }

    internal sealed class RestrictedSerializationBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // A type name that doesn't resolve gives null here rather than an exception, and is
            // then rejected like any type that isn't allowed.
            Type type = Type.GetType(typeName + ", " + assemblyName, false);
            if (type == null || !IsAllowed(type))
            {
                throw new SerializationException("Type is not allowed: " + typeName);
            }
            return type;
        }

        private static bool IsAllowed(Type type)
        {
            // Arrays are judged by their element type, so string[] passes and nested arrays are
            // checked recursively.
            if (type.IsArray)
            {
                return IsAllowed(type.GetElementType());
            }
            if (type.IsGenericType)
            {
                // The only generic type allowed is List<T>, and only when every type argument
                // passes: List<string> passes, Dictionary<string, string> fails.
                if (type.GetGenericTypeDefinition() != typeof(List<>))
                {
                    return false;
                }
                foreach (Type argument in type.GetGenericArguments())
                {
                    if (!IsAllowed(argument))
                    {
                        return false;
                    }
                }
                return true;
            }
            // Anything else must be a type from this assembly, a primitive, an enum, string,
            // decimal, DateTime, ArrayList or plain object.
            return type.Assembly == typeof(RestrictedSerializationBinder).Assembly
                || type.IsPrimitive
                || type.IsEnum
                || type == typeof(string)
                || type == typeof(decimal)
                || type == typeof(DateTime)
                || type == typeof(ArrayList)
                || type == typeof(object);
        }
    }
}
