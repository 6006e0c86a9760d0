using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using EvteRio.Windows.iGridLib;
using System.Drawing.Drawing2D;

namespace iGridDemo
{
	public partial class TutorialsHowToStart3 : System.Windows.Forms.Form
	{
		#region Init

		public TutorialsHowToStart3()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

		#endregion

		#region Form3_Load

		private void Form3_Load(object sender, EventArgs e)
		{
			LoadCode("CS");

			// BeginUpdate holds back redraws while the grid is set up and filled; the finally
			// block makes sure EndUpdate always runs, even if a step throws.
			fGrid.BeginUpdate();
			try
			{
				// Make the grid Read-Only
				fGrid.ReadOnly = true;

				// Only show the horizontal Grid Lines
				fGrid.GridLines.Mode = iGGridLinesMode.HorizontalLines;

				// Change the DashStyle of the Grid Lines
				fGrid.GridLines.Horizontal.DashStyle = DashStyle.Dash;

				// Allow the user to select entire Rows only
				fGrid.RowMode = true;

				// Hide the Focus Rectangle
				fGrid.FocusRect = false;

				// Change the appearance of the Selected Rows
				fGrid.SelCellsBackColor = SystemColors.Info;
				fGrid.SelCellsForeColor = SystemColors.InfoText;

				// Add three columns
				fGrid.Cols.Add("Col1");
				// The fill loop and AutoWidth below use Cols.Count and index 2, so all three
				// columns must exist first.
				fGrid.Cols.Add("Col2");
				fGrid.Cols.Add("Col3");

				// 50 Rows
				fGrid.Rows.Count = 50;

				// Fill the grid
				for (int r = 0; r < fGrid.Rows.Count; r++)
					for (int c = 0; c < fGrid.Cols.Count; c++)
						fGrid.Cells[r, c].Value = "R" + r.ToString() + "C" + c.ToString();

				// Change the width of the third Column
				fGrid.Cols[2].AutoWidth();

				// Change the appearance of the Header
				fGrid.Header.Font = new Font(Font, FontStyle.Bold);
			}
			finally
			{
				fGrid.EndUpdate();
			}
		}

		#endregion

		#region LoadCode

		private void LoadCode(string lang)
		{
			using (Stream s = GetType().Assembly.GetManifestResourceStream(GetType(), "Tutorials.How_to_Start.Code.Code3" + lang + ".rtf"))
				using (StreamReader sr = new StreamReader(s))
					fFlatRichTextBox.Rtf = sr.ReadToEnd();
		}

		/// <summary>
		/// Only the newly checked button reloads the code, so one switch loads one file.
		/// </summary>
		private void fRadioButtonVB_CheckedChanged(object sender, EventArgs e)
		{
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
