using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Management;
using System.Collections;

namespace WMI_Explorer
{
	public class FormMain : Form
	{
		private Panel panel_Explorer;
		private TreeView treeView_NameSpaces;
		private Splitter splitter_Explorer;
		private ListView listView_Classes;
		private MainMenu mainMenu;
		private MenuItem menuItem_Affichage;
		private MenuItem menuItem_Affichage_Classes;
		private MenuItem menuItem_Affichage_Classes_Liste;
		private ColumnHeader columnHeader_Classes___Class;
		private ImageList imageList_Explorer;
		private MenuItem menuItem_Affichage_Classes_UneColonne;
		private Splitter splitter_Horizontal;
		private MenuItem menuItem_AProposDe;
		private StatusBar statusBar;
		private TabControl tabControl;
		private TabPage tabPage_ProprietesSysteme;
		private ListView listView_ProprietesSysteme;
		private ColumnHeader columnHeader_ProprietesSysteme_Nom;
		private ColumnHeader columnHeader_ProprietesSysteme_Valeur;
		private ColumnHeader columnHeader_ProprietesSysteme_TypeCIM;
		private ColumnHeader columnHeader_ProprietesSysteme_TypeDotNet;
		private ColumnHeader columnHeader_ProprietesSysteme_Tableau;
		private TabPage tabPage_Proprietes;
		private ListView listView_Proprietes;
		private ColumnHeader columnHeader_Proprietes_Nom;
		private ColumnHeader columnHeader_Proprietes_TypeCIM;
		private ColumnHeader columnHeader_Proprietes_Tableau;
		private ColumnHeader columnHeader_Proprietes_TypeDotNet;
		private ColumnHeader columnHeader_Proprietes_Valeur;
		private ColumnHeader columnHeader_ProprietesSysteme_Origin;
		private ColumnHeader columnHeader_Proprietes_Origin;
		private ColumnHeader columnHeader_ProprietesSysteme_Local;
		private ColumnHeader columnHeader_Proprietes_Local;
		private ColumnHeader columnHeader_Proprietes_NbQualifiers;
		private ColumnHeader columnHeader_ProprietesSysteme_NbQualifiers;
		private TabPage tabPage_Instances;
		private TabPage tabPage_Methodes;
		private ListBox listBox_Methodes;
		private Splitter splitter_Methodes;
		private Panel panel_Methodes;
		private TextBox textBox_Methodes_Name;
		private Label label_Methodes_Name;
		private Label label_Methodes_Origin;
		private TextBox textBox_Methodes_Origin;
		private TabPage tabPage_Methodes_Qualifiers;
		private ColumnHeader columnHeader_Name;
		private ColumnHeader columnHeader_Value;
		private ColumnHeader columnHeader_IsAmended;
		private ColumnHeader columnHeader_IsLocal;
		private ColumnHeader columnHeader_IsOverridable;
		private ColumnHeader columnHeader_PropagatesToInstance;
		private ColumnHeader columnHeader_PropagatesToSubclass;
		private TabControl tabControl_Methodes;
		private TabPage tabPage_Methodes_Parameters;
		private GroupBox groupBox_Parameters_In;
		private GroupBox groupBox_Parameters_Out;
		private Splitter splitter_Parameters;
		private ListView listView_Methodes_InParameters;
		private ListView listView_Methodes_OutParameters;
		private ColumnHeader columnHeader_Methodes_InParameters_Name;
		private ColumnHeader columnHeader_Methodes_InParameters_Type;
		private ColumnHeader columnHeader_Methodes_OutParameters_Name;
		private ColumnHeader columnHeader_Methodes_OutParameters_Type;
		private ListView listView_Methodes_Qualifiers;
		private ListBox listBox_Instances;
		private Splitter splitter_Instances;
		private ColumnHeader columnHeader_Instances_Name;
		private ColumnHeader columnHeader_Instances_Value;
		private ListView listView_Instances;
		private ContextMenu contextMenu_Classes;
		private MenuItem menuItem_Classes_Generer;
		private TabPage tabPage_Qualifiers;
		private ListView listView_Qualifiers;
		private ColumnHeader columnHeader_Qualifiers_Name;
		private ColumnHeader columnHeader_Qualifiers_Value;
		private ColumnHeader columnHeader_Qualifiers_IsAmended;
		private ColumnHeader columnHeader_Qualifiers_IsLocal;
		private ColumnHeader columnHeader_Qualifiers_IsOverridable;
		private ColumnHeader columnHeader_Qualifiers_PropagatesToInstance;
		private ColumnHeader columnHeader_Qualifiers_PropagatesToSubclass;
		private System.ComponentModel.IContainer components;
		private ManagementClass classe_selectionnee;
		private ObjectGetOptions objectGetOptions;

		
		public FormMain()
		{
			InitializeComponent();

			objectGetOptions = new ObjectGetOptions();
			objectGetOptions.UseAmendedQualifiers = true;
		}


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.panel_Explorer = new Panel();
			this.listView_Classes = new ListView();
			this.columnHeader_Classes___Class = new ColumnHeader();
			this.contextMenu_Classes = new ContextMenu();
			this.menuItem_Classes_Generer = new MenuItem();
			this.imageList_Explorer = new System.Windows.Forms.ImageList(this.components);
			this.splitter_Explorer = new Splitter();
			this.treeView_NameSpaces = new TreeView();
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.menuItem_Affichage = new System.Windows.Forms.MenuItem();
			this.menuItem_Affichage_Classes = new System.Windows.Forms.MenuItem();
			this.menuItem_Affichage_Classes_Liste = new System.Windows.Forms.MenuItem();
			this.menuItem_Affichage_Classes_UneColonne = new System.Windows.Forms.MenuItem();
			this.menuItem_AProposDe = new System.Windows.Forms.MenuItem();
			this.splitter_Horizontal = new Splitter();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPage_Qualifiers = new System.Windows.Forms.TabPage();
			this.listView_Qualifiers = new System.Windows.Forms.ListView();
			this.columnHeader_Qualifiers_Name = new ColumnHeader();
			this.columnHeader_Qualifiers_Value = new ColumnHeader();
			this.columnHeader_Qualifiers_IsAmended = new ColumnHeader();
			this.columnHeader_Qualifiers_IsLocal = new ColumnHeader();
			this.columnHeader_Qualifiers_IsOverridable = new ColumnHeader();
			this.columnHeader_Qualifiers_PropagatesToInstance = new ColumnHeader();
			this.columnHeader_Qualifiers_PropagatesToSubclass = new ColumnHeader();
			this.tabPage_ProprietesSysteme = new TabPage();
			this.listView_ProprietesSysteme = new ListView();
			this.columnHeader_ProprietesSysteme_Nom = new ColumnHeader();
			this.columnHeader_ProprietesSysteme_TypeCIM = new ColumnHeader();
			this.columnHeader_ProprietesSysteme_Tableau = new ColumnHeader();
			this.columnHeader_ProprietesSysteme_Local = new ColumnHeader();
			this.columnHeader_ProprietesSysteme_TypeDotNet = new ColumnHeader();
			this.columnHeader_ProprietesSysteme_Origin = new ColumnHeader();
			this.columnHeader_ProprietesSysteme_NbQualifiers = new ColumnHeader();
			this.columnHeader_ProprietesSysteme_Valeur = new ColumnHeader();
			this.tabPage_Proprietes = new TabPage();
			this.listView_Proprietes = new System.Windows.Forms.ListView();
			this.columnHeader_Proprietes_Nom = new ColumnHeader();
			this.columnHeader_Proprietes_TypeCIM = new ColumnHeader();
			this.columnHeader_Proprietes_Tableau = new ColumnHeader();
			this.columnHeader_Proprietes_Local = new ColumnHeader();
			this.columnHeader_Proprietes_TypeDotNet = new ColumnHeader();
			this.columnHeader_Proprietes_Origin = new ColumnHeader();
			this.columnHeader_Proprietes_NbQualifiers = new ColumnHeader();
			this.columnHeader_Proprietes_Valeur = new ColumnHeader();
			this.tabPage_Methodes = new System.Windows.Forms.TabPage();
			this.panel_Methodes = new Panel();
			this.tabControl_Methodes = new TabControl();
			this.tabPage_Methodes_Parameters = new TabPage();
			this.splitter_Parameters = new Splitter();
			this.groupBox_Parameters_Out = new GroupBox();
			this.listView_Methodes_OutParameters = new ListView();
			this.columnHeader_Methodes_OutParameters_Name = new ColumnHeader();
			this.columnHeader_Methodes_OutParameters_Type = new ColumnHeader();
			this.groupBox_Parameters_In = new GroupBox();
			this.listView_Methodes_InParameters = new ListView();
			this.columnHeader_Methodes_InParameters_Name = new ColumnHeader();
			this.columnHeader_Methodes_InParameters_Type = new ColumnHeader();
			this.tabPage_Methodes_Qualifiers = new TabPage();
			this.listView_Methodes_Qualifiers = new ListView();
			this.columnHeader_Name = new ColumnHeader();
			this.columnHeader_Value = new ColumnHeader();
			this.columnHeader_IsAmended = new ColumnHeader();
			this.columnHeader_IsLocal = new ColumnHeader();
			this.columnHeader_IsOverridable = new ColumnHeader();
			this.columnHeader_PropagatesToInstance = new ColumnHeader();
			this.columnHeader_PropagatesToSubclass = new ColumnHeader();
			this.label_Methodes_Origin = new Label();
			this.textBox_Methodes_Origin = new TextBox();
			this.label_Methodes_Name = new Label();
			this.textBox_Methodes_Name = new TextBox();
			this.splitter_Methodes = new Splitter();
			this.listBox_Methodes = new ListBox();
			this.tabPage_Instances = new TabPage();
			this.listView_Instances = new System.Windows.Forms.ListView();
			this.columnHeader_Instances_Name = new ColumnHeader();
			this.columnHeader_Instances_Value = new ColumnHeader();
			this.splitter_Instances = new Splitter();
			this.listBox_Instances = new ListBox();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.panel_Explorer.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabPage_Qualifiers.SuspendLayout();
			this.tabPage_ProprietesSysteme.SuspendLayout();
			this.tabPage_Proprietes.SuspendLayout();
			this.tabPage_Methodes.SuspendLayout();
			this.panel_Methodes.SuspendLayout();
			this.tabControl_Methodes.SuspendLayout();
			this.tabPage_Methodes_Parameters.SuspendLayout();
			this.groupBox_Parameters_Out.SuspendLayout();
			this.groupBox_Parameters_In.SuspendLayout();
			this.tabPage_Methodes_Qualifiers.SuspendLayout();
			this.tabPage_Instances.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel_Explorer
			// 
			this.panel_Explorer.Controls.Add(this.listView_Classes);
			this.panel_Explorer.Controls.Add(this.splitter_Explorer);
			this.panel_Explorer.Controls.Add(this.treeView_NameSpaces);
			this.panel_Explorer.Dock = DockStyle.Top;
			this.panel_Explorer.Location = new System.Drawing.Point(0, 0);
			this.panel_Explorer.Name = "panel_Explorer";
			this.panel_Explorer.Size = new System.Drawing.Size(921, 307);
			this.panel_Explorer.TabIndex = 0;
			// 
			// listView_Classes
			// 
			this.listView_Classes.Activation = ItemActivation.OneClick;
			this.listView_Classes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								this.columnHeader_Classes___Class});
			this.listView_Classes.ContextMenu = this.contextMenu_Classes;
			this.listView_Classes.Dock = DockStyle.Fill;
			this.listView_Classes.FullRowSelect = true;
			this.listView_Classes.HeaderStyle = ColumnHeaderStyle.None;
			this.listView_Classes.HideSelection = false;
			this.listView_Classes.Location = new System.Drawing.Point(236, 0);
			this.listView_Classes.MultiSelect = false;
			this.listView_Classes.Name = "listView_Classes";
			this.listView_Classes.Size = new System.Drawing.Size(685, 307);
			this.listView_Classes.SmallImageList = this.imageList_Explorer;
			this.listView_Classes.Sorting = SortOrder.Ascending;
			this.listView_Classes.TabIndex = 2;
			this.listView_Classes.UseCompatibleStateImageBehavior = false;
			this.listView_Classes.View = View.List;
			this.listView_Classes.ItemActivate += new System.EventHandler(this.listView_Classes_ItemActivate);
			//
			// columnHeader_Classes___Class
			//
			this.columnHeader_Classes___Class.Text = "__Class";
			this.columnHeader_Classes___Class.Width = -1;			
			// 
			// contextMenu_Classes
			// 
			this.contextMenu_Classes.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								 this.menuItem_Classes_Generer});
			this.contextMenu_Classes.Popup += new System.EventHandler(this.contextMenu_Classes_Popup);
			// 
			// menuItem_Classes_Generer
			// 
			this.menuItem_Classes_Generer.Index = 0;
			this.menuItem_Classes_Generer.Text = "Generate a strongly typed class";
			this.menuItem_Classes_Generer.Click += new System.EventHandler(this.menuItem_Classes_Generer_Click);

			// 
			// imageList_Explorer
			// 
			this.imageList_Explorer.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_Explorer.ImageStream")));
			this.imageList_Explorer.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList_Explorer.Images.SetKeyName(0, "");
			this.imageList_Explorer.Images.SetKeyName(1, "");

			// 
			// splitter_Explorer
			// 
			this.splitter_Explorer.Location = new System.Drawing.Point(233, 0);
			this.splitter_Explorer.Name = "splitter_Explorer";
			this.splitter_Explorer.Size = new System.Drawing.Size(3, 307);
			this.splitter_Explorer.TabIndex = 1;
			this.splitter_Explorer.TabStop = false;
			// 
			// treeView_NameSpaces
			// 
			this.treeView_NameSpaces.Dock = DockStyle.Left;
			this.treeView_NameSpaces.HideSelection = false;
			this.treeView_NameSpaces.ImageIndex = 0;
			this.treeView_NameSpaces.ImageList = this.imageList_Explorer;
			this.treeView_NameSpaces.Location = new System.Drawing.Point(0, 0);
			this.treeView_NameSpaces.Name = "treeView_NameSpaces";
			this.treeView_NameSpaces.SelectedImageIndex = 0;
			this.treeView_NameSpaces.Size = new System.Drawing.Size(233, 307);
			this.treeView_NameSpaces.Sorted = true;
			this.treeView_NameSpaces.TabIndex = 0;
			this.treeView_NameSpaces.AfterSelect += new TreeViewEventHandler(this.treeView_NameSpaces_AfterSelect);
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.menuItem_Affichage,
																					 this.menuItem_AProposDe});
			// 
			// menuItem_Affichage
			// 
			this.menuItem_Affichage.Index = 0;
			this.menuItem_Affichage.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.menuItem_Affichage_Classes});
			this.menuItem_Affichage.Text = "Format";
			// 
			// menuItem_Affichage_Classes
			// 
			this.menuItem_Affichage_Classes.Index = 0;
			this.menuItem_Affichage_Classes.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									   this.menuItem_Affichage_Classes_Liste,
																									   this.menuItem_Affichage_Classes_UneColonne});
			this.menuItem_Affichage_Classes.Text = "Classes";
			// 
			// menuItem_Affichage_Classes_Liste
			// 
			this.menuItem_Affichage_Classes_Liste.Checked = true;
			this.menuItem_Affichage_Classes_Liste.Index = 0;
			this.menuItem_Affichage_Classes_Liste.RadioCheck = true;
			this.menuItem_Affichage_Classes_Liste.Text = "List";
			this.menuItem_Affichage_Classes_Liste.Click += new System.EventHandler(this.menuItem_Affichage_Classes_Item_Click);
			// 
			// menuItem_Affichage_Classes_UneColonne
			// 
			this.menuItem_Affichage_Classes_UneColonne.Index = 1;
			this.menuItem_Affichage_Classes_UneColonne.RadioCheck = true;
			this.menuItem_Affichage_Classes_UneColonne.Text = "One Column";
			this.menuItem_Affichage_Classes_UneColonne.Click += new System.EventHandler(this.menuItem_Affichage_Classes_Item_Click);
			// 
			// menuItem_AProposDe
			// 
			this.menuItem_AProposDe.Index = 1;
			this.menuItem_AProposDe.Text = "About...";
			this.menuItem_AProposDe.Click += new System.EventHandler(this.menuItem_AProposDe_Click);
			// 
			// splitter_Horizontal
			// 
			this.splitter_Horizontal.Cursor = System.Windows.Forms.Cursors.HSplit;
			this.splitter_Horizontal.Dock = DockStyle.Top;
			this.splitter_Horizontal.Location = new System.Drawing.Point(0, 307);
			this.splitter_Horizontal.Name = "splitter_Horizontal";
			this.splitter_Horizontal.Size = new System.Drawing.Size(921, 10);
			this.splitter_Horizontal.TabIndex = 1;
			this.splitter_Horizontal.TabStop = false;
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabPage_Qualifiers);
			this.tabControl.Controls.Add(this.tabPage_ProprietesSysteme);
			this.tabControl.Controls.Add(this.tabPage_Proprietes);
			this.tabControl.Controls.Add(this.tabPage_Methodes);
			this.tabControl.Controls.Add(this.tabPage_Instances);
			this.tabControl.Dock = DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 317);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(921, 309);
			this.tabControl.TabIndex = 2;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// tabPage_Qualifiers
			// 
			this.tabPage_Qualifiers.Controls.Add(this.listView_Qualifiers);
			this.tabPage_Qualifiers.Location = new System.Drawing.Point(4, 22);
			this.tabPage_Qualifiers.Name = "tabPage_Qualifiers";
			this.tabPage_Qualifiers.Size = new System.Drawing.Size(913, 283);
			this.tabPage_Qualifiers.TabIndex = 4;
			this.tabPage_Qualifiers.Text = "Qualifiers";
			// 
			// listView_Qualifiers
			// 
			this.listView_Qualifiers.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right));
			this.listView_Qualifiers.BackColor = System.Drawing.SystemColors.Window;
			this.listView_Qualifiers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								  this.columnHeader_Qualifiers_Name,
																								  this.columnHeader_Qualifiers_Value,
																								  this.columnHeader_Qualifiers_IsAmended,
																								  this.columnHeader_Qualifiers_IsLocal,
																								  this.columnHeader_Qualifiers_IsOverridable,
																								  this.columnHeader_Qualifiers_PropagatesToInstance,
																								  this.columnHeader_Qualifiers_PropagatesToSubclass});
			this.listView_Qualifiers.FullRowSelect = true;
			this.listView_Qualifiers.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listView_Qualifiers.Location = new System.Drawing.Point(8, 8);
			this.listView_Qualifiers.MultiSelect = false;
			this.listView_Qualifiers.Name = "listView_Qualifiers";
			this.listView_Qualifiers.Size = new System.Drawing.Size(897, 265);
			this.listView_Qualifiers.TabIndex = 1;
			this.listView_Qualifiers.UseCompatibleStateImageBehavior = false;
			this.listView_Qualifiers.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader_Qualifiers_Name
			//

			this.columnHeader_Qualifiers_Name.Text = "Name";
			this.columnHeader_Qualifiers_Name.Width = 100;
			// 
			// columnHeader_Qualifiers_Value
			//

			this.columnHeader_Qualifiers_Value.Text = "Value";
			this.columnHeader_Qualifiers_Value.Width = 100;
			// 
			// columnHeader_Qualifiers_IsAmended
			//

			this.columnHeader_Qualifiers_IsAmended.Text = "IsAmended";
			this.columnHeader_Qualifiers_IsAmended.Width = 65;
			// 
			// columnHeader_Qualifiers_IsLocal
			//

			this.columnHeader_Qualifiers_IsLocal.Text = "IsLocal";
			// 
			// columnHeader_Qualifiers_IsOverridable
			//

			this.columnHeader_Qualifiers_IsOverridable.Text = "IsOverridable";
			this.columnHeader_Qualifiers_IsOverridable.Width = 77;
			// 
			// columnHeader_Qualifiers_PropagatesToInstance
			//

			this.columnHeader_Qualifiers_PropagatesToInstance.Text = "PropagatesToInstance";
			this.columnHeader_Qualifiers_PropagatesToInstance.Width = 121;
			// 
			// columnHeader_Qualifiers_PropagatesToSubclass
			//

			this.columnHeader_Qualifiers_PropagatesToSubclass.Text = "PropagatesToSubclass";
			this.columnHeader_Qualifiers_PropagatesToSubclass.Width = 124;
			// 
			// tabPage_ProprietesSysteme
			// 
			this.tabPage_ProprietesSysteme.Controls.Add(this.listView_ProprietesSysteme);
			this.tabPage_ProprietesSysteme.Location = new System.Drawing.Point(4, 22);
			this.tabPage_ProprietesSysteme.Name = "tabPage_ProprietesSysteme";
			this.tabPage_ProprietesSysteme.Size = new System.Drawing.Size(913, 283);
			this.tabPage_ProprietesSysteme.TabIndex = 0;
			this.tabPage_ProprietesSysteme.Text = "System Properties";
			// 
			// listView_ProprietesSysteme
			// 
			this.listView_ProprietesSysteme.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right));
			this.listView_ProprietesSysteme.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {																											  this.columnHeader_ProprietesSysteme_Nom,
																																		  this.columnHeader_ProprietesSysteme_TypeCIM,
																																		  this.columnHeader_ProprietesSysteme_Tableau,
																																		  this.columnHeader_ProprietesSysteme_Local,
																																		  this.columnHeader_ProprietesSysteme_TypeDotNet,
																																		  this.columnHeader_ProprietesSysteme_Origin,
																																		  this.columnHeader_ProprietesSysteme_NbQualifiers,
																																		  this.columnHeader_ProprietesSysteme_Valeur});
			this.listView_ProprietesSysteme.FullRowSelect = true;
			this.listView_ProprietesSysteme.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listView_ProprietesSysteme.Location = new System.Drawing.Point(8, 8);
			this.listView_ProprietesSysteme.Name = "listView_ProprietesSysteme";
			this.listView_ProprietesSysteme.Size = new System.Drawing.Size(801, 201);
			this.listView_ProprietesSysteme.TabIndex = 0;
			this.listView_ProprietesSysteme.UseCompatibleStateImageBehavior = false;
			this.listView_ProprietesSysteme.View = System.Windows.Forms.View.Details;
			this.listView_ProprietesSysteme.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
			// 
			// columnHeader_ProprietesSysteme_Nom
			// 
			this.columnHeader_ProprietesSysteme_Nom.Text = "Name";
			this.columnHeader_ProprietesSysteme_Nom.Width = 100;
			// 
			// columnHeader_ProprietesSysteme_TypeCIM
			// 

			this.columnHeader_ProprietesSysteme_TypeCIM.Text = "CIM Type";
			this.columnHeader_ProprietesSysteme_TypeCIM.Width = 100;
			// 
			// columnHeader_ProprietesSysteme_Tableau
			// 
			this.columnHeader_ProprietesSysteme_Tableau.Text = "Table ?";
			// 
			// columnHeader_ProprietesSysteme_Local
			//
			this.columnHeader_ProprietesSysteme_Local.Text = "Local ?";
			// 
			// columnHeader_ProprietesSysteme_TypeDotNet
			//
			this.columnHeader_ProprietesSysteme_TypeDotNet.Text = ".NET Type";
			this.columnHeader_ProprietesSysteme_TypeDotNet.Width = 100;
			// 
			// columnHeader_ProprietesSysteme_Origin
			// 

			this.columnHeader_ProprietesSysteme_Origin.Text = "Origin";
			this.columnHeader_ProprietesSysteme_Origin.Width = 100;
			// 
			// columnHeader_ProprietesSysteme_NbQualifiers
			// 
			this.columnHeader_ProprietesSysteme_NbQualifiers.Text = "Nb Qualifiers";
			this.columnHeader_ProprietesSysteme_NbQualifiers.Width = 80;
			// 
			// columnHeader_ProprietesSysteme_Valeur
			// 
			this.columnHeader_ProprietesSysteme_Valeur.Text = "Value";
			this.columnHeader_ProprietesSysteme_Valeur.Width = 554;
			// 
			// tabPage_Proprietes
			// 
			this.tabPage_Proprietes.Controls.Add(this.listView_Proprietes);
			this.tabPage_Proprietes.Location = new System.Drawing.Point(4, 22);
			this.tabPage_Proprietes.Name = "tabPage_Proprietes";
			this.tabPage_Proprietes.Size = new System.Drawing.Size(913, 283);
			this.tabPage_Proprietes.TabIndex = 1;
			this.tabPage_Proprietes.Text = "Properties";
			// 
			// listView_Proprietes
			// 
			this.listView_Proprietes.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right));
			this.listView_Proprietes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								  this.columnHeader_Proprietes_Nom,
																								  this.columnHeader_Proprietes_TypeCIM,
																								  this.columnHeader_Proprietes_Tableau,
																								  this.columnHeader_Proprietes_Local,
																								  this.columnHeader_Proprietes_TypeDotNet,
																								  this.columnHeader_Proprietes_Origin,
																								  this.columnHeader_Proprietes_NbQualifiers,
																								  this.columnHeader_Proprietes_Valeur});
			this.listView_Proprietes.FullRowSelect = true;
			this.listView_Proprietes.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listView_Proprietes.Location = new System.Drawing.Point(8, 8);
			this.listView_Proprietes.Name = "listView_Proprietes";
			this.listView_Proprietes.Size = new System.Drawing.Size(801, 201);
			this.listView_Proprietes.TabIndex = 1;
			this.listView_Proprietes.UseCompatibleStateImageBehavior = false;
			this.listView_Proprietes.View = System.Windows.Forms.View.Details;
			this.listView_Proprietes.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
			// 
			// columnHeader_Proprietes_Nom
			// 

			this.columnHeader_Proprietes_Nom.Text = "Name";
			this.columnHeader_Proprietes_Nom.Width = 100;
			// 
			// columnHeader_Proprietes_TypeCIM
			// 

			this.columnHeader_Proprietes_TypeCIM.Text = "CIM Type";
			this.columnHeader_Proprietes_TypeCIM.Width = 100;
			// 
			// columnHeader_Proprietes_Tableau
			// 
			this.columnHeader_Proprietes_Tableau.Text = "Table ?";
			// 
			// columnHeader_Proprietes_Local
			// 
			this.columnHeader_Proprietes_Local.Text = "Local ?";
			// 
			// columnHeader_Proprietes_TypeDotNet
			// 
			this.columnHeader_Proprietes_TypeDotNet.Text = ".NET Type";
			this.columnHeader_Proprietes_TypeDotNet.Width = 100;
			// 
			// columnHeader_Proprietes_Origin
			// 

			this.columnHeader_Proprietes_Origin.Text = "Origin";
			this.columnHeader_Proprietes_Origin.Width = 100;
			// 
			// columnHeader_Proprietes_NbQualifiers
			// 
			this.columnHeader_Proprietes_NbQualifiers.Text = "Nb Qualifiers";
			this.columnHeader_Proprietes_NbQualifiers.Width = 80;
			// 
			// columnHeader_Proprietes_Valeur
			// 
			this.columnHeader_Proprietes_Valeur.Text = "Value";
			this.columnHeader_Proprietes_Valeur.Width = 554;
			// 
			// tabPage_Methodes
			// 
			this.tabPage_Methodes.Controls.Add(this.panel_Methodes);
			this.tabPage_Methodes.Controls.Add(this.splitter_Methodes);
			this.tabPage_Methodes.Controls.Add(this.listBox_Methodes);
			this.tabPage_Methodes.Location = new System.Drawing.Point(4, 22);
			this.tabPage_Methodes.Name = "tabPage_Methodes";
			this.tabPage_Methodes.Size = new System.Drawing.Size(913, 283);
			this.tabPage_Methodes.TabIndex = 3;
			this.tabPage_Methodes.Text = "Methods";
			// 
			// panel_Methodes
			// 
			this.panel_Methodes.Controls.Add(this.tabControl_Methodes);
			this.panel_Methodes.Controls.Add(this.label_Methodes_Origin);
			this.panel_Methodes.Controls.Add(this.textBox_Methodes_Origin);
			this.panel_Methodes.Controls.Add(this.label_Methodes_Name);
			this.panel_Methodes.Controls.Add(this.textBox_Methodes_Name);
			this.panel_Methodes.Dock = DockStyle.Fill;
			this.panel_Methodes.Location = new System.Drawing.Point(155, 0);
			this.panel_Methodes.Name = "panel_Methodes";
			this.panel_Methodes.Size = new System.Drawing.Size(758, 283);
			this.panel_Methodes.TabIndex = 2;
			// 
			// tabControl_Methodes
			// 
			this.tabControl_Methodes.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right));
			this.tabControl_Methodes.Controls.Add(this.tabPage_Methodes_Parameters);
			this.tabControl_Methodes.Controls.Add(this.tabPage_Methodes_Qualifiers);
			this.tabControl_Methodes.ItemSize = new System.Drawing.Size(55, 18);
			this.tabControl_Methodes.Location = new System.Drawing.Point(8, 64);
			this.tabControl_Methodes.Name = "tabControl_Methodes";
			this.tabControl_Methodes.SelectedIndex = 0;
			this.tabControl_Methodes.Size = new System.Drawing.Size(641, 145);
			this.tabControl_Methodes.TabIndex = 7;
			// 
			// tabPage_Methodes_Parameters
			// 
			this.tabPage_Methodes_Parameters.Controls.Add(this.splitter_Parameters);
			this.tabPage_Methodes_Parameters.Controls.Add(this.groupBox_Parameters_Out);
			this.tabPage_Methodes_Parameters.Controls.Add(this.groupBox_Parameters_In);
			this.tabPage_Methodes_Parameters.Location = new System.Drawing.Point(4, 22);
			this.tabPage_Methodes_Parameters.Name = "tabPage_Methodes_Parameters";
			this.tabPage_Methodes_Parameters.Size = new System.Drawing.Size(633, 119);
			this.tabPage_Methodes_Parameters.TabIndex = 1;
			this.tabPage_Methodes_Parameters.Text = "Parameters";
			// 
			// splitter_Parameters
			// 
			this.splitter_Parameters.Location = new System.Drawing.Point(320, 0);
			this.splitter_Parameters.Name = "splitter_Parameters";
			this.splitter_Parameters.Size = new System.Drawing.Size(3, 119);
			this.splitter_Parameters.TabIndex = 2;
			this.splitter_Parameters.TabStop = false;
			this.splitter_Parameters.Visible = false;
			// 
			// groupBox_Parameters_Out
			// 
			this.groupBox_Parameters_Out.Controls.Add(this.listView_Methodes_OutParameters);
			this.groupBox_Parameters_Out.Dock = DockStyle.Fill;
			this.groupBox_Parameters_Out.Location = new System.Drawing.Point(320, 0);
			this.groupBox_Parameters_Out.Name = "groupBox_Parameters_Out";
			this.groupBox_Parameters_Out.Size = new System.Drawing.Size(313, 119);
			this.groupBox_Parameters_Out.TabIndex = 1;
			this.groupBox_Parameters_Out.TabStop = false;
			this.groupBox_Parameters_Out.Text = "OutParameters";
			// 
			// listView_Methodes_OutParameters
			// 
			this.listView_Methodes_OutParameters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																											  this.columnHeader_Methodes_OutParameters_Name,
																											  this.columnHeader_Methodes_OutParameters_Type});
			this.listView_Methodes_OutParameters.Dock = DockStyle.Fill;
			this.listView_Methodes_OutParameters.FullRowSelect = true;
			this.listView_Methodes_OutParameters.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listView_Methodes_OutParameters.Location = new System.Drawing.Point(3, 16);
			this.listView_Methodes_OutParameters.MultiSelect = false;
			this.listView_Methodes_OutParameters.Name = "listView_Methodes_OutParameters";
			this.listView_Methodes_OutParameters.Size = new System.Drawing.Size(307, 100);
			this.listView_Methodes_OutParameters.TabIndex = 0;
			this.listView_Methodes_OutParameters.UseCompatibleStateImageBehavior = false;
			this.listView_Methodes_OutParameters.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader_Methodes_OutParameters_Name
			// 
			this.columnHeader_Methodes_OutParameters_Name.Text = "Name";
			this.columnHeader_Methodes_OutParameters_Name.Width = 150;
			// 
			// columnHeader_Methodes_OutParameters_Type
			// 
			this.columnHeader_Methodes_OutParameters_Type.Text = "Type";
			this.columnHeader_Methodes_OutParameters_Type.Width = 150;
			// 
			// groupBox_Parameters_In
			// 
			this.groupBox_Parameters_In.Controls.Add(this.listView_Methodes_InParameters);
			this.groupBox_Parameters_In.Dock = DockStyle.Left;
			this.groupBox_Parameters_In.Location = new System.Drawing.Point(0, 0);
			this.groupBox_Parameters_In.Name = "groupBox_Parameters_In";
			this.groupBox_Parameters_In.Size = new System.Drawing.Size(320, 119);
			this.groupBox_Parameters_In.TabIndex = 0;
			this.groupBox_Parameters_In.TabStop = false;
			this.groupBox_Parameters_In.Text = "InParameters";
			// 
			// listView_Methodes_InParameters
			// 
			this.listView_Methodes_InParameters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																											 this.columnHeader_Methodes_InParameters_Name,
																											 this.columnHeader_Methodes_InParameters_Type});
			this.listView_Methodes_InParameters.Dock = DockStyle.Fill;
			this.listView_Methodes_InParameters.FullRowSelect = true;
			this.listView_Methodes_InParameters.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listView_Methodes_InParameters.Location = new System.Drawing.Point(3, 16);
			this.listView_Methodes_InParameters.MultiSelect = false;
			this.listView_Methodes_InParameters.Name = "listView_Methodes_InParameters";
			this.listView_Methodes_InParameters.Size = new System.Drawing.Size(314, 100);
			this.listView_Methodes_InParameters.TabIndex = 0;
			this.listView_Methodes_InParameters.UseCompatibleStateImageBehavior = false;
			this.listView_Methodes_InParameters.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader_Methodes_InParameters_Name
			// 
			this.columnHeader_Methodes_InParameters_Name.Text = "Name";
			this.columnHeader_Methodes_InParameters_Name.Width = 150;
			// 
			// columnHeader_Methodes_InParameters_Type
			// 
			this.columnHeader_Methodes_InParameters_Type.Text = "Type";
			this.columnHeader_Methodes_InParameters_Type.Width = 150;
			// 
			// tabPage_Methodes_Qualifiers
			// 
			this.tabPage_Methodes_Qualifiers.Controls.Add(this.listView_Methodes_Qualifiers);
			this.tabPage_Methodes_Qualifiers.Location = new System.Drawing.Point(4, 22);
			this.tabPage_Methodes_Qualifiers.Name = "tabPage_Methodes_Qualifiers";
			this.tabPage_Methodes_Qualifiers.Size = new System.Drawing.Size(633, 119);
			this.tabPage_Methodes_Qualifiers.TabIndex = 0;
			this.tabPage_Methodes_Qualifiers.Text = "Qualifiers";
			// 
			// listView_Methodes_Qualifiers
			// 
			this.listView_Methodes_Qualifiers.BackColor = System.Drawing.SystemColors.Window;
			this.listView_Methodes_Qualifiers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {																										
																											this.columnHeader_Name,
																											this.columnHeader_Value,
																											this.columnHeader_IsAmended,
																											this.columnHeader_IsLocal,
																											this.columnHeader_IsOverridable,
																											this.columnHeader_PropagatesToInstance,
																											this.columnHeader_PropagatesToSubclass});
			this.listView_Methodes_Qualifiers.Dock = DockStyle.Fill;
			this.listView_Methodes_Qualifiers.FullRowSelect = true;
			this.listView_Methodes_Qualifiers.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listView_Methodes_Qualifiers.Location = new System.Drawing.Point(0, 0);
			this.listView_Methodes_Qualifiers.MultiSelect = false;
			this.listView_Methodes_Qualifiers.Name = "listView_Methodes_Qualifiers";
			this.listView_Methodes_Qualifiers.Size = new System.Drawing.Size(633, 119);
			this.listView_Methodes_Qualifiers.TabIndex = 6;
			this.listView_Methodes_Qualifiers.UseCompatibleStateImageBehavior = false;
			this.listView_Methodes_Qualifiers.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader_Name
			// 
			this.columnHeader_Name.Text = "Name";
			this.columnHeader_Name.Width = 100;
			// 
			// columnHeader_Value
			// 
			this.columnHeader_Value.Text = "Value";
			this.columnHeader_Value.Width = 100;
			// 
			// columnHeader_IsAmended
			//
			this.columnHeader_IsAmended.Text = "IsAmended";
			this.columnHeader_IsAmended.Width = 65;
			// 
			// columnHeader_IsLocal
			// 
			this.columnHeader_IsLocal.Text = "IsLocal";
			// 
			// columnHeader_IsOverridable
			// 
			this.columnHeader_IsOverridable.Text = "IsOverridable";
			this.columnHeader_IsOverridable.Width = 77;
			// 
			// columnHeader_PropagatesToInstance
			// 

			this.columnHeader_PropagatesToInstance.Text = "PropagatesToInstance";
			this.columnHeader_PropagatesToInstance.Width = 121;
			// 
			// columnHeader_PropagatesToSubclass
			//
			this.columnHeader_PropagatesToSubclass.Text = "PropagatesToSubclass";
			this.columnHeader_PropagatesToSubclass.Width = 124;
			// 
			// label_Methodes_Origin
			// 
			this.label_Methodes_Origin.Location = new System.Drawing.Point(8, 32);
			this.label_Methodes_Origin.Name = "label_Methodes_Origin";
			this.label_Methodes_Origin.Size = new System.Drawing.Size(48, 20);
			this.label_Methodes_Origin.TabIndex = 3;
			this.label_Methodes_Origin.Text = "Origin : ";
			this.label_Methodes_Origin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_Methodes_Origin
			// 
			this.textBox_Methodes_Origin.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.textBox_Methodes_Origin.Location = new System.Drawing.Point(56, 32);
			this.textBox_Methodes_Origin.Name = "textBox_Methodes_Origin";
			this.textBox_Methodes_Origin.ReadOnly = true;
			this.textBox_Methodes_Origin.Size = new System.Drawing.Size(593, 20);
			this.textBox_Methodes_Origin.TabIndex = 2;
			this.textBox_Methodes_Origin.Text = "";
			// 
			// label_Methodes_Name
			// 
			this.label_Methodes_Name.Location = new System.Drawing.Point(8, 8);
			this.label_Methodes_Name.Name = "label_Methodes_Name";
			this.label_Methodes_Name.Size = new System.Drawing.Size(48, 20);
			this.label_Methodes_Name.TabIndex = 1;
			this.label_Methodes_Name.Text = "Name : ";
			this.label_Methodes_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_Methodes_Name
			// 
			this.textBox_Methodes_Name.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.textBox_Methodes_Name.Location = new System.Drawing.Point(56, 8);
			this.textBox_Methodes_Name.Name = "textBox_Methodes_Name";
			this.textBox_Methodes_Name.ReadOnly = true;
			this.textBox_Methodes_Name.Size = new System.Drawing.Size(593, 20);
			this.textBox_Methodes_Name.TabIndex = 0;
			this.textBox_Methodes_Name.Text = "";
			// 
			// splitter_Methodes
			// 
			this.splitter_Methodes.Location = new System.Drawing.Point(152, 0);
			this.splitter_Methodes.Name = "splitter_Methodes";
			this.splitter_Methodes.Size = new System.Drawing.Size(3, 283);
			this.splitter_Methodes.TabIndex = 1;
			this.splitter_Methodes.TabStop = false;
			// 
			// listBox_Methodes
			// 
			this.listBox_Methodes.Dock = DockStyle.Left;
			this.listBox_Methodes.HorizontalScrollbar = true;
			this.listBox_Methodes.IntegralHeight = false;
			this.listBox_Methodes.Location = new System.Drawing.Point(0, 0);
			this.listBox_Methodes.Name = "listBox_Methodes";
			this.listBox_Methodes.Size = new System.Drawing.Size(152, 283);
			this.listBox_Methodes.Sorted = true;
			this.listBox_Methodes.TabIndex = 0;
			this.listBox_Methodes.SelectedIndexChanged += new System.EventHandler(this.listBox_Methodes_SelectedIndexChanged);
			// 
			// tabPage_Instances
			// 
			this.tabPage_Instances.Controls.Add(this.listView_Instances);
			this.tabPage_Instances.Controls.Add(this.splitter_Instances);
			this.tabPage_Instances.Controls.Add(this.listBox_Instances);
			this.tabPage_Instances.Location = new System.Drawing.Point(4, 22);
			this.tabPage_Instances.Name = "tabPage_Instances";
			this.tabPage_Instances.Size = new System.Drawing.Size(913, 283);
			this.tabPage_Instances.TabIndex = 2;
			this.tabPage_Instances.Text = "Instances";
			// 
			// listView_Instances
			// 
			this.listView_Instances.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								 this.columnHeader_Instances_Name,
																								 this.columnHeader_Instances_Value});
			this.listView_Instances.Dock = DockStyle.Fill;
			this.listView_Instances.FullRowSelect = true;
			this.listView_Instances.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listView_Instances.Location = new System.Drawing.Point(123, 0);
			this.listView_Instances.Name = "listView_Instances";
			this.listView_Instances.Size = new System.Drawing.Size(790, 283);
			this.listView_Instances.TabIndex = 2;
			this.listView_Instances.UseCompatibleStateImageBehavior = false;
			this.listView_Instances.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader_Instances_Name
			// 
			this.columnHeader_Instances_Name.Text = "Name";
			this.columnHeader_Instances_Name.Width = 200;
			// 
			// columnHeader_Instances_Value
			// 
			this.columnHeader_Instances_Value.Text = "Value";
			this.columnHeader_Instances_Value.Width = 484;
			this.listView_Instances.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
			// 
			// splitter_Instances
			// 
			this.splitter_Instances.Location = new System.Drawing.Point(120, 0);
			this.splitter_Instances.Name = "splitter_Instances";
			this.splitter_Instances.Size = new System.Drawing.Size(3, 283);
			this.splitter_Instances.TabIndex = 1;
			this.splitter_Instances.TabStop = false;
			// 
			// listBox_Instances
			// 
			this.listBox_Instances.Dock = DockStyle.Left;
			this.listBox_Instances.HorizontalScrollbar = true;
			this.listBox_Instances.IntegralHeight = false;
			this.listBox_Instances.Location = new System.Drawing.Point(0, 0);
			this.listBox_Instances.Name = "listBox_Instances";
			this.listBox_Instances.Size = new System.Drawing.Size(120, 283);
			this.listBox_Instances.TabIndex = 0;
			this.listBox_Instances.SelectedIndexChanged += new System.EventHandler(this.listBox_Instances_SelectedIndexChanged);
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 626);
			this.statusBar.Name = "statusBar";
			this.statusBar.Size = new System.Drawing.Size(921, 22);
			this.statusBar.TabIndex = 3;
			// 
			// FormMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(921, 648);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.splitter_Horizontal);
			this.Controls.Add(this.panel_Explorer);
			this.Controls.Add(this.statusBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu;
			this.Name = "FormMain";
			this.Text = "WMI Explorer";
			this.SizeChanged += new System.EventHandler(this.FormPrincipal_SizeChanged);
			this.Shown += new System.EventHandler(this.FormPrincipal_Load);
			this.panel_Explorer.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.tabPage_Qualifiers.ResumeLayout(false);
			this.tabPage_ProprietesSysteme.ResumeLayout(false);
			this.tabPage_Proprietes.ResumeLayout(false);
			this.tabPage_Methodes.ResumeLayout(false);
			this.panel_Methodes.ResumeLayout(false);
			this.panel_Methodes.PerformLayout();
			this.tabControl_Methodes.ResumeLayout(false);
			this.tabPage_Methodes_Parameters.ResumeLayout(false);
			this.groupBox_Parameters_Out.ResumeLayout(false);
			this.groupBox_Parameters_In.ResumeLayout(false);
			this.tabPage_Methodes_Qualifiers.ResumeLayout(false);
			this.tabPage_Instances.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		[STAThread]
		static void Main() 
		{
			Application.Run(new FormMain());
		}

		#region Evenements
		private void FormPrincipal_Load(object sender, System.EventArgs e)
		{
			ChargementNamespaces();
		}

		private void ChargementNamespaces()
		{
			treeView_NameSpaces.Nodes.Clear();
			TreeNode node_parent = new TreeNode(@"\\.\root",0,0);

			RecuperationNamespaces(node_parent, @"\\.\root");

			treeView_NameSpaces.Nodes.Add(node_parent);
			node_parent.Expand();
		}

		private void RecuperationNamespaces(TreeNode node_parent,string nspace)
		{
			ManagementClass mc = new ManagementClass(nspace,"__namespace",null);
			ManagementObjectCollection instances = mc.GetInstances();
			TreeNode enfant;
			
			foreach(ManagementObject instance in instances)
			{
				enfant = new TreeNode(instance["Name"].ToString(),0,0);

				try
				{
					RecuperationNamespaces(enfant, nspace+@"\"+instance["Name"].ToString());
					node_parent.Nodes.Add(enfant);
				}
				catch
				{
				}
			}
		}
		
		private void RecuperationClasses(TreeNode node)
		{
			if (node.Tag != null)
			{
				listView_Classes.Items.AddRange((ListViewItem[])node.Tag);
				listView_Classes.SelectedItems.Clear();
			}
			else
			{
				ManagementObjectSearcher searcher = new ManagementObjectSearcher(node.FullPath,"SELECT * FROM meta_class");
				ListViewItem item;

				foreach(ManagementClass mobject in searcher.Get())
				{
					item = new ListViewItem();
					item.ImageIndex = 1;
					item.Text = mobject["__Class"].ToString();

					listView_Classes.Items.Add(item);
				}

				ListViewItem[] items = new ListViewItem[listView_Classes.Items.Count];
				int i = 0;
				foreach (ListViewItem item2 in listView_Classes.Items)	items[i++] = item2;
				node.Tag = items;
			}

			columnHeader_Classes___Class.Width = -1;
			statusBar.Text = listView_Classes.Items.Count.ToString() + " classes in " + node.FullPath;
		}

		private void ChargementQualifiers(ManagementClass classe)
		{
			listView_Qualifiers.BeginUpdate();

			ListViewItem lvi;
			
			foreach(QualifierData qdata in classe.Qualifiers)
			{
				lvi = new ListViewItem(qdata.Name);
				
				lvi.SubItems.Add(qdata.Value.ToString());
				lvi.SubItems.Add(qdata.IsAmended.ToString());
				lvi.SubItems.Add(qdata.IsLocal.ToString());
				lvi.SubItems.Add(qdata.IsOverridable.ToString());
				lvi.SubItems.Add(qdata.PropagatesToInstance.ToString());
				lvi.SubItems.Add(qdata.PropagatesToSubclass.ToString());

				listView_Qualifiers.Items.Add(lvi);
			}
	
			listView_Qualifiers.EndUpdate();

			tabPage_Qualifiers.Tag = true;		
		}

		private void ChargementProprietesSysteme(ManagementClass classe)
		{
			listView_ProprietesSysteme.BeginUpdate();

			ListViewItem lvi;

			string valeur;
			
			foreach(PropertyData pdata in classe.SystemProperties)
			{
				lvi = new ListViewItem(pdata.Name);
				lvi.UseItemStyleForSubItems = false;
				lvi.Tag = pdata;

				lvi.SubItems.Add(pdata.Type.ToString());

				if (!pdata.IsArray) lvi.SubItems.Add("No");
				else lvi.SubItems.Add("Yes");

				if (!pdata.IsLocal) lvi.SubItems.Add("No");
				else lvi.SubItems.Add("Yes");

				try
				{
					lvi.SubItems.Add(pdata.Value.GetType().ToString());
				}
				catch
				{
					lvi.SubItems.Add("N/A", lvi.ForeColor, lvi.BackColor, new Font(lvi.Font,FontStyle.Italic));
				}

				lvi.SubItems.Add(pdata.Origin);
				lvi.SubItems.Add(pdata.Qualifiers.Count.ToString());

				try
				{
					valeur = pdata.Value.ToString();

					if (!pdata.IsArray)
					{
						lvi.SubItems.Add(valeur);
					}
					else
					{
						lvi.SubItems.Add("(Click to view details)", lvi.ForeColor, lvi.BackColor, new Font(lvi.Font, FontStyle.Bold));
					}
				}
				catch
				{
					lvi.SubItems.Add("N/A", lvi.ForeColor, lvi.BackColor, new Font(lvi.Font,FontStyle.Italic));
				}

				listView_ProprietesSysteme.Items.Add(lvi);
			}

			listView_ProprietesSysteme.EndUpdate();

			tabPage_ProprietesSysteme.Tag = true;		
		}

		private void ChargementProprietes(ManagementClass classe)
		{
			listView_Proprietes.BeginUpdate();

			ListViewItem lvi;
			string valeur;
			
			foreach(PropertyData pdata in classe.Properties)
			{
				lvi = new ListViewItem(pdata.Name);
				lvi.UseItemStyleForSubItems = false;
				lvi.Tag = pdata;

				lvi.SubItems.Add(pdata.Type.ToString());

				if (!pdata.IsArray) lvi.SubItems.Add("No");
				else lvi.SubItems.Add("Yes");


				if (!pdata.IsLocal) lvi.SubItems.Add("No");
				else lvi.SubItems.Add("Yes");

				try
				{
					lvi.SubItems.Add(pdata.Value.GetType().ToString());
				}
				catch
				{
					lvi.SubItems.Add("N/A", lvi.ForeColor, lvi.BackColor, new Font(lvi.Font,FontStyle.Italic));
				}

				lvi.SubItems.Add(pdata.Origin);
				lvi.SubItems.Add(pdata.Qualifiers.Count.ToString());

				try
				{
					valeur = pdata.Value.ToString();

					if (!pdata.IsArray)
					{
						lvi.SubItems.Add(valeur);
					}
					else
					{
						lvi.SubItems.Add("(Click to view details)", lvi.ForeColor, lvi.BackColor, new Font(lvi.Font, FontStyle.Bold));
					}
				}
				catch
				{
					lvi.SubItems.Add("N/A", lvi.ForeColor, lvi.BackColor, new Font(lvi.Font,FontStyle.Italic));
				}

				listView_Proprietes.Items.Add(lvi);
			}

			listView_Proprietes.EndUpdate();

			tabPage_Proprietes.Tag = true;		
		}

		private void ChargementMethodes(ManagementClass classe)
		{
			foreach(MethodData mdata in classe.Methods)
			{
				listBox_Methodes.Items.Add(mdata.Name);
			}

			listBox_Methodes.Tag = classe.Methods;

			tabPage_Methodes.Tag = true;
		}

		private void ChargementMethodesDonnees(MethodData mdata)
		{
			textBox_Methodes_Name.Text = mdata.Name;
			textBox_Methodes_Origin.Text = mdata.Origin;

			listView_Methodes_Qualifiers.Items.Clear();
			listView_Methodes_InParameters.Items.Clear();
			listView_Methodes_OutParameters.Items.Clear();

			listView_Methodes_Qualifiers.BeginUpdate();
			
			ListViewItem lvi;
			
			foreach (QualifierData qdata in mdata.Qualifiers)
			{
				lvi = new ListViewItem(qdata.Name);
				lvi.SubItems.Add(qdata.Value.ToString());
				lvi.SubItems.Add(qdata.IsAmended.ToString());
				lvi.SubItems.Add(qdata.IsLocal.ToString());
				lvi.SubItems.Add(qdata.IsOverridable.ToString());
				lvi.SubItems.Add(qdata.PropagatesToInstance.ToString());
				lvi.SubItems.Add(qdata.PropagatesToSubclass.ToString());

				listView_Methodes_Qualifiers.Items.Add(lvi);
			}
			
			listView_Methodes_Qualifiers.EndUpdate();

			if (mdata.InParameters != null)
			{
				listView_Methodes_InParameters.BeginUpdate();
				foreach (PropertyData pdata in mdata.InParameters.Properties)
				{
					lvi = new ListViewItem(pdata.Name);
					lvi.SubItems.Add(pdata.Type.ToString());

					listView_Methodes_InParameters.Items.Add(lvi);
				}
				listView_Methodes_InParameters.EndUpdate();
			}

			if (mdata.OutParameters != null)
			{
				listView_Methodes_OutParameters.BeginUpdate();
				foreach (PropertyData pdata in mdata.OutParameters.Properties)
				{
					lvi = new ListViewItem(pdata.Name);
					lvi.SubItems.Add(pdata.Type.ToString());

					listView_Methodes_OutParameters.Items.Add(lvi);
				}
				listView_Methodes_OutParameters.EndUpdate();
			}
		}

		private void ChargementInstances(ManagementClass classe)
		{
			ArrayList list = new ArrayList();

			try
			{
				ManagementObjectCollection instances =  classe.GetInstances();
				
				foreach(ManagementObject instance in instances)
				{
					listBox_Instances.Items.Add(instance["__RELPATH"].ToString());
					list.Add(instance);
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message,"Exception",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}
				
			listBox_Instances.Tag = list;

			tabPage_Instances.Tag = true;
		}

		private void ChargementInstancesDonnees(ManagementObject instance)
		{
			listView_Instances.Items.Clear();
			listView_Instances.BeginUpdate();
			
			ListViewItem lvi;
			string valeur;
			
			foreach (PropertyData pdata in instance.Properties)
			{
				lvi = new ListViewItem(pdata.Name);
				lvi.UseItemStyleForSubItems = false;
				lvi.Tag = pdata;

				try
				{
					valeur = pdata.Value.ToString();

					if (!pdata.IsArray)
					{
						lvi.SubItems.Add(valeur);
					}
					else
					{
						lvi.SubItems.Add("(Click to view details)", lvi.ForeColor, lvi.BackColor, new Font(lvi.Font, FontStyle.Bold));
					}
				}
				catch
				{
					lvi.SubItems.Add("N/A", lvi.ForeColor, lvi.BackColor, new Font(lvi.Font,FontStyle.Italic));
				}

				listView_Instances.Items.Add(lvi);
			}

			listView_Instances.EndUpdate();		
		}

		private void treeView_NameSpaces_AfterSelect(object sender, TreeViewEventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			listView_Classes.Items.Clear();
			RAZTabControl();
			tabControl.Enabled = false;
			this.Text = "WMI Explorer - " + treeView_NameSpaces.SelectedNode.FullPath;

			listView_Classes.BeginUpdate();
			
			RecuperationClasses(e.Node);
			
			listView_Classes.EndUpdate();
			Cursor.Current = Cursors.Default;
		}

		private void menuItem_Affichage_Classes_Item_Click(object sender, System.EventArgs e)
		{
			MenuItem mnu = (MenuItem)sender;

			switch (mnu.Text)
			{
				case "List":
					menuItem_Affichage_Classes_Liste.Checked = true;
					menuItem_Affichage_Classes_UneColonne.Checked = false;
					listView_Classes.View = View.List;
					break;
				case "One Column":
					menuItem_Affichage_Classes_UneColonne.Checked = true;
					menuItem_Affichage_Classes_Liste.Checked = false;
					listView_Classes.View = View.Details;
					break;
			}
			columnHeader_Classes___Class.Width = -1;
		}

		private void menuItem_AProposDe_Click(object sender, System.EventArgs e)
		{
			FormAbout form = new FormAbout();
			form.ShowDialog();
		}

		private void listView_Classes_ItemActivate(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			this.Text = "WMI Explorer - " + treeView_NameSpaces.SelectedNode.FullPath + @"\" + listView_Classes.SelectedItems[0].Text;

			tabControl.Enabled = true;
			RAZTabControl();

			classe_selectionnee = new ManagementClass(treeView_NameSpaces.SelectedNode.FullPath,listView_Classes.SelectedItems[0].Text,objectGetOptions);

			AppelChargementDetails();

			Cursor.Current = Cursors.Hand;
		}

		private void listView_DoubleClick(object sender, EventArgs e)
		{
			ListView lv = (ListView)sender;

			if (lv.SelectedItems.Count != 0)
			{
				PropertyData pdata = (PropertyData)lv.SelectedItems[0].Tag;

				FormProprietesDetails form = new FormProprietesDetails(pdata);
				form.ShowDialog();
			}
		}
		
		private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (tabControl.SelectedTab.Tag is bool && !(bool)tabControl.SelectedTab.Tag)
			{
				AppelChargementDetails();			
			}
		}

		private void listBox_Methodes_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listBox_Methodes.SelectedIndex == -1) return;
			MethodDataCollection mdata = (MethodDataCollection)listBox_Methodes.Tag;

			ChargementMethodesDonnees(mdata[(string)listBox_Methodes.SelectedItem]);

		}

		private void listBox_Instances_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (listBox_Instances.SelectedIndex == -1) return;
			ArrayList list = (ArrayList)listBox_Instances.Tag;
			
			ChargementInstancesDonnees((ManagementObject)list[listBox_Instances.SelectedIndex]);
		}
		#endregion

		private void contextMenu_Classes_Popup(object sender, EventArgs e)
		{
			if (listView_Classes.SelectedItems.Count == 0)
			{
				menuItem_Classes_Generer.Enabled = false;
				return;
			}

			menuItem_Classes_Generer.Enabled = true;
		}

		private void menuItem_Classes_Generer_Click(object sender, EventArgs e)
		{
			FormGenerator form = new FormGenerator(new ManagementClass(treeView_NameSpaces.SelectedNode.FullPath,listView_Classes.SelectedItems[0].Text,null));
			form.ShowDialog();
		}

		#region Methodes
		private void RAZTabControl()
		{
			tabPage_Qualifiers.Tag = false;
			listView_Qualifiers.Items.Clear();

			tabPage_ProprietesSysteme.Tag = false;
			listView_ProprietesSysteme.Items.Clear();

			tabPage_Proprietes.Tag = false;
			listView_Proprietes.Items.Clear();

			tabPage_Methodes.Tag = false;
			listBox_Methodes.Tag = null;
			listBox_Methodes.Items.Clear();
			textBox_Methodes_Name.Text = "";
			textBox_Methodes_Origin.Text = "";
			listView_Methodes_Qualifiers.Items.Clear();
			listView_Methodes_InParameters.Items.Clear();
			listView_Methodes_OutParameters.Items.Clear();

			tabPage_Instances.Tag = false;
			listBox_Instances.Tag = null;
			listBox_Instances.Items.Clear();
			listView_Instances.Items.Clear();
		}

		private void AppelChargementDetails()
		{
			switch (tabControl.SelectedTab.Name)
			{
				case "tabPage_ProprietesSysteme":
					ChargementProprietesSysteme(classe_selectionnee);
					break;
				case "tabPage_Proprietes":
					ChargementProprietes(classe_selectionnee);
					break;
				case "tabPage_Methodes":
					ChargementMethodes(classe_selectionnee);
					break;
				case "tabPage_Instances":
					ChargementInstances(classe_selectionnee);
					break;
				case "tabPage_Qualifiers":
					ChargementQualifiers(classe_selectionnee);		
					break;
			}
		}
		#endregion

		private void FormPrincipal_SizeChanged(object sender, EventArgs e)
		{
			groupBox_Parameters_In.Width = tabPage_Methodes_Parameters.Width / 2;	
		}
	}
}
