/*
 * Fixed-size about box whose constructor shows the product name from the assembly's
 * AssemblyProductAttribute and the assembly version; the OK button, also the Enter key, closes it
 * with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace WMI_Explorer
{
	public class FormAbout : Form
	{
		private Label label_Nom;
		private Label label_Version;
		private Button button_OK;

		public FormAbout()
		{
			InitializeComponent();

			Assembly assembly = typeof(FormAbout).Assembly;
			label_Nom.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
			label_Version.Text = "Version " + assembly.GetName().Version.ToString();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label_Nom = new Label();
			this.label_Version = new Label();
			this.button_OK = new Button();
			this.SuspendLayout();
			// 
			// label_Nom
			// 
			this.label_Nom.Font = new System.Drawing.Font(this.Font, FontStyle.Bold);
			this.label_Nom.Location = new System.Drawing.Point(8, 8);
			this.label_Nom.Name = "label_Nom";
			this.label_Nom.Size = new System.Drawing.Size(264, 20);
			this.label_Nom.TabIndex = 0;
			this.label_Nom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_Version
			// 
			this.label_Version.Location = new System.Drawing.Point(8, 32);
			this.label_Version.Name = "label_Version";
			this.label_Version.Size = new System.Drawing.Size(264, 20);
			this.label_Version.TabIndex = 1;
			this.label_Version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button_OK
			// 
			this.button_OK.DialogResult = DialogResult.OK;
			this.button_OK.Location = new System.Drawing.Point(102, 64);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(75, 23);
			this.button_OK.TabIndex = 2;
			this.button_OK.Text = "OK";
			// 
			// FormAbout
			// 
			this.AcceptButton = this.button_OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(280, 96);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.label_Version);
			this.Controls.Add(this.label_Nom);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
