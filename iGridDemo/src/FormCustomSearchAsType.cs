/*
 * Fills a two-column grid with 10000 rows of row numbers and random lower-case strings, then
 * filters the rows by the search box text in one of two ways, chosen by the radio buttons. In
 * built-in mode, the grid's search-as-type engine does the filtering; on load it is set to a
 * Contains match on column 1. In custom mode that engine is switched off, and Filter sets each
 * row's Visible flag itself. Apply resizes the row set, fills only the new rows and clears the
 * search box, which runs Filter again through TextChanged.
 */
using System;
using System.Text;
using System.Windows.Forms;

using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	/// <summary>
	/// Shows built-in and custom search-as-type filtering.
	/// </summary>
	public class FormCustomSearchAsType : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel fPanelSearch;
		private System.Windows.Forms.TextBox fTextBoxSearch;
		private System.Windows.Forms.Button fButtonApply;
		private System.Windows.Forms.TextBox fTextBoxRowCount;
		private System.Windows.Forms.Label fLabelSearch;
		private System.Windows.Forms.Panel fPanelRowCount;
		private System.Windows.Forms.RadioButton fRadioButtonCustom;
		private System.Windows.Forms.GroupBox fGroupBoxRowCount;
		private System.Windows.Forms.RadioButton fRadioButtonBuiltIn;
		private iGrid fGrid;
		private Panel fPanelGrid;

		public FormCustomSearchAsType()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Column 0 holds the row index and cannot be moved or resized, and column 1 holds the
		/// string that both filtering modes search. BeginUpdate and EndUpdate sit in try/finally so
		/// the update batch is closed even if a step throws.
		/// </summary>
		private void FormSearchAsType_Load(object sender, EventArgs e)
		{
			fGrid.BeginUpdate();

			try
			{
				iGCol indexCol = fGrid.Cols.Add("Index");
				indexCol.AllowMoving = false;
				indexCol.AllowSizing = false;

				fGrid.Cols.Add("Name", 800);

				fGrid.Rows.AddRange(10000);

				FillCells(0);

				// resize columns automatically
				fGrid.AutoResizeCols = true;

				// setup automatic search mode
				fGrid.SearchAsType.Mode = iGSearchAsTypeMode.Filter;
				fGrid.SearchAsType.MatchRule = iGMatchRule.Contains; 

				// search column
				fGrid.SearchAsType.SearchCol = fGrid.Cols[1];

				// no autocancel after clicked outside of the grid
				fGrid.SearchAsType.AutoCancel = false;

				// keep the current row when filtering
				fGrid.SearchAsType.FilterKeepCurRow = true;

                fGrid.SearchAsType.DisplayKeyboardHint = false;
				// do not show the search text in the grid
				fGrid.SearchAsType.DisplaySearchText = false;
			}
			finally
			{
				fGrid.EndUpdate();
			}

			// Shows the starting count of 10000, so Apply begins from the grid's real size.
			fTextBoxRowCount.Text = fGrid.Rows.Count.ToString();
		}

		/// <summary>
		/// Marks every key press in the grid as handled, so the search box is the only place search
		/// text is entered.
		/// </summary>
		private void fGrid_KeyPress(object sender, KeyPressEventArgs e)
		{
			// prevent user from changing cell values directly in the grid
			e.Handled = true;
		}

		/// <summary>
		/// Fills rows from the last one down to startRowIndex, so passing the old row count fills
		/// only rows added since then. For example, growing from 10000 to 10005 fills rows 10004
		/// down to 10000.
		/// </summary>
		private void FillCells(int startRowIndex)
		{
			Random random = new Random();

			// fill only ranges of added rows
			for (int i = fGrid.Rows.Count - 1; i >= startRowIndex; i--)
			{
				fGrid.Cells[i, 0].Value = i;

				// fill column 1 with a random character string
				fGrid.Cells[i, 1].Value = GetRandomString(random);
			}

		}

		/// <summary>
		/// The builder's capacity is a random length from 10 to 49, and the loop appends one
		/// character per unit of capacity, so the string has exactly that length. Next('a', 'z')
		/// excludes its upper bound, so the characters run from 'a' to 'y'.
		/// </summary>
		private string GetRandomString(Random random)
		{
			StringBuilder builder = new StringBuilder(random.Next(10, 50));

			for (int i = 0; i < builder.Capacity; i++)
			{
				builder.Append((char)random.Next('a', 'z'));
			}

			return builder.ToString();
		}

		/// <summary>
		/// Both radio buttons are wired to this handler, so one switch raises it twice: once for
		/// the button that unchecks and once for the one that checks. Each call reads the current
		/// Checked state, so both runs apply the same mode.
		/// </summary>
		private void fRadioButtonBuiltInCustom_CheckedChanged(object sender, EventArgs e)
		{
			if (fRadioButtonBuiltIn.Checked)
			{
				fGrid.SearchAsType.Mode = iGSearchAsTypeMode.Filter;
			}
			else
			{
                // turn off built-in search-as-type
				fGrid.SearchAsType.Mode = iGSearchAsTypeMode.None;
			}

			// activate the filtering with existing search text
			Filter();
		}

		private void fTextBoxSearch_TextChanged(object sender, EventArgs e)
		{
			Filter();
		}

		/// <summary>
		/// In custom mode an empty search text matches every row, because IndexOf with an empty
		/// string returns 0, so clearing the box shows all rows again.
		/// </summary>
		private void Filter()
		{
			string searchText = fTextBoxSearch.Text;

			if (fRadioButtonBuiltIn.Checked)
			{
				// built in search, grid does heavy lifting
                fGrid.SearchAsType.SearchText = searchText;
			}
			else
			{
                // custom filtering
				fGrid.BeginUpdate();

				try
				{
					// filter it manually by setting each row's Visible property
					for (int i = fGrid.Rows.Count - 1; i >= 0; i--)
					{
						// case-insensitive, culture-aware match
						bool visible = (fGrid.Cells[i, 1].Text.IndexOf(searchText, StringComparison.CurrentCultureIgnoreCase) >= 0);

						// mark the row as visible or not visible
						fGrid.Rows[i].Visible = visible;
					}
				}
				finally
				{
					fGrid.EndUpdate();
				}
			}
		}

		/// <summary>
		/// Text that is not a number, or a negative number, leaves the grid unchanged, and the
		/// early return still runs the finally block, so EndUpdate always follows BeginUpdate.
		/// Clearing the search box last fires TextChanged, which reruns Filter over the new row
		/// set.
		/// </summary>
		private void fButtonApply_Click(object sender, EventArgs e)
		{
			fGrid.BeginUpdate();

			try
			{
				// store the current row count
				int lastRowCount = fGrid.Rows.Count;

				// Updates the rowcount in the grid
				int newRowCount;
				if (!int.TryParse(fTextBoxRowCount.Text, out newRowCount) || newRowCount < 0)
					return;
				fGrid.Rows.Count = newRowCount;

				// fill cells for newly added rows
				if (lastRowCount < newRowCount)
				{
					// fill cells of only new rows
					FillCells(lastRowCount);
				}

				// clear fTextSearch content
				fTextBoxSearch.Text = String.Empty;				
			}
			finally
			{
				// restore earlier state
				fGrid.EndUpdate();

			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.fTextBoxSearch = new System.Windows.Forms.TextBox();
			this.fPanelSearch = new System.Windows.Forms.Panel();
			this.fLabelSearch = new System.Windows.Forms.Label();
			this.fButtonApply = new System.Windows.Forms.Button();
			this.fTextBoxRowCount = new System.Windows.Forms.TextBox();
			this.fPanelRowCount = new System.Windows.Forms.Panel();
			this.fGroupBoxRowCount = new System.Windows.Forms.GroupBox();
			this.fRadioButtonCustom = new System.Windows.Forms.RadioButton();
			this.fRadioButtonBuiltIn = new System.Windows.Forms.RadioButton();
			this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
			this.fPanelGrid = new System.Windows.Forms.Panel();
			this.fPanelSearch.SuspendLayout();
			this.fPanelRowCount.SuspendLayout();
			this.fGroupBoxRowCount.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
			this.fPanelGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// fTextBoxSearch
			// 
			this.fTextBoxSearch.Location = new System.Drawing.Point(163, 8);
			this.fTextBoxSearch.Name = "fTextBoxSearch";
			this.fTextBoxSearch.Size = new System.Drawing.Size(261, 23);
			this.fTextBoxSearch.TabIndex = 1;
			this.fTextBoxSearch.TextChanged += new System.EventHandler(this.fTextBoxSearch_TextChanged);
			// 
			// fPanelSearch
			// 
			this.fPanelSearch.Controls.Add(this.fLabelSearch);
			this.fPanelSearch.Controls.Add(this.fTextBoxSearch);
			this.fPanelSearch.Dock = System.Windows.Forms.DockStyle.Top;
			this.fPanelSearch.Location = new System.Drawing.Point(0, 0);
			this.fPanelSearch.Name = "fPanelSearch";
			this.fPanelSearch.Size = new System.Drawing.Size(597, 39);
			this.fPanelSearch.TabIndex = 0;
			// 
			// fLabelSearch
			// 
			this.fLabelSearch.AutoSize = true;
			this.fLabelSearch.Location = new System.Drawing.Point(10, 11);
			this.fLabelSearch.Name = "fLabelSearch";
			this.fLabelSearch.Size = new System.Drawing.Size(147, 16);
			this.fLabelSearch.TabIndex = 0;
			this.fLabelSearch.Text = "Show Names Containing";
			this.fLabelSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// fButtonApply
			// 
			this.fButtonApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fButtonApply.Location = new System.Drawing.Point(105, 16);
			this.fButtonApply.Name = "fButtonApply";
			this.fButtonApply.Size = new System.Drawing.Size(87, 28);
			this.fButtonApply.TabIndex = 1;
			this.fButtonApply.Text = "Apply";
			this.fButtonApply.Click += new System.EventHandler(this.fButtonApply_Click);
			// 
			// fTextBoxRowCount
			// 
			this.fTextBoxRowCount.Location = new System.Drawing.Point(10, 18);
			this.fTextBoxRowCount.Name = "fTextBoxRowCount";
			this.fTextBoxRowCount.Size = new System.Drawing.Size(87, 23);
			this.fTextBoxRowCount.TabIndex = 0;
			// 
			// fPanelRowCount
			// 
			this.fPanelRowCount.Controls.Add(this.fGroupBoxRowCount);
			this.fPanelRowCount.Controls.Add(this.fRadioButtonCustom);
			this.fPanelRowCount.Controls.Add(this.fRadioButtonBuiltIn);
			this.fPanelRowCount.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.fPanelRowCount.Location = new System.Drawing.Point(0, 432);
			this.fPanelRowCount.Name = "fPanelRowCount";
			this.fPanelRowCount.Size = new System.Drawing.Size(597, 66);
			this.fPanelRowCount.TabIndex = 2;
			// 
			// fGroupBoxRowCount
			// 
			this.fGroupBoxRowCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.fGroupBoxRowCount.Controls.Add(this.fTextBoxRowCount);
			this.fGroupBoxRowCount.Controls.Add(this.fButtonApply);
			this.fGroupBoxRowCount.Location = new System.Drawing.Point(381, 7);
			this.fGroupBoxRowCount.Name = "fGroupBoxRowCount";
			this.fGroupBoxRowCount.Size = new System.Drawing.Size(202, 50);
			this.fGroupBoxRowCount.TabIndex = 2;
			this.fGroupBoxRowCount.TabStop = false;
			this.fGroupBoxRowCount.Text = "Row Count:";
			// 
			// fRadioButtonCustom
			// 
			this.fRadioButtonCustom.AutoSize = true;
			this.fRadioButtonCustom.Location = new System.Drawing.Point(14, 36);
			this.fRadioButtonCustom.Name = "fRadioButtonCustom";
			this.fRadioButtonCustom.Size = new System.Drawing.Size(299, 20);
			this.fRadioButtonCustom.TabIndex = 1;
			this.fRadioButtonCustom.Text = "Use Custom Approach and Filter Rows Manually";
			this.fRadioButtonCustom.UseVisualStyleBackColor = true;
			this.fRadioButtonCustom.CheckedChanged += new System.EventHandler(this.fRadioButtonBuiltInCustom_CheckedChanged);
			// 
			// fRadioButtonBuiltIn
			// 
			this.fRadioButtonBuiltIn.AutoSize = true;
			this.fRadioButtonBuiltIn.Checked = true;
			this.fRadioButtonBuiltIn.Location = new System.Drawing.Point(14, 7);
			this.fRadioButtonBuiltIn.Name = "fRadioButtonBuiltIn";
			this.fRadioButtonBuiltIn.Size = new System.Drawing.Size(260, 20);
			this.fRadioButtonBuiltIn.TabIndex = 0;
			this.fRadioButtonBuiltIn.TabStop = true;
			this.fRadioButtonBuiltIn.Text = "Use Built-in Search-as-Type Functionality";
			this.fRadioButtonBuiltIn.UseVisualStyleBackColor = true;
			this.fRadioButtonBuiltIn.CheckedChanged += new System.EventHandler(this.fRadioButtonBuiltInCustom_CheckedChanged);
			// 
			// fGrid
			// 
			this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Flat;
			this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fGrid.Location = new System.Drawing.Point(8, 8);
			this.fGrid.Name = "fGrid";
			this.fGrid.ReadOnly = true;
			this.fGrid.RowMode = true;
			this.fGrid.Size = new System.Drawing.Size(581, 377);
			this.fGrid.TabIndex = 1;
			this.fGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fGrid_KeyPress);
			// 
			// fPanelGrid
			// 
			this.fPanelGrid.Controls.Add(this.fGrid);
			this.fPanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fPanelGrid.Location = new System.Drawing.Point(0, 39);
			this.fPanelGrid.Name = "fPanelGrid";
			this.fPanelGrid.Padding = new System.Windows.Forms.Padding(8);
			this.fPanelGrid.Size = new System.Drawing.Size(597, 393);
			this.fPanelGrid.TabIndex = 3;
			// 
			// FormCustomSearchAsType
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(597, 498);
			this.Controls.Add(this.fPanelGrid);
			this.Controls.Add(this.fPanelRowCount);
			this.Controls.Add(this.fPanelSearch);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Name = "FormCustomSearchAsType";
			this.Text = "Custom Search-as-Type";
			this.Load += new System.EventHandler(this.FormSearchAsType_Load);
			this.fPanelSearch.ResumeLayout(false);
			this.fPanelSearch.PerformLayout();
			this.fPanelRowCount.ResumeLayout(false);
			this.fPanelRowCount.PerformLayout();
			this.fGroupBoxRowCount.ResumeLayout(false);
			this.fGroupBoxRowCount.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
			this.fPanelGrid.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
