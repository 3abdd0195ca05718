/*
 * Dialog that writes a strongly typed class for one WMI class to a source file. The constructor
 * shows the class path and proposes a code namespace built from its WMI namespace. The browse
 * button picks the file through a save dialog matched to the language. Generate calls
 * GetStronglyTypedClassCode and reports the outcome in a label without closing the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Management;

namespace WMI_Explorer
{
	public class FormGenerator : Form
	{
		private Label label_Classe;
		private Label label_Langage;
		private ComboBox comboBox_Langage;
		private Label label_Namespace;
		private TextBox textBox_Namespace;
		private Label label_Fichier;
		private TextBox textBox_Fichier;
		private Button button_Parcourir;
		private Label label_Resultat;
		private Button button_Generer;
		private Button button_Annuler;
		private SaveFileDialog saveFileDialog;
		private ManagementClass classe_generee;

		public FormGenerator(ManagementClass classe)
		{
			InitializeComponent();

			classe_generee = classe;
			label_Classe.Text = "Class : " + classe["__PATH"].ToString();
			// A WMI namespace such as root\cimv2 becomes root.cimv2, so no backslash reaches the
			// code namespace.
			textBox_Namespace.Text = classe["__NAMESPACE"].ToString().Replace('\\', '.');
			comboBox_Langage.SelectedIndex = 0;
		}

		private void button_Parcourir_Click(object sender, EventArgs e)
		{
			// FilterIndex is one-based, so combo index 0 (C#) picks the *.cs filter and index 1
			// (Visual Basic) picks the *.vb one.
			saveFileDialog.FilterIndex = comboBox_Langage.SelectedIndex + 1;
			saveFileDialog.FileName = classe_generee["__CLASS"].ToString() + (comboBox_Langage.SelectedIndex == 0 ? ".cs" : ".vb");

			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				textBox_Fichier.Text = saveFileDialog.FileName;
			}
		}

		private void button_Generer_Click(object sender, EventArgs e)
		{
			if (textBox_Fichier.Text.Trim().Length == 0)
			{
				label_Resultat.Text = "Choose the file to write.";
				return;
			}

			CodeLanguage langage = comboBox_Langage.SelectedIndex == 0 ? CodeLanguage.CSharp : CodeLanguage.VB;

			// Both a false return and an exception are reported in label_Resultat and leave the
			// dialog open for another try.
			try
			{
				if (classe_generee.GetStronglyTypedClassCode(langage, textBox_Fichier.Text, textBox_Namespace.Text))
				{
					label_Resultat.Text = "Class written to " + textBox_Fichier.Text;
				}
				else
				{
					label_Resultat.Text = "The class could not be generated.";
				}
			}
			catch (Exception ex)
			{
				label_Resultat.Text = "The class could not be generated : " + ex.Message;
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label_Classe = new Label();
			this.label_Langage = new Label();
			this.comboBox_Langage = new ComboBox();
			this.label_Namespace = new Label();
			this.textBox_Namespace = new TextBox();
			this.label_Fichier = new Label();
			this.textBox_Fichier = new TextBox();
			this.button_Parcourir = new Button();
			this.label_Resultat = new Label();
			this.button_Generer = new Button();
			this.button_Annuler = new Button();
			this.saveFileDialog = new SaveFileDialog();
			this.SuspendLayout();
			// 
			// label_Classe
			// 
			this.label_Classe.Location = new System.Drawing.Point(8, 8);
			this.label_Classe.Name = "label_Classe";
			this.label_Classe.Size = new System.Drawing.Size(384, 20);
			this.label_Classe.TabIndex = 0;
			this.label_Classe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label_Langage
			// 
			this.label_Langage.Location = new System.Drawing.Point(8, 36);
			this.label_Langage.Name = "label_Langage";
			this.label_Langage.Size = new System.Drawing.Size(72, 20);
			this.label_Langage.TabIndex = 1;
			this.label_Langage.Text = "Language : ";
			this.label_Langage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// comboBox_Langage
			// 
			this.comboBox_Langage.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBox_Langage.Items.AddRange(new object[] {
																 "C#",
																 "Visual Basic"});
			this.comboBox_Langage.Location = new System.Drawing.Point(80, 36);
			this.comboBox_Langage.Name = "comboBox_Langage";
			this.comboBox_Langage.Size = new System.Drawing.Size(312, 21);
			this.comboBox_Langage.TabIndex = 2;
			// 
			// label_Namespace
			// 
			this.label_Namespace.Location = new System.Drawing.Point(8, 64);
			this.label_Namespace.Name = "label_Namespace";
			this.label_Namespace.Size = new System.Drawing.Size(72, 20);
			this.label_Namespace.TabIndex = 3;
			this.label_Namespace.Text = "Namespace : ";
			this.label_Namespace.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_Namespace
			// 
			this.textBox_Namespace.Location = new System.Drawing.Point(80, 64);
			this.textBox_Namespace.Name = "textBox_Namespace";
			this.textBox_Namespace.Size = new System.Drawing.Size(312, 20);
			this.textBox_Namespace.TabIndex = 4;
			// 
			// label_Fichier
			// 
			this.label_Fichier.Location = new System.Drawing.Point(8, 92);
			this.label_Fichier.Name = "label_Fichier";
			this.label_Fichier.Size = new System.Drawing.Size(72, 20);
			this.label_Fichier.TabIndex = 5;
			this.label_Fichier.Text = "File : ";
			this.label_Fichier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox_Fichier
			// 
			this.textBox_Fichier.Location = new System.Drawing.Point(80, 92);
			this.textBox_Fichier.Name = "textBox_Fichier";
			this.textBox_Fichier.Size = new System.Drawing.Size(280, 20);
			this.textBox_Fichier.TabIndex = 6;
			// 
			// button_Parcourir
			// 
			this.button_Parcourir.Location = new System.Drawing.Point(364, 91);
			this.button_Parcourir.Name = "button_Parcourir";
			this.button_Parcourir.Size = new System.Drawing.Size(28, 22);
			this.button_Parcourir.TabIndex = 7;
			this.button_Parcourir.Text = "...";
			this.button_Parcourir.Click += new System.EventHandler(this.button_Parcourir_Click);
			// 
			// label_Resultat
			// 
			this.label_Resultat.Location = new System.Drawing.Point(8, 120);
			this.label_Resultat.Name = "label_Resultat";
			this.label_Resultat.Size = new System.Drawing.Size(384, 32);
			this.label_Resultat.TabIndex = 8;
			// 
			// button_Generer
			// 
			this.button_Generer.Location = new System.Drawing.Point(236, 160);
			this.button_Generer.Name = "button_Generer";
			this.button_Generer.Size = new System.Drawing.Size(75, 23);
			this.button_Generer.TabIndex = 9;
			this.button_Generer.Text = "Generate";
			this.button_Generer.Click += new System.EventHandler(this.button_Generer_Click);
			// 
			// button_Annuler
			// 
			this.button_Annuler.DialogResult = DialogResult.Cancel;
			this.button_Annuler.Location = new System.Drawing.Point(317, 160);
			this.button_Annuler.Name = "button_Annuler";
			this.button_Annuler.Size = new System.Drawing.Size(75, 23);
			this.button_Annuler.TabIndex = 10;
			this.button_Annuler.Text = "Cancel";
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = "C# files (*.cs)|*.cs|Visual Basic files (*.vb)|*.vb|All files (*.*)|*.*";
			// 
			// FormGenerator
			// 
			this.AcceptButton = this.button_Generer;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.button_Annuler;
			this.ClientSize = new System.Drawing.Size(400, 192);
			this.Controls.Add(this.button_Annuler);
			this.Controls.Add(this.button_Generer);
			this.Controls.Add(this.label_Resultat);
			this.Controls.Add(this.button_Parcourir);
			this.Controls.Add(this.textBox_Fichier);
			this.Controls.Add(this.label_Fichier);
			this.Controls.Add(this.textBox_Namespace);
			this.Controls.Add(this.label_Namespace);
			this.Controls.Add(this.comboBox_Langage);
			this.Controls.Add(this.label_Langage);
			this.Controls.Add(this.label_Classe);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormGenerator";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Generate a strongly typed class";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
