/*
 * Read-only dialog showing one WMI property: its name (also the title), CIM type and origin class,
 * its value, and a two-column list of its qualifiers. The constructor fills the text boxes first,
 * then ChargementValeur fills the value box and ChargementQualifiers fills the list.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Management;

namespace WMI_Explorer
{
	public class FormProprietesDetails : Form
	{
		private Label label_Nom;
		private TextBox textBox_Nom;
		private Label label_TypeCIM;
		private TextBox textBox_TypeCIM;
		private Label label_Origin;
		private TextBox textBox_Origin;
		private Label label_Valeur;
		private TextBox textBox_Valeur;
		private Label label_Qualifiers;
		private ListView listView_Qualifiers;
		private ColumnHeader columnHeader_Qualifiers_Name;
		private ColumnHeader columnHeader_Qualifiers_Value;
		private Button button_Fermer;

		public FormProprietesDetails(PropertyData pdata)
		{
			InitializeComponent();

			this.Text = pdata.Name;
			textBox_Nom.Text = pdata.Name;
			textBox_TypeCIM.Text = pdata.Type.ToString();
			textBox_Origin.Text = pdata.Origin;

			ChargementValeur(pdata);
			ChargementQualifiers(pdata);
		}

		private void ChargementValeur(PropertyData pdata)
		{
			// A null value shows as N/A rather than as an empty box.
			if (pdata.Value == null)
			{
				textBox_Valeur.Text = "N/A";
			}
			else if (pdata.IsArray)
			{
				ArrayList lignes = new ArrayList();

				// Array values go one element per line of the multiline box; Convert.ToString
				// turns a null element into an empty line.
				foreach (object element in (Array)pdata.Value)
				{
					lignes.Add(Convert.ToString(element));
				}
				textBox_Valeur.Lines = (string[])lignes.ToArray(typeof(string));
			}
			else
			{
				textBox_Valeur.Text = pdata.Value.ToString();
			}
		}

		private void ChargementQualifiers(PropertyData pdata)
		{
			ListViewItem lvi;

			foreach (QualifierData qdata in pdata.Qualifiers)
			{
				lvi = new ListViewItem(qdata.Name);
				lvi.SubItems.Add(qdata.Value.ToString());

				listView_Qualifiers.Items.Add(lvi);
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label_Nom = new Label();
			this.textBox_Nom = new TextBox();
			this.label_TypeCIM = new Label();
			this.textBox_TypeCIM = new TextBox();
			this.label_Origin = new Label();
			this.textBox_Origin = new TextBox();
			this.label_Valeur = new Label();
			this.textBox_Valeur = new TextBox();
			this.label_Qualifiers = new Label();
			this.listView_Qualifiers = new ListView();
			this.columnHeader_Qualifiers_Name = new ColumnHeader();
			this.columnHeader_Qualifiers_Value = new ColumnHeader();
			this.button_Fermer = new Button();
			this.SuspendLayout();
			// 
			// label_Nom
			// 
			this.label_Nom.Location = new System.Drawing.Point(8, 8);
			this.label_Nom.Name = "label_Nom";
			this.label_Nom.Size = new System.Drawing.Size(72, 20);
			this.label_Nom.TabIndex = 0;
			this.label_Nom.Text = "Name : ";
			this.label_Nom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_Nom
			// 
			this.textBox_Nom.Location = new System.Drawing.Point(80, 8);
			this.textBox_Nom.Name = "textBox_Nom";
			this.textBox_Nom.ReadOnly = true;
			this.textBox_Nom.Size = new System.Drawing.Size(312, 20);
			this.textBox_Nom.TabIndex = 1;
			// 
			// label_TypeCIM
			// 
			this.label_TypeCIM.Location = new System.Drawing.Point(8, 32);
			this.label_TypeCIM.Name = "label_TypeCIM";
			this.label_TypeCIM.Size = new System.Drawing.Size(72, 20);
			this.label_TypeCIM.TabIndex = 2;
			this.label_TypeCIM.Text = "CIM Type : ";
			this.label_TypeCIM.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_TypeCIM
			// 
			this.textBox_TypeCIM.Location = new System.Drawing.Point(80, 32);
			this.textBox_TypeCIM.Name = "textBox_TypeCIM";
			this.textBox_TypeCIM.ReadOnly = true;
			this.textBox_TypeCIM.Size = new System.Drawing.Size(312, 20);
			this.textBox_TypeCIM.TabIndex = 3;
			// 
			// label_Origin
			// 
			this.label_Origin.Location = new System.Drawing.Point(8, 56);
			this.label_Origin.Name = "label_Origin";
			this.label_Origin.Size = new System.Drawing.Size(72, 20);
			this.label_Origin.TabIndex = 4;
			this.label_Origin.Text = "Origin : ";
			this.label_Origin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_Origin
			// 
			this.textBox_Origin.Location = new System.Drawing.Point(80, 56);
			this.textBox_Origin.Name = "textBox_Origin";
			this.textBox_Origin.ReadOnly = true;
			this.textBox_Origin.Size = new System.Drawing.Size(312, 20);
			this.textBox_Origin.TabIndex = 5;
			// 
			// label_Valeur
			// 
			this.label_Valeur.Location = new System.Drawing.Point(8, 80);
			this.label_Valeur.Name = "label_Valeur";
			this.label_Valeur.Size = new System.Drawing.Size(72, 20);
			this.label_Valeur.TabIndex = 6;
			this.label_Valeur.Text = "Value : ";
			this.label_Valeur.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_Valeur
			// 
			this.textBox_Valeur.Location = new System.Drawing.Point(80, 80);
			this.textBox_Valeur.Multiline = true;
			this.textBox_Valeur.Name = "textBox_Valeur";
			this.textBox_Valeur.ReadOnly = true;
			this.textBox_Valeur.ScrollBars = ScrollBars.Both;
			this.textBox_Valeur.Size = new System.Drawing.Size(312, 96);
			this.textBox_Valeur.TabIndex = 7;
			this.textBox_Valeur.WordWrap = false;
			// 
			// label_Qualifiers
			// 
			this.label_Qualifiers.Location = new System.Drawing.Point(8, 184);
			this.label_Qualifiers.Name = "label_Qualifiers";
			this.label_Qualifiers.Size = new System.Drawing.Size(72, 20);
			this.label_Qualifiers.TabIndex = 8;
			this.label_Qualifiers.Text = "Qualifiers : ";
			this.label_Qualifiers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// listView_Qualifiers
			// 
			this.listView_Qualifiers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								  this.columnHeader_Qualifiers_Name,
																								  this.columnHeader_Qualifiers_Value});
			this.listView_Qualifiers.FullRowSelect = true;
			this.listView_Qualifiers.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listView_Qualifiers.Location = new System.Drawing.Point(80, 184);
			this.listView_Qualifiers.MultiSelect = false;
			this.listView_Qualifiers.Name = "listView_Qualifiers";
			this.listView_Qualifiers.Size = new System.Drawing.Size(312, 104);
			this.listView_Qualifiers.TabIndex = 9;
			this.listView_Qualifiers.UseCompatibleStateImageBehavior = false;
			this.listView_Qualifiers.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader_Qualifiers_Name
			// 
			this.columnHeader_Qualifiers_Name.Text = "Name";
			this.columnHeader_Qualifiers_Name.Width = 120;
			// 
			// columnHeader_Qualifiers_Value
			// 
			this.columnHeader_Qualifiers_Value.Text = "Value";
			this.columnHeader_Qualifiers_Value.Width = 170;
			// 
			// button_Fermer
			// 
			this.button_Fermer.DialogResult = DialogResult.OK;
			this.button_Fermer.Location = new System.Drawing.Point(317, 296);
			this.button_Fermer.Name = "button_Fermer";
			this.button_Fermer.Size = new System.Drawing.Size(75, 23);
			this.button_Fermer.TabIndex = 10;
			this.button_Fermer.Text = "Close";
			// 
			// FormProprietesDetails
			// 
			this.AcceptButton = this.button_Fermer;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.button_Fermer;
			this.ClientSize = new System.Drawing.Size(400, 328);
			this.Controls.Add(this.button_Fermer);
			this.Controls.Add(this.listView_Qualifiers);
			this.Controls.Add(this.label_Qualifiers);
			this.Controls.Add(this.textBox_Valeur);
			this.Controls.Add(this.label_Valeur);
			this.Controls.Add(this.textBox_Origin);
			this.Controls.Add(this.label_Origin);
			this.Controls.Add(this.textBox_TypeCIM);
			this.Controls.Add(this.label_TypeCIM);
			this.Controls.Add(this.textBox_Nom);
			this.Controls.Add(this.label_Nom);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormProprietesDetails";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
