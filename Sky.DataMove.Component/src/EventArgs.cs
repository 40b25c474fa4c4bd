/*
 * Event argument types for a data import. BeforeReadDataArgs carries the target table, select
 * command and where text; a handler can rewrite the last two or set Cancel. ImportFailEventArgs
 * reports the table name and a message for a failed import.
 */
using System;

namespace Sky.DataMove.Component
{
    public class BeforeReadDataArgs : EventArgs 
    {
        private bool _cancel = false;
        private string _targetTableName = "";
        private string _selectCommand = "";
        private string _where = "";

        public BeforeReadDataArgs(string tableName, string selectSql, string where)
        {
            _targetTableName = tableName;
            _selectCommand = selectSql;
            _where = where;
        }

        public bool Cancel 
        {
            get { return _cancel; }
            set { _cancel = value; }
        }

        public string TargetTableName
        {
            get { return _targetTableName; }
            // The private setter means that after construction, only code inside this class can
            // change the target table name.
            private set { _targetTableName = value; }
        }

        public string SelectCommand
        {
            get { return _selectCommand; }
            set { _selectCommand = value; }
        }

        public string Where
        {
            get { return _where; }
            set { _where = value; }
        }
    }

    public class ImportFailEventArgs : EventArgs
    {
        private string _tableName = "";
        private string _message = "";

        public ImportFailEventArgs(string tableName, string message)
        {
            _tableName = tableName;
            _message = message;
        }

        public string TableName 
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        public string Message 
        {
            get { return _message; }
            set { _message = value; }
        }
    }
}
