using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The about box shown by <see cref="iGrid.About"/>: the name, version and copyright of the
	/// library assembly and an OK button.
	/// </summary>
	internal class iGAboutForm : Form
	{
		private Label fLabelProduct;
		private Label fLabelVersion;
		private Label fLabelCopyright;
		private Button fButtonOK;

		public iGAboutForm()
		{
			Assembly assembly = typeof(iGrid).Assembly;
			AssemblyName name = assembly.GetName();

			string product = name.Name;
			// The product attribute is used only when present and non-empty; otherwise the
			// assembly's simple name stays, in the label and in the title bar.
			AssemblyProductAttribute productAttr = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
			if (productAttr != null && !string.IsNullOrEmpty(productAttr.Product))
				product = productAttr.Product;

			string copyright = string.Empty;
			AssemblyCopyrightAttribute copyrightAttr = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute));
			if (copyrightAttr != null)
				copyright = copyrightAttr.Copyright;

			fLabelProduct = new Label();
			fLabelProduct.AutoSize = true;
			// A new bold Font is built from the form's font; the form owns it, so Dispose releases
			// it.
			fLabelProduct.Font = new Font(Font, FontStyle.Bold);
			fLabelProduct.Location = new Point(12, 12);
			fLabelProduct.Text = product;

			fLabelVersion = new Label();
			fLabelVersion.AutoSize = true;
			fLabelVersion.Location = new Point(12, 40);
			fLabelVersion.Text = "Version " + name.Version;

			fLabelCopyright = new Label();
			fLabelCopyright.AutoSize = true;
			fLabelCopyright.Location = new Point(12, 62);
			fLabelCopyright.Text = copyright;

			fButtonOK = new Button();
			fButtonOK.DialogResult = DialogResult.OK;
			fButtonOK.Location = new Point(220, 96);
			fButtonOK.Size = new Size(75, 23);
			fButtonOK.Text = "OK";

			// Using one button as both accept and cancel button makes Enter and Esc both close the
			// dialog with DialogResult.OK.
			AcceptButton = fButtonOK;
			CancelButton = fButtonOK;
			ClientSize = new Size(307, 131);
			Controls.Add(fLabelProduct);
			Controls.Add(fLabelVersion);
			Controls.Add(fLabelCopyright);
			Controls.Add(fButtonOK);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "About " + product;
		}

		protected override void Dispose(bool disposing)
		{
			// Only the bold font needs releasing here; the labels and button are disposed by the
			// base Dispose as child controls.
			if (disposing && fLabelProduct != null && fLabelProduct.Font != null)
				fLabelProduct.Font.Dispose();
			base.Dispose(disposing);
		}
	}
}
