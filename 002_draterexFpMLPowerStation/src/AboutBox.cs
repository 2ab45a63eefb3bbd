/*
 * Builds the dialog's controls first and only then fills them, because the labels and text box
 * exist only after InitializeComponent has run; every text shown comes from the running assembly's
 * attributes and its name, so the dialog has no text of its own to keep up to date.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace draterex.FpMLPowerStation
{
    /// <summary>
    /// Help > About: the program's name, version, copyright and description, read from its
    /// assembly attributes.
    /// </summary>
    public class AboutBox : Form
    {
        private Label lblProduct;
        private Label lblVersion;
        private Label lblCopyright;
        private TextBox txtDescription;
        private Button okButton;

        public AboutBox()
        {
            InitializeComponent();
            Assembly a = Assembly.GetExecutingAssembly();
            this.Text = "About " + Attribute<AssemblyProductAttribute>(a).Product;
            this.lblProduct.Text = Attribute<AssemblyProductAttribute>(a).Product;
            this.lblVersion.Text = "Version " + a.GetName().Version;
            this.lblCopyright.Text = Attribute<AssemblyCopyrightAttribute>(a).Copyright;
            this.txtDescription.Text = Attribute<AssemblyDescriptionAttribute>(a).Description;
        }

        /// <summary>
        /// Looks up the attribute of type T on the assembly and casts it to T; when the assembly
        /// carries no such attribute the result is null.
        /// </summary>
        private static T Attribute<T>(Assembly a) where T : System.Attribute
        {
            return (T)System.Attribute.GetCustomAttribute(a, typeof(T));
        }

        private void InitializeComponent()
        {
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(12, 12);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(360, 20);
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(12, 38);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(360, 20);
            // 
            // lblCopyright
            // 
            this.lblCopyright.Location = new System.Drawing.Point(12, 64);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(360, 20);
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(12, 90);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.Size = new System.Drawing.Size(360, 80);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(297, 180);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "&OK";
            // 
            // AboutBox
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(384, 215);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
