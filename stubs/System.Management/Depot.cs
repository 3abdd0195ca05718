// Stand-in for the WMI host, which cannot run on this machine: the members of System.Management that
// WMI Explorer calls, and no others, serving a repository read from an XML file whose element names
// are those of CIM-XML (NAMESPACE, CLASS, QUALIFIER, PROPERTY, METHOD, PARAMETER, INSTANCE, VALUE).
// The file is the one that the environment variable WMI_REPOSITORY names, else repository.xml beside
// this assembly. Depot reads it; the other files of this folder are the objects that it serves.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace System.Management
{
	internal static class Depot
	{
		private static XElement racine;

		private static readonly Type[] typesDotNet = { typeof(object), typeof(sbyte), typeof(byte), typeof(short), typeof(ushort),
			typeof(int), typeof(uint), typeof(long), typeof(ulong), typeof(float), typeof(double), typeof(bool),
			typeof(string), typeof(string), typeof(string), typeof(char), typeof(object) };

		private static XElement Racine
		{
			get
			{
				if (racine == null)
				{
					string chemin = Environment.GetEnvironmentVariable("WMI_REPOSITORY");
					if (string.IsNullOrEmpty(chemin))
					{
						chemin = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "repository.xml");
					}
					racine = XElement.Load(chemin);

					// Every namespace holds the system class __NAMESPACE, whose instances are its child namespaces.
					foreach (XElement espace in racine.Descendants("NAMESPACE").ToList())
					{
						espace.Add(XElement.Parse("<CLASS NAME='__NAMESPACE'><PROPERTY NAME='Name' TYPE='string'><QUALIFIER NAME='key' TYPE='boolean'><VALUE>true</VALUE></QUALIFIER></PROPERTY></CLASS>"));
						foreach (XElement enfant in espace.Elements("NAMESPACE").ToList())
						{
							espace.Add(new XElement("INSTANCE", new XAttribute("CLASSNAME", "__NAMESPACE"),
								new XElement("PROPERTY", new XAttribute("NAME", "Name"), new XElement("VALUE", Nom(enfant)))));
						}
					}
				}
				return racine;
			}
		}

		internal static string Nom(XElement element)
		{
			return (string)element.Attribute("NAME");
		}

		internal static bool Egal(string a, string b)
		{
			return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
		}

		// \\server\root\a\b (the server is this machine) or root\a\b.
		internal static XElement Espace(string chemin)
		{
			IEnumerable<string> noms = chemin.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);
			XElement espace = Racine;

			foreach (string nom in chemin.StartsWith(@"\\") ? noms.Skip(1) : noms)
			{
				espace = espace.Elements("NAMESPACE").FirstOrDefault(e => Egal(Nom(e), nom));
				if (espace == null)
				{
					throw new ArgumentException("Invalid namespace " + chemin);
				}
			}
			return espace;
		}

		internal static string CheminEspace(XElement espace)
		{
			return string.Join(@"\", espace.AncestorsAndSelf("NAMESPACE").Reverse().Select(Nom));
		}

		// The class and its superclasses, the class first.
		internal static List<XElement> Derivation(XElement espace, string nomClasse)
		{
			List<XElement> derivation = new List<XElement>();

			while (nomClasse != null)
			{
				XElement classe = espace.Elements("CLASS").FirstOrDefault(c => Egal(Nom(c), nomClasse));
				if (classe == null)
				{
					throw new ArgumentException("Invalid class " + nomClasse + " in " + CheminEspace(espace));
				}
				derivation.Add(classe);
				nomClasse = (string)classe.Attribute("SUPERCLASS");
			}
			return derivation;
		}

		// Each member declared along a derivation, in the order of its first declaration: its declarations, the base first.
		internal static IEnumerable<List<XElement>> Membres(List<XElement> derivation, params string[] balises)
		{
			return Enumerable.Reverse(derivation)
				.SelectMany(c => c.Elements().Where(e => balises.Contains(e.Name.LocalName)))
				.GroupBy(Nom, StringComparer.OrdinalIgnoreCase)
				.Select(g => g.ToList());
		}

		// The qualifiers of local and those of the other declarations (the base first) that propagate to
		// subclasses, or to instances; amended ones only when asked for. The nearest declaration wins.
		internal static QualifierDataCollection Qualifiers(IEnumerable<XElement> declarations, XElement local, bool amendes, bool instance)
		{
			Dictionary<string, QualifierData> qualifiers = new Dictionary<string, QualifierData>(StringComparer.OrdinalIgnoreCase);

			foreach (XElement declaration in declarations)
			{
				foreach (XElement qualifier in declaration.Elements("QUALIFIER"))
				{
					QualifierData qdata = new QualifierData(qualifier, declaration == local);
					if ((amendes || !qdata.IsAmended) && (qdata.IsLocal || (instance ? qdata.PropagatesToInstance : qdata.PropagatesToSubclass)))
					{
						qualifiers[qdata.Name] = qdata;
					}
				}
			}
			return new QualifierDataCollection(qualifiers.Values);
		}

		internal static bool Drapeau(XElement element, string nom, bool defaut)
		{
			XAttribute attribut = element.Attribute(nom);
			return attribut == null ? defaut : (bool)attribut;
		}

		internal static CimType TypeCim(XElement element)
		{
			return (CimType)Enum.Parse(typeof(CimType), (string)element.Attribute("TYPE") ?? "None", true);
		}

		internal static Type TypeDotNet(CimType type, bool tableau)
		{
			return tableau ? typesDotNet[(int)type].MakeArrayType() : typesDotNet[(int)type];
		}

		// The VALUE or VALUE.ARRAY of an element, of the .NET type of its CIM type; null when it has none.
		internal static object Valeur(XElement element, CimType type)
		{
			Type typeDotNet = typesDotNet[(int)type];
			XElement tableau = element.Element("VALUE.ARRAY");

			if (tableau != null)
			{
				List<XElement> valeurs = tableau.Elements("VALUE").ToList();
				Array resultat = Array.CreateInstance(typeDotNet, valeurs.Count);
				for (int i = 0; i < valeurs.Count; i++)
				{
					resultat.SetValue(Convert.ChangeType(valeurs[i].Value, typeDotNet, CultureInfo.InvariantCulture), i);
				}
				return resultat;
			}
			XElement valeur = element.Element("VALUE");
			return valeur == null ? null : Convert.ChangeType(valeur.Value, typeDotNet, CultureInfo.InvariantCulture);
		}
	}
}
