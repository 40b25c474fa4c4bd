/*
 * Abstract base for XML-backed settings files. Subclasses implement getting and setting a node
 * value by name over the protected XmlDocument and the Root element. FileExists returns false
 * unless a subclass overrides it.
 */
using System.Xml;
#pragma warning disable 1591
namespace Sky.Framework
{
	public abstract class XMLFile
	{
		protected XmlDocument doc;
        string _xmlFilePath;
        XmlElement _root;
		
		public abstract void SetNodeValue(string name,string value);
		
		
		public abstract string GetNodeValue(string name);
		
		public virtual string XmlFilePath {
            get;private set;
        }
		
		public virtual XmlElement Root { 
			get;
			protected set;
		}
		
		public virtual bool FileExists
		{
			get{
				return false;
			}
		}
		
		
		
		static XMLFile()
		{
			ElberexCopyRight.Startup();
			
		}

		
	}
	
}
#pragma warning restore 1591
