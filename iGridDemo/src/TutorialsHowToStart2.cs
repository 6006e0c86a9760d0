using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	public partial class TutorialsHowToStart2 : System.Windows.Forms.Form
	{
		#region Init

		public TutorialsHowToStart2()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

		#endregion

		#region Form2_Load

		private void Form2_Load(object sender, EventArgs e)
		{
			LoadCode("CS");

			// Add two columns and five rows to the grid
			fGrid.Cols.Add("Strings", 80);
			// Row i holds the number i in column 1, so rows 0 to 4 show 1 to 5.
			fGrid.Cols.Add("Numbers");
			for (int i = 1; i <= 5; i++)
			{
				// The row must be added before its cell is set, since the index i - 1 names the
				// row just added.
				fGrid.Rows.Add();
				fGrid.Cells[i - 1, 1].Value = i;
			}

			// Set some cell values
			fGrid.Cells[0, 0].Value = "Some text";
		}

		#endregion

		#region fButtonFormat_Click

		/// <summary>
		/// Formatting changes only on the button click, so the grid first appears with default
		/// styles.
		/// </summary>
		private void fButtonFormat_Click(object sender, EventArgs e)
		{
			// Change the BackColor and Font of a single cell
			fGrid.Cells[0, 0].BackColor = Color.AliceBlue;
			fGrid.Cells[0, 0].Font = new Font("Arial", 10, FontStyle.Bold);

			// Change the TextAlign and BackColor of an entire Column
			iGCellStyle cs = fGrid.Cols[1].CellStyle;
			// Setting the column's cell style changes every cell in column 1, including rows added
			// later.
			cs.TextAlign = iGContentAlignment.MiddleRight;
			cs.BackColor = Color.BurlyWood;
		}

		#endregion

		#region LoadCode

		private void LoadCode(string lang)
		{
			using (Stream s = GetType().Assembly.GetManifestResourceStream(GetType(), "Tutorials.How_to_Start.Code.Code2" + lang + ".rtf"))
				using (StreamReader sr = new StreamReader(s))
					fFlatRichTextBox.Rtf = sr.ReadToEnd();
		}

		/// <summary>
		/// Each click raises CheckedChanged on both buttons, so the Checked test keeps the code
		/// from loading twice.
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
