/*
 * Sets up a grid with a text column, a check box column, a combo column and a column with an
 * ellipsis button, next to option controls that switch the grid's edit behaviour. The load handler
 * builds the columns first, then adds ten rows and fits the column widths to their content. The
 * two radio buttons and the check box write straight into the grid's SingleClickEdit and
 * ShowControlsInAllCells properties.
 */
using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	/// <summary>
	/// Summary description for FormSingleClickEditMode.
	/// </summary>
	public class FormSingleClickEditMode : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel fPanelOptions;
		private System.Windows.Forms.RadioButton fRadioButtonSingleEditClickMode;
		private System.Windows.Forms.RadioButton fRadioButtonNormalEditMode;
		private System.Windows.Forms.CheckBox fCheckBoxShowControlsInAllCells;
		private System.Windows.Forms.Panel fPanelGrid;

		public FormSingleClickEditMode()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The default cell value is set before any column is added, so the columns created below
		/// start from "Value1".
		/// </summary>
		private void FormEditingModes_Load(object sender, System.EventArgs e)
		{
			// set the default value of the single column
			fGrid.DefaultCol.DefaultCellValue = "Value1";
			fGrid.Cols.Add("Text");
			// create a check box column with the default value checked
			iGCol checkCol = fGrid.Cols.Add("Check");
			// adjust the general type of cell in this column to be a CheckBox
			checkCol.CellStyle.Type = iGCellType.Check;
			// the check box cells are centered
			checkCol.CellStyle.ImageAlign = iGContentAlignment.MiddleCenter;
			// Set before the rows are added, so the ten rows from AddRange start with this cell
			// checked.
			checkCol.DefaultCellValue = true;
			// create a custom combo box column
			iGDropDownList ddl = new iGDropDownList();
			// These item values are plain strings, so "Value1" matches the default cell value
			// given above.
			ddl.Items.Add("Value1");
			ddl.Items.Add("Value2");
			ddl.Items.Add("Value3");
			iGCol comboCol = fGrid.Cols.Add("Combo");
			comboCol.CellStyle.DropDownControl = ddl;
			// we set the TypeFlags to show just the combo box
			comboCol.CellStyle.TypeFlags = iGCellTypeFlags.NoTextEdit;
			// add a column with an ellipsis button
			fGrid.Cols.Add("With Ellipsis Button").CellStyle.TypeFlags =
				iGCellTypeFlags.HasEllipsisButton;
			// set the height of the rows
			fGrid.DefaultRow.Height = fGrid.GetPreferredRowHeight(true, false);
			// create an initial set of rows
			fGrid.Rows.AddRange(10);
			// now adjust the columns to display their own content
			fGrid.Cols.AutoWidth();
		}

		/// <summary>
		/// DrawAsFocused is held true only while the modal message box is open, so the focused
		/// cell's rectangle stays visible behind it.
		/// </summary>
		private void fGrid_CellEllipsisButtonClick(object sender, iGEllipsisButtonClickEventArgs e)
		{
			// set the DrawAsFocused so we could see the focused cell rectangle
			fGrid.DrawAsFocused = true;
			System.Windows.Forms.MessageBox.Show("Ellipsis button clicked.");
			// unset the DrawAsFocused
			fGrid.DrawAsFocused = false;
			// activate the grid
			fGrid.Focus();
		}

		/// <summary>
		/// CheckedChanged is raised on the button being unchecked too, so only the newly checked
		/// button may write SingleClickEdit.
		/// </summary>
		private void fRadioButtonNormalEditMode_CheckedChanged(object sender, System.EventArgs e)
		{
			if (fRadioButtonNormalEditMode.Checked)
			{
				fGrid.SingleClickEdit = false;
			}
		}

		private void fRadioButtonSingleClickEditMode_CheckedChanged(object sender, System.EventArgs e)
		{
			if (fRadioButtonSingleEditClickMode.Checked)
			{
				fGrid.SingleClickEdit = true;
			}
		}

		private void fCheckBoxShowControlsInAllCells_CheckedChanged(object sender, System.EventArgs e)
		{
			// The check box state is copied straight into the grid on each change.
			fGrid.ShowControlsInAllCells = fCheckBoxShowControlsInAllCells.Checked;
		}

		#region Windows Form Designer generated code
		private EvteRio.Windows.iGridLib.iGrid fGrid;

		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
			this.fPanelOptions = new System.Windows.Forms.Panel();
			this.fCheckBoxShowControlsInAllCells = new System.Windows.Forms.CheckBox();
			this.fRadioButtonSingleEditClickMode = new System.Windows.Forms.RadioButton();
			this.fRadioButtonNormalEditMode = new System.Windows.Forms.RadioButton();
			this.fPanelGrid = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
			this.fPanelOptions.SuspendLayout();
			this.fPanelGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// fGrid
			// 
			this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Single;
			this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fGrid.Location = new System.Drawing.Point(8, 8);
			this.fGrid.Name = "fGrid";
			this.fGrid.Size = new System.Drawing.Size(329, 285);
			this.fGrid.TabIndex = 0;
			this.fGrid.CellEllipsisButtonClick += new EvteRio.Windows.iGridLib.iGEllipsisButtonClickEventHandler(this.fGrid_CellEllipsisButtonClick);
			// 
			// fPanelOptions
			// 
			this.fPanelOptions.Controls.Add(this.fCheckBoxShowControlsInAllCells);
			this.fPanelOptions.Controls.Add(this.fRadioButtonSingleEditClickMode);
			this.fPanelOptions.Controls.Add(this.fRadioButtonNormalEditMode);
			this.fPanelOptions.Dock = System.Windows.Forms.DockStyle.Right;
			this.fPanelOptions.Location = new System.Drawing.Point(345, 0);
			this.fPanelOptions.Name = "fPanelOptions";
			this.fPanelOptions.Size = new System.Drawing.Size(187, 301);
			this.fPanelOptions.TabIndex = 1;
			// 
			// fCheckBoxShowControlsInAllCells
			// 
			this.fCheckBoxShowControlsInAllCells.AutoSize = true;
			this.fCheckBoxShowControlsInAllCells.Checked = true;
			this.fCheckBoxShowControlsInAllCells.CheckState = System.Windows.Forms.CheckState.Checked;
			this.fCheckBoxShowControlsInAllCells.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fCheckBoxShowControlsInAllCells.Location = new System.Drawing.Point(8, 79);
			this.fCheckBoxShowControlsInAllCells.Name = "fCheckBoxShowControlsInAllCells";
			this.fCheckBoxShowControlsInAllCells.Size = new System.Drawing.Size(178, 21);
			this.fCheckBoxShowControlsInAllCells.TabIndex = 2;
			this.fCheckBoxShowControlsInAllCells.Text = "Show Controls in all Cells";
			this.fCheckBoxShowControlsInAllCells.CheckedChanged += new System.EventHandler(this.fCheckBoxShowControlsInAllCells_CheckedChanged);
			// 
			// fRadioButtonSingleEditClickMode
			// 
			this.fRadioButtonSingleEditClickMode.AutoSize = true;
			this.fRadioButtonSingleEditClickMode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fRadioButtonSingleEditClickMode.Location = new System.Drawing.Point(8, 35);
			this.fRadioButtonSingleEditClickMode.Name = "fRadioButtonSingleEditClickMode";
			this.fRadioButtonSingleEditClickMode.Size = new System.Drawing.Size(158, 21);
			this.fRadioButtonSingleEditClickMode.TabIndex = 1;
			this.fRadioButtonSingleEditClickMode.Text = "Single-Click Edit Mode";
			this.fRadioButtonSingleEditClickMode.CheckedChanged += new System.EventHandler(this.fRadioButtonSingleClickEditMode_CheckedChanged);
			// 
			// fRadioButtonNormalEditMode
			// 
			this.fRadioButtonNormalEditMode.AutoSize = true;
			this.fRadioButtonNormalEditMode.Checked = true;
			this.fRadioButtonNormalEditMode.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.fRadioButtonNormalEditMode.Location = new System.Drawing.Point(8, 8);
			this.fRadioButtonNormalEditMode.Name = "fRadioButtonNormalEditMode";
			this.fRadioButtonNormalEditMode.Size = new System.Drawing.Size(133, 21);
			this.fRadioButtonNormalEditMode.TabIndex = 0;
			this.fRadioButtonNormalEditMode.TabStop = true;
			this.fRadioButtonNormalEditMode.Text = "Normal Edit Mode";
			this.fRadioButtonNormalEditMode.CheckedChanged += new System.EventHandler(this.fRadioButtonNormalEditMode_CheckedChanged);
			// 
			// fPanelGrid
			// 
			this.fPanelGrid.Controls.Add(this.fGrid);
			this.fPanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fPanelGrid.Location = new System.Drawing.Point(0, 0);
			this.fPanelGrid.Name = "fPanelGrid";
			this.fPanelGrid.Padding = new System.Windows.Forms.Padding(8);
			this.fPanelGrid.Size = new System.Drawing.Size(345, 301);
			this.fPanelGrid.TabIndex = 2;
			// 
			// FormSingleClickEditMode
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(532, 301);
			this.Controls.Add(this.fPanelGrid);
			this.Controls.Add(this.fPanelOptions);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "FormSingleClickEditMode";
			this.Text = "Single-Click Edit Mode";
			this.Load += new System.EventHandler(this.FormEditingModes_Load);
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
			this.fPanelOptions.ResumeLayout(false);
			this.fPanelOptions.PerformLayout();
			this.fPanelGrid.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
