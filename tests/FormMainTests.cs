/*
 * Drives the explorer's windows in-process under xUnit, reading data from depot.xml. The static
 * constructor sets WMI_REPOSITORY, Demarrer shows FormMain and waits for its namespace tree, and
 * Activer builds on that to select root\Test and activate one class. Tests then find controls by
 * name through Controle, Item, Ligne and Colonne and compare the text shown, so renaming a control
 * or reordering a column breaks them. Each test disposes its form with a using block. The
 * generator test also compiles the file it writes and inspects the resulting type.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.CSharp;
using Xunit;

namespace WMI_Explorer.Tests
{
	// Each job of the program, driven through FormMain as a user drives it, on the repository depot.xml.
	public class FormMainTests
	{
		/// <summary>
		/// A static constructor runs before any test or helper of this class, so every form built
		/// here is created after the variable points at depot.xml in the test output folder.
		/// </summary>
		static FormMainTests()
		{
			Environment.SetEnvironmentVariable("WMI_REPOSITORY", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "depot.xml"));
		}

		private static FormMain Demarrer()
		{
			FormMain form = new FormMain();
			form.Show();
			// Pumps the message queue until the tree has a node, for at most 100 passes. If the
			// tree stays empty, the form is returned anyway and later Nodes[0] lookups throw.
			for (int i = 0; i < 100 && Controle<TreeView>(form, "treeView_NameSpaces").Nodes.Count == 0; i++)
			{
				Application.DoEvents();
			}
			return form;
		}

		// Selects the namespace root\Test, then activates the class in its list.
		private static FormMain Activer(string nomClasse)
		{
			FormMain form = Demarrer();
			TreeView arbre = Controle<TreeView>(form, "treeView_NameSpaces");
			ListView classes = Controle<ListView>(form, "listView_Classes");

			arbre.SelectedNode = arbre.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Test");
			Item(classes, nomClasse).Selected = true;
			// OnItemActivate is protected, so reflection raises the activation a double-click or
			// Enter would raise. The item is selected first, as a user's click would do.
			classes.GetType().GetMethod("OnItemActivate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(classes, new object[] { EventArgs.Empty });
			return form;
		}

		private static T Controle<T>(Control parent, string nom) where T : Control
		{
			// The true argument searches nested containers. The call throws
			// IndexOutOfRangeException if no control has that name, and InvalidCastException if
			// the control is not a T.
			return (T)parent.Controls.Find(nom, true)[0];
		}

		private static ListViewItem Item(ListView liste, string nom)
		{
			// Throws InvalidOperationException when no row has that text.
			return liste.Items.Cast<ListViewItem>().First(i => i.Text == nom);
		}

		private static string[] Ligne(ListView liste, string nom)
		{
			// Subitem 0 is the item's own text, so the array starts with the row name.
			return Item(liste, nom).SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
		}

		private static string[] Colonne(ListView liste, int colonne)
		{
			// Throws if any row has fewer subitems than the requested column.
			return liste.Items.Cast<ListViewItem>().Select(i => i.SubItems[colonne].Text).ToArray();
		}

		[Fact]
		public void Demarrage_LitLArbreDesNamespaces()
		{
			using (FormMain form = Demarrer())
			{
				TreeView arbre = Controle<TreeView>(form, "treeView_NameSpaces");
				TreeNode racine = arbre.Nodes[0];

				Assert.Equal(@"\\.\root", racine.Text);
				// Ordinal sorting makes the check independent of the order the tree was filled in.
				Assert.Equal(new[] { "Autre", "Test" }, racine.Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t, StringComparer.Ordinal));
				Assert.Equal("Enfant", racine.Nodes.Cast<TreeNode>().First(n => n.Text == "Test").Nodes[0].Text);
				Assert.Equal(2, arbre.ImageList.Images.Count);
			}
		}

		[Fact]
		public void SelectionNamespace_ListeSesClasses()
		{
			using (FormMain form = Activer("Test_Base"))
			{
				ListView classes = Controle<ListView>(form, "listView_Classes");

				// Ordinal order puts 'T' (0x54) before '_' (0x5F), so __NAMESPACE sorts last, and
				// Test_Base precedes Test_Derivee because 'B' precedes 'D'.
				Assert.Equal(new[] { "Test_Base", "Test_Derivee", "__NAMESPACE" }, Colonne(classes, 0).OrderBy(t => t, StringComparer.Ordinal));
				Assert.Equal(@"3 classes in \\.\root\Test", Controle<StatusBar>(form, "statusBar").Text);
				Assert.Equal(@"WMI Explorer - \\.\root\Test\Test_Base", form.Text);
			}
		}

		[Fact]
		public void FormatClasses_ChangeLaVue()
		{
			using (FormMain form = Demarrer())
			{
				// The first top-level menu's first submenu. Its item 0 selects List and item 1
				// selects Details, as the assertions below show.
				MenuItem classes = form.Menu.MenuItems[0].MenuItems[0];
				ListView liste = Controle<ListView>(form, "listView_Classes");

				classes.MenuItems[1].PerformClick();
				Assert.Equal(View.Details, liste.View);
				// Choosing Details also clears the check on List.
				Assert.False(classes.MenuItems[0].Checked);
				classes.MenuItems[0].PerformClick();
				Assert.Equal(View.List, liste.View);
			}
		}

		[Fact]
		public void ActivationClasse_RemplitLesQualifiers()
		{
			using (FormMain form = Activer("Test_Derivee"))
			{
				ListView qualifiers = Controle<ListView>(form, "listView_Qualifiers");

				// Name, Value, IsAmended, IsLocal
				Assert.Equal(new[] { "Description", "Base", "True", "False" }, Ligne(qualifiers, "Description").Take(4));
				// Take(4) keeps only the four columns named above, ignoring any later columns.
				Assert.Equal(new[] { "Locale", "1036", "False", "True" }, Ligne(qualifiers, "Locale").Take(4));
				// The class's own Abstract qualifier must not be listed for the derived class.
				Assert.DoesNotContain("Abstract", Colonne(qualifiers, 0));
			}
		}

		[Fact]
		public void OngletsProprietes_MontrentTypesOrigineEtValeurs()
		{
			using (FormMain form = Activer("Test_Derivee"))
			{
				TabControl onglets = Controle<TabControl>(form, "tabControl");

				// Name, CIM Type, Table ?, Local ?, .NET Type, Origin, Nb Qualifiers, Value
				onglets.SelectedIndex = 1;
				ListView systeme = Controle<ListView>(form, "listView_ProprietesSysteme");
				// Index 7 is the Value column. Array values show a prompt there instead of their
				// elements.
				Assert.Equal(new[] { "__DERIVATION", "String", "Yes", "No", "System.String[]", "___SYSTEM", "0", "(Click to view details)" }, Ligne(systeme, "__DERIVATION"));
				Assert.Equal("4", Ligne(systeme, "__PROPERTY_COUNT")[7]);

				onglets.SelectedIndex = 2;
				ListView proprietes = Controle<ListView>(form, "listView_Proprietes");
				Assert.Equal(new[] { "Id", "UInt32", "No", "No", "N/A", "Test_Base", "1", "N/A" }, Ligne(proprietes, "Id"));
				// Skip(2).Take(2) selects the Table ? and Local ? columns of the Tags row.
				Assert.Equal(new[] { "Yes", "Yes" }, Ligne(proprietes, "Tags").Skip(2).Take(2));
			}
		}

		[Fact]
		public void Methode_MontreSesParametres()
		{
			using (FormMain form = Activer("Test_Derivee"))
			{
				Controle<TabControl>(form, "tabControl").SelectedIndex = 3;
				Controle<ListBox>(form, "listBox_Methodes").SelectedItem = "Executer";

				Assert.Equal("Test_Derivee", Controle<TextBox>(form, "textBox_Methodes_Origin").Text);
				Assert.Equal(new[] { "Commande" }, Colonne(Controle<ListView>(form, "listView_Methodes_InParameters"), 0));
				// The method's return value appears as an output parameter named ReturnValue,
				// ahead of Sortie.
				Assert.Equal(new[] { "ReturnValue", "Sortie" }, Colonne(Controle<ListView>(form, "listView_Methodes_OutParameters"), 0));
				Assert.Equal(new[] { "UInt32", "String" }, Colonne(Controle<ListView>(form, "listView_Methodes_OutParameters"), 1));
			}
		}

		[Fact]
		public void Instances_ListentCheminsEtValeursTypees()
		{
			using (FormMain form = Activer("Test_Base"))
			{
				Controle<TabControl>(form, "tabControl").SelectedIndex = 4;
				ListBox instances = Controle<ListBox>(form, "listBox_Instances");
				// Instances of the derived class are listed under Test_Base as relative paths with
				// their key.
				Assert.Equal(new[] { "Test_Derivee.Id=1", "Test_Derivee.Id=2" }, instances.Items.Cast<string>());

				instances.SelectedIndex = 0;
				ListView valeurs = Controle<ListView>(form, "listView_Instances");
				Assert.Equal(new[] { "Id", "1" }, Ligne(valeurs, "Id"));
				// The row's Tag keeps the PropertyData, whose value stays a uint rather than
				// display text.
				Assert.IsType<uint>(((PropertyData)Item(valeurs, "Id").Tag).Value);
				Assert.Equal("(Click to view details)", Ligne(valeurs, "Tags")[1]);
			}
		}

		[Fact]
		public void DetailsPropriete_MontreChaqueElementOuNA()
		{
			using (FormMain form = Activer("Test_Derivee"))
			{
				Controle<TabControl>(form, "tabControl").SelectedIndex = 4;
				Controle<ListBox>(form, "listBox_Instances").SelectedIndex = 0;
				ListView valeurs = Controle<ListView>(form, "listView_Instances");

				// The details form is built directly from the Tag, with no click needed to open
				// it.
				using (FormProprietesDetails details = new FormProprietesDetails((PropertyData)Item(valeurs, "Tags").Tag))
				{
					// An array value is shown as one line per element.
					Assert.Equal(new[] { "a", "b" }, Controle<TextBox>(details, "textBox_Valeur").Lines);
				}
				using (FormProprietesDetails details = new FormProprietesDetails((PropertyData)Item(valeurs, "Nom").Tag))
				{
					Assert.Equal("N/A", Controle<TextBox>(details, "textBox_Valeur").Text);
				}
			}
		}

		[Fact]
		public void Generateur_EcritUneClasseTypeeQuiCompile()
		{
			string fichier = Path.Combine(Path.GetTempPath(), "Test_Derivee.cs");
			// File.Delete does not throw when the file is absent, so this only clears output left
			// by an earlier run.
			File.Delete(fichier);

			using (FormGenerator form = new FormGenerator(new ManagementClass(@"\\.\root\Test", "Test_Derivee", null)))
			{
				form.Show();
				// The first click is made with no path, so the form must ask for a file.
				Controle<Button>(form, "button_Generer").PerformClick();
				Assert.Equal("Choose the file to write.", Controle<Label>(form, "label_Resultat").Text);

				Controle<TextBox>(form, "textBox_Fichier").Text = fichier;
				Controle<Button>(form, "button_Generer").PerformClick();
				Assert.Equal("Class written to " + fichier, Controle<Label>(form, "label_Resultat").Text);
			}

			// The written class is compiled against System.dll and the assembly that holds
			// ManagementClass, so it must use only those references.
			CompilerResults resultats = new CSharpCodeProvider().CompileAssemblyFromFile(new CompilerParameters(new[] { "System.dll", typeof(ManagementClass).Assembly.Location }), fichier);
			Assert.False(resultats.Errors.HasErrors);
			// The namespace of the generated type comes from the WMI path, with root\Test becoming
			// root.Test.
			Type classe = resultats.CompiledAssembly.GetType("root.Test.Test_Derivee");
			Assert.Equal(new[] { "Actif", "Id", "Nom", "Tags" }, classe.GetProperties().Select(p => p.Name).OrderBy(n => n));
			Assert.Equal(typeof(string[]), classe.GetProperty("Tags").PropertyType);
			Assert.Equal(typeof(uint), classe.GetProperty("Id").PropertyType);
		}

		[Fact]
		public void APropos_MontreLaVersionDeLAssembly()
		{
			using (FormMain form = Demarrer())
			{
				string version = null;
				Timer minuteur = new Timer();

				// The tick runs on the UI thread while the About window is shown. It reads the
				// version label and closes that window.
				minuteur.Tick += delegate
				{
					FormAbout about = Application.OpenForms.OfType<FormAbout>().FirstOrDefault();
					if (about != null)
					{
						minuteur.Stop();
						version = Controle<Label>(about, "label_Version").Text;
						about.Close();
					}
				};
				minuteur.Start();
				form.Menu.MenuItems[1].PerformClick();
				// This assertion relies on PerformClick not returning until the tick has run, as
				// with a modal dialog whose message loop also drives the timer.
				Assert.Equal("Version 1.0.0.0", version);
			}
		}

		[Fact]
		public void Redimensionnement_GardeInParametersALaMoitie()
		{
			using (FormMain form = Activer("Test_Derivee"))
			{
				Controle<TabControl>(form, "tabControl").SelectedIndex = 3;
				form.Width = 1200;
				// DoEvents lets the resize and layout messages run before the widths are read.
				Application.DoEvents();

				int largeur = Controle<TabPage>(form, "tabPage_Methodes_Parameters").Width;
				Assert.True(largeur > 633);
				// Width is split with integer division. For example, a page 700 wide gives an In
				// group 350 wide.
				Assert.Equal(largeur / 2, Controle<GroupBox>(form, "groupBox_Parameters_In").Width);
			}
		}
	}
}
