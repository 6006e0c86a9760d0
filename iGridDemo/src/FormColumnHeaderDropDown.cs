/*
 * Demonstrates drop-down lists on iGrid column headers and on one column's cells.
 * InitializeComponent builds three lists and wires the handlers. The Load handler then sets up
 * five columns and ten rows, assigns lists to the headers, and fills two cells. The buttons open
 * the third header's list from code and show its AuxValue. The grid events ask for confirmation
 * before a commit in column index 2 and block the combo button in column index 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	public class FormColumnHeaderDropDown : Form
	{
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.Button fButtonShowSelectedValue;
		internal System.Windows.Forms.Button fButtonOpenDropDownList;
		internal EvteRio.Windows.iGridLib.iGrid fGrid;
		internal EvteRio.Windows.iGridLib.iGDropDownList fDropDownListHeader1;
		internal EvteRio.Windows.iGridLib.iGDropDownList fDropDownListHeader2;
		internal EvteRio.Windows.iGridLib.iGDropDownList fDropDownListCell;
		private System.Windows.Forms.Panel fPanel;

		public FormColumnHeaderDropDown()
		{
			InitializeComponent();
		}

		private void FormColHdrDropDown_Load(System.Object sender, System.EventArgs e)
		{

			// Must stay paired with the EndUpdate call at the end of this method.
			fGrid.BeginUpdate();

			fGrid.Cols.Count = 5;

			// We assign to individual column headers special drop-down control.

			iGColHdr hdr = fGrid.Header.Cells[0, 0];
			// Headers 0 to 2 share one list instance, so all three offer the same five items.
			hdr.DropDownControl = fDropDownListHeader1;
			hdr.Value = "Header List #1";

			hdr = fGrid.Header.Cells[0, 1];
			hdr.DropDownControl = fDropDownListHeader1;
			hdr.Value = "Header List #1";

			hdr = fGrid.Header.Cells[0, 2];
			hdr.DropDownControl = fDropDownListHeader1;
			hdr.Value = "Header List #1";

			hdr = fGrid.Header.Cells[0, 3];
			hdr.DropDownControl = fDropDownListHeader2;
			hdr.Value = "Header List #2";

			hdr = fGrid.Header.Cells[0, 4];
			hdr.DropDownControl = fDropDownListCell;
			hdr.Value = "Cell List";

			// This is how we can assign drop-down list control to a column.

			fGrid.Cols[4].CellStyle.DropDownControl = fDropDownListCell;

			fGrid.Rows.Count = 10;

			// Both values match items in fDropDownListCell, the list attached to column 4.
			fGrid.Cells[0, 4].Value = "Cell Value 1";
			fGrid.Cells[1, 4].Value = "Cell Value 2";

			fGrid.Cols.AutoWidth();

			fGrid.EndUpdate();
		}

		/// <summary>
		/// Arguments are header row 0 and column 2, the same header that the confirmation and
		/// AuxValue code use.
		/// </summary>
		private void fButtonOpenDropDownList_Click(System.Object sender, System.EventArgs e)
		{

			// We programatically activate the drop-down list in the 3rd column header.

			fGrid.RequestEditColHdr(0, 2);
		}



		private void fButtonShowSelectedValue_Click(System.Object sender, System.EventArgs e)
		{

			object selected = fGrid.Header.Cells[0, 2].AuxValue;

			// A null AuxValue gets a fixed message, so ToString is never called on null.
			if (selected == null)
				MessageBox.Show("Nothing selected.");
			else
				MessageBox.Show(selected.ToString());

		}

		private void fGrid_ColHdrComboBeforeCommit(System.Object sender, EvteRio.Windows.iGridLib.iGColHdrComboBeforeCommitEventArgs e)
		{

			// We ask for confirmation before a new item is selected in the drop-down list in the 3rd column.

			if (e.ColIndex == 2)
			{

				// Only Cancel changes e.Result; pressing OK leaves the default commit in place.
				if (MessageBox.Show("Are you sure you want to select the item " + e.NewValue.ToString() + "?", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
					e.Result = iGEditResult.Cancel;

			}

		}

		private void fGrid_ColHdrMouseDown(System.Object sender, EvteRio.Windows.iGridLib.iGColHdrMouseDownEventArgs e)
		{

			if (e.ColIndex == 0)
			{
				// Clicks elsewhere in header 0 keep their default behaviour.
				if (e.ElemControl == iGElemControl.Combo)
				{

					MessageBox.Show("We prohibit the displaying of the drop-down list for this column header in code.\n\rTry the combo button in another column header.");

					// We cancel the default actions when the mouse button is pressed in the combo button of the first column header.

					e.DoDefault = false;

				}
			}

		}

		protected override void Dispose(bool disposing)
		{
			// The three drop-down lists were constructed with this container.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates eleven items and splits them five, three and three among the lists.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem1 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem2 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem3 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem4 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem5 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem6 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem7 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem8 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem9 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem10 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem11 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.fButtonShowSelectedValue = new System.Windows.Forms.Button();
			this.fButtonOpenDropDownList = new System.Windows.Forms.Button();
			this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
			this.fDropDownListHeader1 = new EvteRio.Windows.iGridLib.iGDropDownList(this.components);
			this.fDropDownListHeader2 = new EvteRio.Windows.iGridLib.iGDropDownList(this.components);
			this.fDropDownListCell = new EvteRio.Windows.iGridLib.iGDropDownList(this.components);
			this.fPanel = new System.Windows.Forms.Panel();
			this.GroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
			this.fPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// GroupBox1
			// 
			this.GroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.GroupBox1.Controls.Add(this.fButtonShowSelectedValue);
			this.GroupBox1.Controls.Add(this.fButtonOpenDropDownList);
			this.GroupBox1.Location = new System.Drawing.Point(8, 293);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(588, 62);
			this.GroupBox1.TabIndex = 4;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Header of Column #3";
			// 
			// fButtonShowSelectedValue
			// 
			this.fButtonShowSelectedValue.Location = new System.Drawing.Point(190, 22);
			this.fButtonShowSelectedValue.Name = "fButtonShowSelectedValue";
			this.fButtonShowSelectedValue.Size = new System.Drawing.Size(169, 28);
			this.fButtonShowSelectedValue.TabIndex = 3;
			this.fButtonShowSelectedValue.Text = "Show Selected Value";
			this.fButtonShowSelectedValue.UseVisualStyleBackColor = true;
			this.fButtonShowSelectedValue.Click += new System.EventHandler(this.fButtonShowSelectedValue_Click);
			// 
			// fButtonOpenDropDownList
			// 
			this.fButtonOpenDropDownList.Location = new System.Drawing.Point(14, 22);
			this.fButtonOpenDropDownList.Name = "fButtonOpenDropDownList";
			this.fButtonOpenDropDownList.Size = new System.Drawing.Size(169, 28);
			this.fButtonOpenDropDownList.TabIndex = 2;
			this.fButtonOpenDropDownList.Text = "Open Drop-Down List";
			this.fButtonOpenDropDownList.UseVisualStyleBackColor = true;
			this.fButtonOpenDropDownList.Click += new System.EventHandler(this.fButtonOpenDropDownList_Click);
			// 
			// fGrid
			// 
			this.fGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.System;
			this.fGrid.Location = new System.Drawing.Point(8, 8);
			this.fGrid.Name = "fGrid";
			this.fGrid.Size = new System.Drawing.Size(588, 275);
			this.fGrid.TabIndex = 3;
			this.fGrid.ColHdrComboBeforeCommit += new EvteRio.Windows.iGridLib.iGColHdrComboBeforeCommitEventHandler(this.fGrid_ColHdrComboBeforeCommit);
			this.fGrid.ColHdrMouseDown += new EvteRio.Windows.iGridLib.iGColHdrMouseDownEventHandler(this.fGrid_ColHdrMouseDown);
			// 
			// fDropDownListHeader1
			// 
			iGDropDownListItem1.Value = "Header Value 1-1";
			iGDropDownListItem2.Value = "Header Value 1-2";
			iGDropDownListItem3.Value = "Header Value 1-3";
			iGDropDownListItem4.Value = "Header Value 1-4";
			iGDropDownListItem5.Value = "Header Value 1-5";
			this.fDropDownListHeader1.Items.AddRange(new EvteRio.Windows.iGridLib.iGDropDownListItem[] {
				iGDropDownListItem1,
				iGDropDownListItem2,
				iGDropDownListItem3,
				iGDropDownListItem4,
				iGDropDownListItem5});
			// 
			// fDropDownListHeader2
			// 
			iGDropDownListItem6.Value = "Header Value 2-1";
			iGDropDownListItem7.Value = "Header Value 2-2";
			iGDropDownListItem8.Value = "Header Value 2-3";
			this.fDropDownListHeader2.Items.AddRange(new EvteRio.Windows.iGridLib.iGDropDownListItem[] {
				iGDropDownListItem6,
				iGDropDownListItem7,
				iGDropDownListItem8});
			// 
			// fDropDownListCell
			// 
			iGDropDownListItem9.Value = "Cell Value 1";
			iGDropDownListItem10.Value = "Cell Value 2";
			iGDropDownListItem11.Value = "Cell Value 3";
			this.fDropDownListCell.Items.AddRange(new EvteRio.Windows.iGridLib.iGDropDownListItem[] {
				iGDropDownListItem9,
				iGDropDownListItem10,
				iGDropDownListItem11});
			// 
			// fPanel
			// 
			this.fPanel.Controls.Add(this.fGrid);
			this.fPanel.Controls.Add(this.GroupBox1);
			this.fPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fPanel.Location = new System.Drawing.Point(0, 0);
			this.fPanel.Name = "fPanel";
			this.fPanel.Size = new System.Drawing.Size(604, 362);
			this.fPanel.TabIndex = 5;
			// 
			// FormColumnHeaderDropDown
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(604, 362);
			this.Controls.Add(this.fPanel);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Name = "FormColumnHeaderDropDown";
			this.Text = "Column Header Drop-Down Lists";
			this.Load += new System.EventHandler(this.FormColHdrDropDown_Load);
			this.GroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
			this.fPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}

}
