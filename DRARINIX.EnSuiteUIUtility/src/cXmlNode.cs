/*
 * Reads feature settings from XML and loads types by reflection. cXmlNode wraps one node and
 * returns the inner text of the first child matching an XPath name such as DOCTYPE or DLL.
 * ApplicationDocument looks up a type by full name in an assembly. ApplicationFeature loads an
 * assembly from a file and creates an IFeatureUI instance from it.
 */
using System;
using System.Xml;
using System.Reflection;

namespace DRARINIX.EnSuiteUIUtility
{
	public class cXmlNode
	{
		private XmlNode m_Node;

		public cXmlNode(XmlNode node)
		{
			m_Node = node;
		}

		internal string GetNodeDocumentName(string sNode)
		{  string sName = null;
			XmlNodeList list;

			// The XPath is evaluated relative to the wrapped node; when nothing matches, null is
			// returned.
			list = m_Node.SelectNodes(sNode);

			if(list.Count!=0)
				sName = list[0].InnerText; ;
			return sName;
		}

		public short DocType
		{
			get 
			{
				short sType = (short)DOCUMENTTYPE.UNKNOWN;
				// A missing node gives null, which Convert.ToInt16 turns into 0; text that is not
				// numeric throws FormatException.
				sType = Convert.ToInt16(GetNodeDocumentName("DOCTYPE")); 
				return sType;}
		}

		public FORMATTYPE FormatType
		{
			// A missing FORMATTYPE node converts to the enum value 0.
			get { return (FORMATTYPE)Convert.ToInt32(GetNodeDocumentName("FORMATTYPE"));}
		}

		public String HelpUrl
		{
			get { return GetNodeDocumentName("HELP");}
		}

		public String AssemblyName
		{
			get {return GetNodeDocumentName("Assembly");}
		}

		public String AssemblyPath
		{
			get {return GetNodeDocumentName("DLL");}
		}
	}

	public class ApplicationDocument
	{

		public static Type GetTypeFromDocType(string AssmName, Assembly Assm)
		{
			try{
				Type[] types;
				types = Assm.GetTypes();
				// Linear search comparing namespace-qualified full names; null is returned when no
				// type matches.
				for(int i = 0; i<types.Length; i++)
				{
					if(types[i].FullName == AssmName) 
						return types[i];
				}
			}
			catch(ReflectionTypeLoadException e)
			{
				// Types that did load are still searched; under Mono the WPF types of this library
				// cannot load.
				foreach (Type type in e.Types)
				{
					// e.Types holds null entries for the types that failed to load.
					if (type != null && type.FullName == AssmName)
						return type;
				}
			}
			return null;
		}
	}
	public sealed class ApplicationFeature
	{
		public static IFeatureUI CreateFeature(string assemblyPath, string assemblyName, Object[] argList)
		{
			IFeatureUI retValue=null;
			try
			{
				Assembly assm=null;
				// If the file does not exist, assm stays null and the method returns null.
				if(System.IO.File.Exists(assemblyPath))
				{
					assm = Assembly.LoadFrom(assemblyPath);
				}
				Type type=null;
				if(assm!=null)
				{
					type = assm.GetType(assemblyName);
				}
				if(type!=null)
				{
					// Activator picks the constructor matching argList. Any failure, including a
					// type that does not implement IFeatureUI, ends in the catch and yields null.
					retValue = (IFeatureUI)Activator.CreateInstance(type, argList);
				}
			}
			catch
			{
				retValue=null;
			}
			return retValue;
		}
	}
}
