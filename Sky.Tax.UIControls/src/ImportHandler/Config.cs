/*
 * Builds the import column mapping for one business table from its stored table and column
 * descriptions. Each table column is paired with the source column whose heading is that column's
 * alias.
 */
using System.Collections.Generic;
using Sky.Framework;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.ImportHandler
{
    /// <summary>
    /// 一张业务表的导入配置:源数据各列(列标题)与表中各列的对应,由表说明与列说明得出
    /// </summary>
    public class Config
    {
        public Config(string configName, string tableName)
        {
            ConfigName = configName;
            // configName is only stored. The table description is looked up by tableName, and an
            // unknown table fails at once with a MyException instead of yielding an empty mapping.
            TableRemark = TablesRemark.GetTableRemark(tableName);
            if (TableRemark == null)
                throw new MyException(string.Format("数据表{0}在系统库中没有定义", tableName));
            ConfigEntity = new ConfigEntity();
            // Note the crossover: MappingEntity.Alias receives the column's Name and SourceCol
            // receives the column's Alias. This gives one entry per described column, in the order
            // of TableRemark.Cols.
            foreach (ColsRemark col in TableRemark.Cols)
                ConfigEntity.MappingEntities.Add(new MappingEntity(col.Name, col.Alias));
        }

        public string ConfigName { get; private set; }

        public TablesRemark TableRemark { get; private set; }

        public ConfigEntity ConfigEntity { get; private set; }
    }

    /// <summary>导入配置的内容:列的对应</summary>
    public class ConfigEntity
    {
        public ConfigEntity()
        {
            MappingEntities = new List<MappingEntity>();
        }

        public List<MappingEntity> MappingEntities { get; private set; }
    }

    /// <summary>一列的对应:Alias 为表中的列名,SourceCol 为源数据中的列标题</summary>
    public class MappingEntity
    {
        public MappingEntity(string alias, string sourceCol)
        {
            Alias = alias;
            SourceCol = sourceCol;
        }

        public string Alias { get; private set; }

        public string SourceCol { get; private set; }
    }
}
