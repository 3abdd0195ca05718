// Stand-in for WMI's System.Management (see Depot.cs): the data of a WMI object, its qualifiers,
// properties and methods, and their collections, computed from the repository file.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace System.Management
{
	/// <summary>
	/// Members take the values 0 to 16 in declaration order in this stub, unlike System.Management,
	/// where they carry WMI's CIM type codes (SInt32 is 3, String 8, DateTime 101).
	/// </summary>
	public enum CimType
	{
		None, SInt8, UInt8, SInt16, UInt16, SInt32, UInt32, SInt64, UInt64, Real32, Real64,
		Boolean, String, DateTime, Reference, Char16, Object
	}

	/// <summary>
	/// Only C# and VB exist here, whereas System.Management's CodeLanguage also has JScript,
	/// VJSharp and Mcpp, with VB at 2 rather than 1.
	/// </summary>
	public enum CodeLanguage
	{
		CSharp, VB
	}

	public class ObjectGetOptions
	{
		public bool UseAmendedQualifiers { get; set; }
	}

	public class QualifierData
	{
		internal QualifierData(XElement qualifier, bool local)
		{
			Name = Depot.Nom(qualifier);
			Value = Depot.Valeur(qualifier, Depot.TypeCim(qualifier));
			IsLocal = local;
			IsAmended = Depot.Drapeau(qualifier, "AMENDED", false);
			IsOverridable = Depot.Drapeau(qualifier, "OVERRIDABLE", true);
			PropagatesToInstance = Depot.Drapeau(qualifier, "TOINSTANCE", false);
			PropagatesToSubclass = Depot.Drapeau(qualifier, "TOSUBCLASS", true);
		}

		public string Name { get; private set; }
		public object Value { get; private set; }
		public bool IsAmended { get; private set; }
		public bool IsLocal { get; private set; }
		public bool IsOverridable { get; private set; }
		public bool PropagatesToInstance { get; private set; }
		public bool PropagatesToSubclass { get; private set; }
	}

	public class PropertyData
	{
		public string Name { get; internal set; }
		/// <summary>
		/// Value can't be set publicly in this stub, unlike System.Management, where
		/// PropertyData.Value has a public setter.
		/// </summary>
		public object Value { get; internal set; }
		public CimType Type { get; internal set; }
		public bool IsArray { get; internal set; }
		public bool IsLocal { get; internal set; }
		public string Origin { get; internal set; }
		public QualifierDataCollection Qualifiers { get; internal set; }
		internal bool Cle { get; set; }
	}

	public class MethodData
	{
		// declarations: those of the method along the derivation of objet, the base first.
		internal MethodData(ManagementBaseObject objet, List<XElement> declarations)
		{
			XElement methode = declarations.Last();

			Name = Depot.Nom(methode);
			Origin = Depot.Nom(declarations[0].Parent);
			Qualifiers = Depot.Qualifiers(declarations, methode.Parent == objet.classes[0] ? methode : null, objet.amendes, false);
			InParameters = Parametres(objet, methode, "In", null);
			OutParameters = Parametres(objet, methode, "Out", methode.Attribute("TYPE"));
		}

		public string Name { get; private set; }
		public string Origin { get; private set; }
		public QualifierDataCollection Qualifiers { get; private set; }
		public ManagementBaseObject InParameters { get; private set; }
		public ManagementBaseObject OutParameters { get; private set; }

		// An object whose properties are the parameters qualified sens, after ReturnValue when it has a type; null when it has none.
		private static ManagementBaseObject Parametres(ManagementBaseObject objet, XElement methode, string sens, XAttribute typeRetour)
		{
			XElement parametres = new XElement("CLASS", new XAttribute("NAME", "__PARAMETERS"));

			if (typeRetour != null)
			{
				parametres.Add(new XElement("PROPERTY", new XAttribute("NAME", "ReturnValue"), typeRetour));
			}
			foreach (XElement parametre in methode.Elements().Where(e => e.Name.LocalName.StartsWith("PARAMETER")))
			{
				if (parametre.Elements("QUALIFIER").Any(q => Depot.Egal(Depot.Nom(q), sens)))
				{
					parametres.Add(new XElement(parametre.Name.LocalName.Replace("PARAMETER", "PROPERTY"), parametre.Attributes(), parametre.Elements()));
				}
			}
			return parametres.HasElements ? new ManagementBaseObject(objet.espace, new List<XElement> { parametres }, null, objet.amendes) : null;
		}
	}

	public class QualifierDataCollection : ReadOnlyCollectionBase
	{
		internal QualifierDataCollection(IEnumerable<QualifierData> qualifiers)
		{
			InnerList.AddRange(qualifiers.ToList());
		}
	}

	public class PropertyDataCollection : ReadOnlyCollectionBase
	{
		internal PropertyDataCollection(IEnumerable<PropertyData> proprietes)
		{
			InnerList.AddRange(proprietes.ToList());
		}
	}

	public class MethodDataCollection : ReadOnlyCollectionBase
	{
		internal MethodDataCollection(IEnumerable<MethodData> methodes)
		{
			InnerList.AddRange(methodes.ToList());
		}

		public MethodData this[string methodName]
		{
			get
			{
				return InnerList.Cast<MethodData>().First(m => Depot.Egal(m.Name, methodName));
			}
		}
	}

	public class ManagementObjectCollection : ReadOnlyCollectionBase
	{
		internal ManagementObjectCollection(IEnumerable<ManagementBaseObject> objets)
		{
			InnerList.AddRange(objets.ToList());
		}
	}
}
