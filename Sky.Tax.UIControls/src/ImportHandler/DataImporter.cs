/*
 * Turns source rows into parameterised insert statements for the configured table and runs them
 * together in a single SqlHelper call. Each row is first checked by Importer.ValidateSource. A
 * failing row adds its messages to the returned list and produces no statement. A passing row
 * contributes one column per mapping whose source value is present and non-empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Sky.Framework;
using Sky.Tax.Factory;
using Sky.Tax.SysPermHelper;

namespace Sky.Tax.ImportHandler
{
    /// <summary>
    /// 按导入配置把源数据写入业务表:每行先由 Importer 校验,合格的行按列的对应写入(源数据没有 id 时取新编号)
    /// </summary>
    public class DataImporter
    {
        private readonly Config _config;
        private readonly Importer _importer = new Importer();

        public DataImporter(Config config)
        {
            _config = config;
        }

        /// <summary>写入合格的行,返回不合格各行的说明;imported 为写入的行数</summary>
        public List<ValidateMessage> Import(DataTable source, out int imported)
        {
            List<ValidateMessage> all = new List<ValidateMessage>();
            SqlHelper sql = SqlHelper.Instance();
            List<string> texts = new List<string>();
            List<DbParameter[]> paras = new List<DbParameter[]>();
            for (int i = 0; i < source.Rows.Count; i++)
            {
                List<ValidateMessage> messages;
                if (_importer.ValidateSource(source.Rows[i], _config, i, out messages) != ErrorType.SUCCESS)
                {
                    all.AddRange(messages);
                    continue;
                }
                List<string> cols = new List<string>();
                List<DbParameter> values = new List<DbParameter>();
                foreach (MappingEntity entity in _config.ConfigEntity.MappingEntities)
                {
                    object value = source.Columns.Contains(entity.SourceCol) ? source.Rows[i][entity.SourceCol] : null;
                    // A missing or empty id gets a new Guid string, so the row is still written
                    // with a key. This applies only when the table has a column named exactly id.
                    if (entity.Alias == "id" && (value == null || Convert.ToString(value).Length == 0))
                        value = Guid.NewGuid().ToString();
                    if (value == null || Convert.ToString(value).Length == 0)
                        continue;
                    cols.Add(entity.Alias);
                    values.Add(sql.Parameter("@p" + values.Count, value));
                }
                // Parameters are numbered from values.Count, so skipped columns leave no gaps.
                // Example: columns id and mc give insert into T (id, mc) values (@p0, @p1).
                // Substring(2) strips the @p prefix, and the join adds it back.
                texts.Add("insert into " + _config.TableRemark.Name + " (" + string.Join(", ", cols.ToArray()) + ") values (@p"
                    + string.Join(", @p", Array.ConvertAll(values.ToArray(), p => p.ParameterName.Substring(2))) + ")");
                paras.Add(values.ToArray());
            }
            // No database call is made when every row failed. imported counts the queued
            // statements, that is, the rows that passed validation.
            if (texts.Count > 0)
                sql.ExecuteNonQuery(texts.ToArray(), paras.ToArray());
            imported = texts.Count;
            return all;
        }
    }
}
