/*
 * Lets the user edit each setting in its own text box. The constructor loads the saved settings
 * into a private DpConfiguration and copies each field into its box. The OK handler copies the
 * boxes back and saves the file, while Cancel leaves the file with its earlier values. Because
 * this form has its own instance, any other DpConfiguration object keeps the values it already
 * loaded until it calls Reload again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace draterex.FpMLPowerStation
{
    /// <summary>
    /// Tools > Options: one labelled text box per setting. OK saves the settings, Cancel leaves
    /// them as they were saved.
    /// </summary>
    public class FrmOptions : Form
    {
        private TextBox txtDataFolder;
        private TextBox txtSchemaFile;
        private TextBox txtSchemeFile;
        private TextBox txtRequired;
        private TextBox txtEmpty;
        private TextBox txtColorElement;
        private TextBox txtColorAttribute;
        private TextBox txtColorValue;
        private Button btnOk;
        private Button btnCancel;
        /// <summary>
        /// Private instance, filled by Reload in the constructor and written back only by the OK
        /// handler.
        /// </summary>
        DpConfiguration config = new DpConfiguration();

        public FrmOptions()
        {
            InitializeComponent();
            config.Reload();
            txtDataFolder.Text = config.dataFolder;
            txtSchemaFile.Text = config.schemaFile;
            txtSchemeFile.Text = config.schemeFile;
            txtRequired.Text = config.strRequired;
            txtEmpty.Text = config.strEmpty;
            txtColorElement.Text = config.colorXmlElement;
            txtColorAttribute.Text = config.colorXmlAttribute;
            txtColorValue.Text = config.colorXmlValue;
        }

        /// <summary>
        /// Places row n at a 28-pixel step, with the label 3 pixels lower so its text lines up with
        /// the box. For example, row 3 puts the label at y 99 and the box at y 96, and row 7 puts
        /// the box at y 208, above the buttons at y 240.
        /// </summary>
        private TextBox AddSetting(string label, int row)
        {
            Label l = new Label();
            l.Text = label;
            l.Location = new Point(12, 15 + row * 28);
            l.Size = new Size(130, 20);
            TextBox t = new TextBox();
            t.Location = new Point(150, 12 + row * 28);
            t.Size = new Size(380, 20);
            // Adds both controls to the form directly and returns only the box, which the caller
            // keeps in a field so it can be read later.
            this.Controls.Add(l);
            this.Controls.Add(t);
            return t;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.txtDataFolder = AddSetting("Data folder", 0);
            this.txtSchemaFile = AddSetting("Schema file", 1);
            this.txtSchemeFile = AddSetting("Scheme file", 2);
            this.txtRequired = AddSetting("Required text", 3);
            this.txtEmpty = AddSetting("Empty text", 4);
            this.txtColorElement = AddSetting("Element colour", 5);
            this.txtColorAttribute = AddSetting("Attribute colour", 6);
            this.txtColorValue = AddSetting("Value colour", 7);
            // 
            // btnOk
            // 
            this.btnOk = new System.Windows.Forms.Button();
            this.btnOk.Location = new System.Drawing.Point(374, 240);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "OK";
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCancel.Location = new System.Drawing.Point(455, 240);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // FrmOptions
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(544, 275);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Copies every box back, changed or not, so the saved file then holds all eight settings
        /// exactly as typed.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            config.dataFolder = txtDataFolder.Text;
            config.schemaFile = txtSchemaFile.Text;
            config.schemeFile = txtSchemeFile.Text;
            config.strRequired = txtRequired.Text;
            config.strEmpty = txtEmpty.Text;
            config.colorXmlElement = txtColorElement.Text;
            config.colorXmlAttribute = txtColorAttribute.Text;
            config.colorXmlValue = txtColorValue.Text;
            config.Save();
        }
    }
}
