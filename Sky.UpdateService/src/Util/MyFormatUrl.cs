/*
 * Keeps one shared table of named values and expands URL templates with it: FormatUriStr turns
 * #AND# into &, any other # into a single quote, each [name] into its value and full-width
 * parentheses into ASCII ones. Values must be added through AddParam on the shared Obj before a
 * template that names them is formatted.
 */
using System;
using System.Collections;

namespace Sky.UpdateService.Util
{
    public class MyFormatUrl
    {
        static MyFormatUrl _obj = new MyFormatUrl();
        public static MyFormatUrl Obj { get { return _obj; } private set { _obj = value; } }
        Hashtable _params = new Hashtable();
        Hashtable Params { get { return _params; } }
        public MyFormatUrl()
        {

        }

        public void AddParam(string key, string value)
        {
            if (Params.ContainsKey(key))
            {
                Params[key] = value;
            }
            else
            {
                Params.Add(key, value);
            }
        }

        public string FormatUriStr(string str)
        {
            // #AND# must be replaced first, or its # signs would become quotes; e.g.
            // "id=[id]#AND#n=#x#" with id set to 5 ends as "id=5&n='x'".
            string Uri = str.Replace("#AND#", "&").Replace("#", "'");
            ReplaceVariableValue(ref Uri);
            Uri = Uri.Replace("（", "(").Replace("）", ")");

            return Uri;
        }

        void ReplaceVariableValue(ref string str)
        {
            string variableName = "";
            string variableValue = "";

            int indexBegin = str.IndexOf("[");
            int indexEnd = str.IndexOf("]");

            if ((indexBegin < 0) || (indexEnd < 0) || (indexBegin > indexEnd))
            {
                return;
            }

            variableName = str.Substring(indexBegin + 1, indexEnd - indexBegin - 1);

            if (Params.ContainsKey(variableName))
            {
                variableValue = Params[variableName].ToString();
            }
            // Replaces every copy of this placeholder, with an unknown name becoming empty, then
            // recurses until no [ comes before a ].
            str = str.Replace("[" + variableName + "]", variableValue);
            ReplaceVariableValue(ref str);
        }

        public override string ToString()
        {
            string resultStr = "";
            foreach (string key in Params.Keys)
            {
                resultStr += string.Format("{0}={1};", key, Params[key]);
            }
            return resultStr;
        }
    }
}
