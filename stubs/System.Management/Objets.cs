// Stand-in for WMI's System.Management (see Depot.cs): classes, instances and the WQL searcher of the
// repository file, and the strongly typed class generator.
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Microsoft.CSharp;
using Microsoft.VisualBasic;

namespace System.Management
{
	public class ManagementBaseObject
	{
		internal XElement espace;
		internal List<XElement> classes;
		internal XElement instance;
		internal bool amendes;

		// classes: the object's class and its superclasses, the class first; instance: null for a class.
		internal ManagementBaseObject(XElement espace, List<XElement> classes, XElement instance, bool amendes)
		{
			this.espace = espace;
			this.classes = classes;
			this.instance = instance;
			this.amendes = amendes;
		}

		/// <summary>
		/// This indexer is read-only here, and a missing name throws ArgumentException; in
		/// System.Management the indexer also sets values, and a missing property gives
		/// ManagementException (Not found).
		/// </summary>
		public object this[string propertyName]
		{
			get
			{
				PropertyData pdata = Properties.Cast<PropertyData>().Concat(SystemProperties.Cast<PropertyData>()).FirstOrDefault(p => Depot.Egal(p.Name, propertyName));
				if (pdata == null)
				{
					throw new ArgumentException("Not found: " + propertyName);
				}
				return pdata.Value;
			}
		}

		public QualifierDataCollection Qualifiers
		{
			get
			{
				return Depot.Qualifiers(Enumerable.Reverse(classes), instance == null ? classes[0] : null, amendes, instance != null);
			}
		}

		// Own and inherited properties; an instance's value, else the nearest declaration's default.
		public PropertyDataCollection Properties
		{
			get
			{
				List<PropertyData> proprietes = new List<PropertyData>();

				foreach (List<XElement> declarations in Depot.Membres(classes, "PROPERTY", "PROPERTY.ARRAY"))
				{
					XElement propriete = declarations.Last();
					XElement local = propriete.Parent == classes[0] ? propriete : null;
					XElement source = instance == null ? null : instance.Elements().FirstOrDefault(e => e.Name == propriete.Name && Depot.Egal(Depot.Nom(e), Depot.Nom(propriete)));
					PropertyData pdata = new PropertyData();

					pdata.Name = Depot.Nom(propriete);
					pdata.Type = Depot.TypeCim(propriete);
					pdata.IsArray = propriete.Name.LocalName == "PROPERTY.ARRAY";
					pdata.IsLocal = local != null;
					pdata.Origin = Depot.Nom(declarations[0].Parent);
					pdata.Value = Depot.Valeur(source ?? propriete, pdata.Type);
					pdata.Qualifiers = Depot.Qualifiers(declarations, instance == null ? local : null, amendes, instance != null);
					pdata.Cle = declarations.Any(d => d.Elements("QUALIFIER").Any(q => Depot.Egal(Depot.Nom(q), "key")));
					proprietes.Add(pdata);
				}
				return new PropertyDataCollection(proprietes);
			}
		}

		public PropertyDataCollection SystemProperties
		{
			get
			{
				PropertyDataCollection proprietes = Properties;
				string chemin = Depot.Nom(classes[0]);

				if (instance != null)
				{
					string cles = string.Join(",", proprietes.Cast<PropertyData>().Where(p => p.Cle).Select(p => p.Name + "="
						+ (p.Value is string ? "\"" + p.Value + "\"" : Convert.ToString(p.Value, CultureInfo.InvariantCulture))));
					chemin += cles.Length == 0 ? "=@" : "." + cles;
				}

				return new PropertyDataCollection(new PropertyData[] {
					Systeme("__GENUS", CimType.SInt32, instance == null ? 1 : 2),
					Systeme("__CLASS", CimType.String, Depot.Nom(classes[0])),
					Systeme("__SUPERCLASS", CimType.String, classes.Count > 1 ? Depot.Nom(classes[1]) : null),
					Systeme("__DYNASTY", CimType.String, Depot.Nom(classes.Last())),
					Systeme("__RELPATH", CimType.String, chemin),
					Systeme("__PROPERTY_COUNT", CimType.SInt32, proprietes.Count),
					Systeme("__DERIVATION", CimType.String, classes.Skip(1).Select(Depot.Nom).ToArray()),
					Systeme("__SERVER", CimType.String, Environment.MachineName),
					Systeme("__NAMESPACE", CimType.String, Depot.CheminEspace(espace)),
					Systeme("__PATH", CimType.String, @"\\" + Environment.MachineName + @"\" + Depot.CheminEspace(espace) + ":" + chemin) });
			}
		}

		private static PropertyData Systeme(string nom, CimType type, object valeur)
		{
			PropertyData pdata = new PropertyData();

			pdata.Name = nom;
			pdata.Type = type;
			pdata.IsArray = valeur is Array;
			pdata.Origin = "___SYSTEM";
			pdata.Value = valeur;
			pdata.Qualifiers = new QualifierDataCollection(new QualifierData[0]);
			return pdata;
		}
	}

	public class ManagementObject : ManagementBaseObject
	{
		/// <summary>
		/// This constructor is internal in this stub, so callers can't construct one, whereas
		/// System.Management's ManagementObject has public constructors.
		/// </summary>
		internal ManagementObject(XElement espace, List<XElement> classes, XElement instance, bool amendes) : base(espace, classes, instance, amendes)
		{
		}
	}

	public class ManagementClass : ManagementObject
	{
		/// <summary>
		/// The stub resolves namespace and class at once, throwing ArgumentException, and skips any
		/// server name in path; System.Management binds lazily on first use, throws
		/// ManagementException and connects to the named server.
		/// </summary>
		public ManagementClass(string path, string className, ObjectGetOptions options) : this(Depot.Espace(path), className, options != null && options.UseAmendedQualifiers)
		{
		}

		internal ManagementClass(XElement espace, string className, bool amendes) : base(espace, Depot.Derivation(espace, className), null, amendes)
		{
		}

		public MethodDataCollection Methods
		{
			get
			{
				return new MethodDataCollection(Depot.Membres(classes, "METHOD").Select(declarations => new MethodData(this, declarations)));
			}
		}

		// The instances of the class and of its subclasses.
		public ManagementObjectCollection GetInstances()
		{
			List<ManagementBaseObject> instances = new List<ManagementBaseObject>();

			foreach (XElement element in espace.Elements("INSTANCE"))
			{
				List<XElement> derivation = Depot.Derivation(espace, (string)element.Attribute("CLASSNAME"));
				if (derivation.Contains(classes[0]))
				{
					instances.Add(new ManagementObject(espace, derivation, element, false));
				}
			}
			return new ManagementObjectCollection(instances);
		}

		// Writes a class that wraps a ManagementObject of this class, with a typed read-only property for each of its properties.
		public bool GetStronglyTypedClassCode(CodeLanguage lang, string filePath, string classNamespace)
		{
			CodeDomProvider fournisseur;

			switch (lang)
			{
				case CodeLanguage.CSharp:
					fournisseur = new CSharpCodeProvider();
					break;
				case CodeLanguage.VB:
					fournisseur = new VBCodeProvider();
					break;
				default:
					return false;
			}

			// The wrapper here holds only a field, a constructor and read-only properties, whereas
			// System.Management generates a far fuller class, among other things with static
			// GetInstances methods and the WMI methods as members.
			CodeTypeDeclaration classe = new CodeTypeDeclaration(Depot.Nom(classes[0]));
			CodeFieldReferenceExpression objet = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "objet");
			CodeConstructor constructeur = new CodeConstructor();

			classe.Members.Add(new CodeMemberField(typeof(ManagementObject), "objet"));
			constructeur.Attributes = MemberAttributes.Public;
			constructeur.Parameters.Add(new CodeParameterDeclarationExpression(typeof(ManagementObject), "objetWmi"));
			constructeur.Statements.Add(new CodeAssignStatement(objet, new CodeArgumentReferenceExpression("objetWmi")));
			classe.Members.Add(constructeur);

			foreach (PropertyData pdata in Properties)
			{
				CodeMemberProperty propriete = new CodeMemberProperty();
				propriete.Name = pdata.Name;
				propriete.Attributes = MemberAttributes.Public | MemberAttributes.Final;
				propriete.Type = new CodeTypeReference(Depot.TypeDotNet(pdata.Type, pdata.IsArray));
				propriete.GetStatements.Add(new CodeMethodReturnStatement(new CodeCastExpression(propriete.Type, new CodeIndexerExpression(objet, new CodePrimitiveExpression(pdata.Name)))));
				classe.Members.Add(propriete);
			}

			CodeNamespace espaceCode = new CodeNamespace(classNamespace);
			espaceCode.Types.Add(classe);
			using (StreamWriter ecrivain = new StreamWriter(filePath))
			{
				fournisseur.GenerateCodeFromNamespace(espaceCode, ecrivain, new CodeGeneratorOptions());
			}
			return true;
		}
	}

	public class ManagementObjectSearcher
	{
		private string scope;
		private string queryString;

		public ManagementObjectSearcher(string scope, string queryString)
		{
			this.scope = scope;
			this.queryString = queryString;
		}

		// SELECT * FROM meta_class: the classes of the namespace; SELECT * FROM a class: its instances.
		public ManagementObjectCollection Get()
		{
			// Only SELECT * FROM one name is understood, and any other WQL, such as a WHERE
			// clause, throws ArgumentException here, while System.Management passes the query to
			// WMI.
			Match requete = Regex.Match(queryString, @"^\s*SELECT\s+\*\s+FROM\s+(\w+)\s*$", RegexOptions.IgnoreCase);
			if (!requete.Success)
			{
				throw new ArgumentException("Invalid query " + queryString);
			}

			XElement espace = Depot.Espace(scope);
			string classe = requete.Groups[1].Value;

			if (!Depot.Egal(classe, "meta_class"))
			{
				return new ManagementClass(espace, classe, false).GetInstances();
			}
			return new ManagementObjectCollection(espace.Elements("CLASS").Select(c => new ManagementClass(espace, Depot.Nom(c), false)));
		}
	}
}
