/*
 * Sets up one data-transfer Handler per instance and uses it to import declaration data from an
 * old database into the business library. The constructor takes the source type and connection
 * from the caller, fixes the target to SQLite at SqlHelper's connection string, imports rows as
 * insert statements and records every failed table in Errors. Convert rebuilds the handler's table
 * mappings from TablesRemark.TableCache and passes Import two condition strings: one filters the
 * source rows and one, over hgqydm and sbny, applies to the business library. Both strings are
 * built when Convert runs, so set Hgqydm, Tsjgdm and Sbym before calling it.
 */
using System;
using System.Collections.Generic;
using Sky.DataMove.Component;
using Sky.Framework;
using Sky.Framework.Helper;
using Sky.Tax.Factory;
using Sky.Tax.SysPermHelper;

namespace Sky.OldToNew
{
    /// <summary>
    /// 旧版本数据库(Access 文件或 SQL Server)的申报数据导入本版本的业务库:
    /// 业务库中有海关企业代码与申报年月的各表,从旧库的同名表按同名列导入,旧库的申报年月列为 sbym。
    /// 由数据转移组件(Sky.DataMove.Component.Handler)完成读取与写入
    /// </summary>
    public class Converter
    {
        private readonly Handler _handler = new Handler();
        private readonly List<string> _errors = new List<string>();

        /// <summary>
        /// source:Access 时为数据库文件路径,其余为连接字符串
        /// </summary>
        public Converter(DatabaseType sourceType, string source)
        {
            _handler.SourceDBType = sourceType;
            // Access sources arrive as a file path, so MdbHelper turns the path into a connection
            // string; every other source type is already a connection string.
            _handler.SourceConnString = sourceType == DatabaseType.Access ? new MdbHelper(source, "").ConnectionString : source;
            _handler.TargetDBType = DatabaseType.Sqlite;
            _handler.TargetConnString = SqlHelper.Create().ConnectionString;
            _handler.ImportPolicy = ImportPolicyType.InsertSql;
            // Failures are collected rather than thrown, as "table:message"; the list is not
            // cleared by Convert, so it keeps entries from earlier calls on the same instance.
            _handler.TableImportFail += delegate(object sender, ImportFailEventArgs e) { _errors.Add(e.TableName + ":" + e.Message); };
        }

        /// <summary>数据转移组件(进度等事件)</summary>
        public Handler Handler
        {
            get { return _handler; }
        }

        /// <summary>导入失败的表及原因</summary>
        public List<string> Errors
        {
            get { return _errors; }
        }

        /// <summary>海关企业代码;空为不限</summary>
        public string Hgqydm { get; set; }

        /// <summary>退税机关代码(旧库的 tsjgdm 列);空为不限</summary>
        public string Tsjgdm { get; set; }

        /// <summary>申报年月;空为不限</summary>
        public string Sbym { get; set; }

        /// <summary>
        /// 导入:cover 为 true 时先删去业务库中同一企业、申报年月的数据,否则追加。返回导入了数据的表数
        /// </summary>
        public int Convert(bool cover)
        {
            IDatabaseAccess source = _handler.GetDataAccess(_handler.SourceDBType, _handler.SourceConnString);
            // Cleared because the handler is reused, so mappings from a previous Convert call are
            // not imported again.
            _handler.TableMappingCollection.Clear();
            foreach (TablesRemark table in TablesRemark.TableCache)
            {
                // A table qualifies only when its description has both hgqydm and sbny and the
                // source has a table of the same name; other tables are skipped without an error.
                if (table.Cols["hgqydm"] != null && table.Cols["sbny"] != null && source.TableExists(table.Name))
                    _handler.TableMappingCollection.Add(Mapping(table));
            }
            // The source side filters on the old column sbym: with Hgqydm "A1", Tsjgdm empty and
            // Sbym "202301" this gives hgqydm = 'A1' and sbym = '202301'.
            string where = Condition(new[] { "hgqydm", "tsjgdm", "sbym" }, new[] { Hgqydm, Tsjgdm, Sbym });
            // The target side uses the business library's sbny and ignores Tsjgdm, giving hgqydm =
            // 'A1' and sbny = '202301' for the same values.
            string delWhere = Condition(new[] { "hgqydm", "sbny" }, new[] { Hgqydm, Sbym });
            return _handler.Import(cover ? Handler.ImportType.Recover : Handler.ImportType.Append, where, delWhere);
        }

        /// <summary>
        /// 表的各列(状态列取业务库的默认值)按同名列从旧库读取,申报年月读旧库的 sbym
        /// </summary>
        private static TableMapping Mapping(TablesRemark table)
        {
            TableMapping mapping = new TableMapping();
            mapping.TargetTableName = table.Name;
            mapping.SelectCommand = table.Name;
            foreach (ColsRemark col in table.Cols)
            {
                // Status columns get no relation, so the inserted rows take the business library's
                // default values for them.
                if (col.Name == "delstatus" || col.Name == "datastatus")
                    continue;
                ColumnRelation relation = new ColumnRelation(col.Name);
                relation.TargetColumnType = col.DataType.Name;
                // A type with no positive length is passed as int.MaxValue, the string
                // "2147483647".
                relation.TargetColumnLength = (col.DataType.Length > 0 ? col.DataType.Length : int.MaxValue).ToString();
                // Only sbny is renamed; every other column is read from the same name in the old
                // table.
                relation.SourceColumnName = col.Name == "sbny" ? "sbym" : col.Name;
                mapping.AddColumnRelation(relation);
            }
            return mapping;
        }

        /// <summary>
        /// 各列等于其值的条件(值为空的列不限);数据转移组件只收条件文本,值中的单引号成对写出
        /// </summary>
        private static string Condition(string[] cols, string[] values)
        {
            List<string> parts = new List<string>();
            for (int i = 0; i < cols.Length; i++)
            {
                // An empty or null value drops that column from the condition; a value such as O'B
                // becomes 'O''B'.
                if (!string.IsNullOrEmpty(values[i]))
                    parts.Add(string.Format("{0} = '{1}'", cols[i], values[i].Replace("'", "''")));
            }
            // When no value is set, the result is an empty string.
            return string.Join(" and ", parts.ToArray());
        }
    }
}
