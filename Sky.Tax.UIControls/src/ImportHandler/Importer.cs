/*
 * Checks one source row against the table's column descriptions by handing its texts to
 * RowValidate. Each problem reported becomes a ValidateMessage prefixed with the row's one-based
 * position. SJDR simply bundles a Config and an Importer for one table, using the table name as
 * the config name too.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Sky.Framework;
using Sky.Tax.UIControls;

namespace Sky.Tax.ImportHandler
{
    /// <summary>
    /// 源数据行的校验:按导入配置把各列的文本交表的列说明校验(类型、必输)
    /// </summary>
    public class Importer
    {
        /// <summary>
        /// 校验源数据的一行(index 为其在源数据中的位置,从 0 起);
        /// 合格时返回 SUCCESS,否则 ERROR,messages 中为各项不合的说明
        /// </summary>
        public ErrorType ValidateSource(DataRow source, Config config, int index, out List<ValidateMessage> messages)
        {
            messages = new List<ValidateMessage>();
            // target is a scratch table with one object column per mapping. Only a blank row of it
            // is handed to RowValidate, and nothing from it is kept.
            DataTable target = new DataTable();
            Dictionary<string, string> texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (MappingEntity entity in config.ConfigEntity.MappingEntities)
            {
                target.Columns.Add(entity.Alias, typeof(object));
                // texts is keyed by table column name, ignoring case. A mapping with no source
                // heading, or whose heading the source lacks, gets no entry.
                if (!string.IsNullOrEmpty(entity.SourceCol) && source.Table.Columns.Contains(entity.SourceCol))
                    texts[entity.Alias] = Convert.ToString(source[entity.SourceCol]);
            }
            List<string> msgs = new List<string>();
            new RowValidate(config.TableRemark.Cols).Fill(target.NewRow(), texts, msgs);
            foreach (string msg in msgs)
                messages.Add(new ValidateMessage(ErrorType.ERROR, string.Format("源数据第{0}行{1}", index + 1, msg)));
            return messages.Count == 0 ? ErrorType.SUCCESS : ErrorType.ERROR;
        }
    }

    /// <summary>一项校验的结果</summary>
    public class ValidateMessage
    {
        public ValidateMessage(ErrorType result, string message)
        {
            Result = result;
            Message = message;
        }

        public ErrorType Result { get; private set; }

        public string Message { get; private set; }
    }

    /// <summary>数据导入:一张业务表的导入配置与其校验</summary>
    public class SJDR
    {
        public SJDR(string tableName)
        {
            Config = new Config(tableName, tableName);
            Importer = new Importer();
        }

        public Config Config { get; private set; }

        public Importer Importer { get; private set; }
    }
}
