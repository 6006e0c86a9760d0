/*
 * Shows a small grid beside its own sample source, read as RTF from an embedded resource;
 * Form1_Load fills the grid and loads C#, and the radio handlers reload the chosen language.
 */
using System;
using System.IO;
using System.Windows.Forms;

using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	public partial class TutorialsHowToStart1 : System.Windows.Forms.Form
	{
		#region Init

		public TutorialsHowToStart1()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

		#endregion

		#region Form1_Load

		private void Form1_Load(object sender, EventArgs e)
		{
			LoadCode("CS");

			// Add two columns and five rows to the grid
			fGrid.Cols.Count = 2;
			fGrid.Rows.Count = 5;

			// Set some cell values
			fGrid.Cells[0, 0].Value = "Cell text";
			fGrid.Cells[2, 1].Value = 123;
		}

		#endregion

		#region LoadCode

		private void LoadCode(string lang)
		{
			// With lang "VB" the name becomes Tutorials.How_to_Start.Code.Code1VB.rtf, resolved
			// relative to this form's namespace.
			using (Stream s = GetType().Assembly.GetManifestResourceStream(GetType(), "Tutorials.How_to_Start.Code.Code1" + lang + ".rtf"))
				using (StreamReader sr = new StreamReader(s))
					fFlatRichTextBox.Rtf = sr.ReadToEnd();
		}

		private void fRadioButtonVB_CheckedChanged(object sender, EventArgs e)
		{
			// Both buttons raise CheckedChanged on a switch; only the newly checked one reloads.
			if (fRadioButtonVB.Checked)
				LoadCode("VB");
		}

		private void fRadioButtonCS_CheckedChanged(object sender, EventArgs e)
		{
			if (fRadioButtonCS.Checked)
				LoadCode("CS");
		}

		#endregion

	}

}
