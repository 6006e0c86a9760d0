/*
 * Builds a demo window whose grid has four columns offering cell auto-complete and drop-down
 * lists, beside a panel of radio buttons that change how those lists search while the user types.
 * On load the grid is built inside BeginUpdate/EndUpdate, and the radio buttons are then set from
 * the culture list's current SearchAsType settings. Each radio group's handler copies the chosen
 * setting to both the culture list and the alignment auto-complete list, so the two lists stay in
 * step. The grid's RequestAutoCompleteControl handler gives the alignment column its own
 * auto-complete list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	public class FormAutoComplete : Form
	{
		private System.ComponentModel.IContainer components;
		private iGrid fGrid;
		/// <summary>
		/// Shared by the first three columns, so one change to its SearchAsType settings affects
		/// all three.
		/// </summary>
		private iGDropDownList fCultureList = new iGDropDownList();
		/// <summary>
		/// Only used for text auto-complete in the alignment column, handed to the grid by
		/// fGrid_RequestAutoCompleteControl.
		/// </summary>
		private iGDropDownList fContentAlignmentAutoCompleteList = new iGDropDownList();
		/// <summary>
		/// Drop-down control of the fourth column; the request handler matches on this exact
		/// instance.
		/// </summary>
		private ContentAlignmentDropDown fContentAlignmentDropDown = new ContentAlignmentDropDown();
		private iGCellStyle fGridDefaultCellStyle;
		private iGColHdrStyle fGridDefaultColHdrStyle;
		private iGCellStyle fGridRowTextColCellStyle;
		private GroupBox fGroupBoxAutoCompleteMode;
		private RadioButton fRadioButtonAutoCompleteFilter;
		private RadioButton fRadioButtonAutoCompleteSeek;
		private GroupBox fGroupBoxDropDownMode;
		private RadioButton fRadioButtonDropDownFilter;
		private RadioButton fRadioButtonDropDownSeek;
		private GroupBox fGroupBoxMatchRule;
		private RadioButton fRadioButtonContains;
		private RadioButton fRadioButtonStartsWith;
		private Label fLabelAutoCompleteMode1;
		private Label fLabelAutoCompleteMode2;
		private Label fLabelDropDownMode1;
		private Label fLabelDropDownMode2;
		private Label fLabelMatchRule2;
		private Label fLabelMatchRule1;
		private Panel fPanelOptions;
		private Panel fPanelGrid;

		public FormAutoComplete()
		{
			this.InitializeComponent();

		}

		private void FormAutoComplete_Load(object sender, EventArgs e)
		{
			// The try/finally makes sure EndUpdate runs even if building the columns throws.
			fGrid.BeginUpdate();
			try
			{
				// populate the drop-down list with all culture names 
				CultureInfo[] CI = CultureInfo.GetCultures(CultureTypes.AllCultures);
				// Only the names are sorted, not CI, so the list is alphabetical by display name;
				// names that repeat are added as they are.
				String[] CN = new String[CI.Length];
				for (int i = 0; i < CI.Length; i++)
					CN[i] = CI[i].DisplayName;
				Array.Sort(CN);
				for (int i = 0; i < CI.Length; i++)
					fCultureList.Items.Add(CN[i]);
				fCultureList.MaxVisibleRowCount = 20;

				// populate the 'content alignments' list with all content alignment values
				ContentAlignment[] CAs = (ContentAlignment[]) Enum.GetValues(typeof(iGContentAlignment));
				for (int i = 0; i < CAs.Length; i++)
					if (CAs[i] != 0 /* don't show the Auto value */)
						fContentAlignmentAutoCompleteList.Items.Add(CAs[i]);

				// Set before any Cols.Add call below, so it applies to every column created
				// afterwards.
				fGrid.DefaultCol.Width = 130;

				// the first column is a simple text column with the 'cultureList' 
				// as a drop-down list
				iGCol colText = fGrid.Cols.Add("Text");
				colText.CellStyle.DropDownControl = fCultureList;
				colText.CellStyle.TypeFlags = iGCellTypeFlags.TextEditable;
				colText.CellStyle.ValueType = typeof(String); // assure that the value type is String

				// a default value for the Text column
				colText.DefaultCellValue = "French";

				//  the second column is a drop-down column with the 'cultureList'
				//  as a drop-down list
				iGCol colDropDown = fGrid.Cols.Add("Drop-Down");
				colDropDown.CellStyle.DropDownControl = fCultureList;
				colDropDown.CellStyle.TypeFlags = iGCellTypeFlags.DropDownEditable;
				// unlike the Text column, this column does not have the text editing capability,
				// but it still has to have the type of String to make the filtering mechanism work
				colDropDown.CellStyle.ValueType = typeof(String); 

				// a default value for the Drop-Down column
				colDropDown.DefaultCellValue = "French"; 

				// the third column is a combo box column again with 'cultureList'
				// as a drop-down list
				iGCol colCombo = fGrid.Cols.Add("Combo");
				// No TypeFlags are set here, unlike the Text and Drop-Down columns.
				colCombo.CellStyle.DropDownControl = fCultureList;
				// because this column does not have to edit the values as a text,
				// it can have any value type
				colCombo.CellStyle.ValueType = typeof(String);

				// a default value for the Combo column
				colCombo.DefaultCellValue = "French";

				// the fourth column is a combo box column with different 
				// auto-complete and drop-down lists
				iGCol colAlignment = fGrid.Cols.Add("Different Auto-Complete\r\nand Drop-Down Lists");
				// Gives this column its own drop-down control; its auto-complete list comes from
				// fGrid_RequestAutoCompleteControl instead.
				colAlignment.CellStyle.DropDownControl = fContentAlignmentDropDown;
				colAlignment.DefaultCellValue = ContentAlignment.TopLeft;
				colAlignment.CellStyle.ValueType = typeof(ContentAlignment);
				colAlignment.AutoWidth();

				// Computed after all four columns exist and before AddRange, so all 10 new rows
				// get this height.
				fGrid.DefaultRow.Height = fGrid.GetPreferredRowHeight(true, false);
				fGrid.Rows.AddRange(10);
			}
			finally
			{
				fGrid.EndUpdate();
			}

			// Setting Checked raises CheckedChanged, whose handler writes the same setting to both
			// lists, so the alignment list takes on the culture list's starting settings.
			if (fCultureList.SearchAsType.AutoCompleteMode == iGSearchAsTypeMode.Seek)
				fRadioButtonAutoCompleteSeek.Checked = true;
			else
				fRadioButtonAutoCompleteFilter.Checked = true;
			if (fCultureList.SearchAsType.DropDownMode == iGSearchAsTypeMode.Seek)
				fRadioButtonDropDownSeek.Checked = true;
			else
				fRadioButtonDropDownFilter.Checked = true;
			if (fCultureList.SearchAsType.MatchRule == iGMatchRule.StartsWith)
				fRadioButtonStartsWith.Checked = true;
			else
				fRadioButtonContains.Checked = true;
		}

		/// <summary>
		/// Any column whose drop-down control is fContentAlignmentDropDown gets the alignment list;
		/// other columns leave e.Control as the grid supplied it.
		/// </summary>
		private void fGrid_RequestAutoCompleteControl(object sender, iGRequestAutoCompleteControlEventArgs e)
		{
			if (fGrid.Cols[e.ColIndex].CellStyle.DropDownControl == fContentAlignmentDropDown)
				e.Control = fContentAlignmentAutoCompleteList;
		}

		/// <summary>
		/// Both buttons of the group call this handler and it reads only the Seek button, so the
		/// event from the button turning off and the one from the button turning on give the same
		/// result.
		/// </summary>
		private void fRadioButtonAutoCompleteMode_CheckedChanged(object sender, EventArgs e)
		{
			if (fRadioButtonAutoCompleteSeek.Checked)
			{
				fCultureList.SearchAsType.AutoCompleteMode = iGSearchAsTypeMode.Seek;
				fContentAlignmentAutoCompleteList.SearchAsType.AutoCompleteMode = iGSearchAsTypeMode.Seek;
			}
			else
			{
				fCultureList.SearchAsType.AutoCompleteMode = iGSearchAsTypeMode.Filter;
				fContentAlignmentAutoCompleteList.SearchAsType.AutoCompleteMode = iGSearchAsTypeMode.Filter;
			}
		}

		/// <summary>
		/// Same pattern as the auto-complete handler, for the mode used while the drop-down list is
		/// open.
		/// </summary>
		private void fRadioButtonDropDownMode_CheckedChanged(object sender, EventArgs e)
		{
			if (fRadioButtonDropDownSeek.Checked)
			{
				fCultureList.SearchAsType.DropDownMode = iGSearchAsTypeMode.Seek;
				fContentAlignmentAutoCompleteList.SearchAsType.DropDownMode = iGSearchAsTypeMode.Seek;
			}
			else
			{
				fCultureList.SearchAsType.DropDownMode = iGSearchAsTypeMode.Filter;
				fContentAlignmentAutoCompleteList.SearchAsType.DropDownMode = iGSearchAsTypeMode.Filter;
			}
		}


		/// <summary>
		/// The match rule goes to both lists, so it reaches every column.
		/// </summary>
		private void fRadioButtonMatchRule_CheckedChanged(object sender, EventArgs e)
		{
			if (fRadioButtonStartsWith.Checked)
			{
				fCultureList.SearchAsType.MatchRule = iGMatchRule.StartsWith;
				fContentAlignmentAutoCompleteList.SearchAsType.MatchRule = iGMatchRule.StartsWith;
			}
			else
			{
				fCultureList.SearchAsType.MatchRule = iGMatchRule.Contains;
				fContentAlignmentAutoCompleteList.SearchAsType.MatchRule = iGMatchRule.Contains;
			}
		}


		#region Code automatically generated by Visual Studio.NET form designer

		/// <summary>
		/// The designer container is disposed only on an explicit Dispose and only if it exists;
		/// base.Dispose then releases the form and its child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout stays suspended and the grid stays in BeginInit until every property is set and
		/// every handler, including Load, is wired. fPanelGrid is added before fPanelOptions so the
		/// right-docked options panel is laid out first and the fill-docked grid panel takes the
		/// rest.
		/// </summary>
		private void InitializeComponent()
		{
			this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
			this.fGridDefaultCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
			this.fGridDefaultColHdrStyle = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
			this.fGridRowTextColCellStyle = new EvteRio.Windows.iGridLib.iGCellStyle(true);
			this.fGroupBoxAutoCompleteMode = new System.Windows.Forms.GroupBox();
			this.fRadioButtonAutoCompleteFilter = new System.Windows.Forms.RadioButton();
			this.fRadioButtonAutoCompleteSeek = new System.Windows.Forms.RadioButton();
			this.fLabelAutoCompleteMode1 = new System.Windows.Forms.Label();
			this.fLabelAutoCompleteMode2 = new System.Windows.Forms.Label();
			this.fGroupBoxDropDownMode = new System.Windows.Forms.GroupBox();
			this.fRadioButtonDropDownFilter = new System.Windows.Forms.RadioButton();
			this.fRadioButtonDropDownSeek = new System.Windows.Forms.RadioButton();
			this.fLabelDropDownMode2 = new System.Windows.Forms.Label();
			this.fLabelDropDownMode1 = new System.Windows.Forms.Label();
			this.fGroupBoxMatchRule = new System.Windows.Forms.GroupBox();
			this.fLabelMatchRule1 = new System.Windows.Forms.Label();
			this.fLabelMatchRule2 = new System.Windows.Forms.Label();
			this.fRadioButtonContains = new System.Windows.Forms.RadioButton();
			this.fRadioButtonStartsWith = new System.Windows.Forms.RadioButton();
			this.fPanelOptions = new System.Windows.Forms.Panel();
			this.fPanelGrid = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
			this.fGroupBoxAutoCompleteMode.SuspendLayout();
			this.fGroupBoxDropDownMode.SuspendLayout();
			this.fGroupBoxMatchRule.SuspendLayout();
			this.fPanelOptions.SuspendLayout();
			this.fPanelGrid.SuspendLayout();
			this.SuspendLayout();
			// 
			// fGrid
			// 
			this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Etched;
			this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fGrid.Location = new System.Drawing.Point(8, 8);
			this.fGrid.Name = "fGrid";
			this.fGrid.Size = new System.Drawing.Size(578, 570);
			this.fGrid.TabIndex = 0;
			this.fGrid.RequestAutoCompleteControl += new EvteRio.Windows.iGridLib.iGRequestAutoCompleteControlEventHandler(this.fGrid_RequestAutoCompleteControl);
			// 
			// fGroupBoxAutoCompleteMode
			// 
			this.fGroupBoxAutoCompleteMode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.fGroupBoxAutoCompleteMode.Controls.Add(this.fRadioButtonAutoCompleteFilter);
			this.fGroupBoxAutoCompleteMode.Controls.Add(this.fRadioButtonAutoCompleteSeek);
			this.fGroupBoxAutoCompleteMode.Controls.Add(this.fLabelAutoCompleteMode1);
			this.fGroupBoxAutoCompleteMode.Controls.Add(this.fLabelAutoCompleteMode2);
			this.fGroupBoxAutoCompleteMode.Location = new System.Drawing.Point(8, 8);
			this.fGroupBoxAutoCompleteMode.Name = "fGroupBoxAutoCompleteMode";
			this.fGroupBoxAutoCompleteMode.Size = new System.Drawing.Size(274, 178);
			this.fGroupBoxAutoCompleteMode.TabIndex = 1;
			this.fGroupBoxAutoCompleteMode.TabStop = false;
			this.fGroupBoxAutoCompleteMode.Text = "Auto-Complete Mode";
			// 
			// fRadioButtonAutoCompleteFilter
			// 
			this.fRadioButtonAutoCompleteFilter.AutoSize = true;
			this.fRadioButtonAutoCompleteFilter.Location = new System.Drawing.Point(82, 25);
			this.fRadioButtonAutoCompleteFilter.Name = "fRadioButtonAutoCompleteFilter";
			this.fRadioButtonAutoCompleteFilter.Size = new System.Drawing.Size(55, 20);
			this.fRadioButtonAutoCompleteFilter.TabIndex = 1;
			this.fRadioButtonAutoCompleteFilter.TabStop = true;
			this.fRadioButtonAutoCompleteFilter.Text = "Filter";
			this.fRadioButtonAutoCompleteFilter.UseVisualStyleBackColor = true;
			this.fRadioButtonAutoCompleteFilter.CheckedChanged += new System.EventHandler(this.fRadioButtonAutoCompleteMode_CheckedChanged);
			// 
			// fRadioButtonAutoCompleteSeek
			// 
			this.fRadioButtonAutoCompleteSeek.AutoSize = true;
			this.fRadioButtonAutoCompleteSeek.Location = new System.Drawing.Point(8, 25);
			this.fRadioButtonAutoCompleteSeek.Name = "fRadioButtonAutoCompleteSeek";
			this.fRadioButtonAutoCompleteSeek.Size = new System.Drawing.Size(54, 20);
			this.fRadioButtonAutoCompleteSeek.TabIndex = 0;
			this.fRadioButtonAutoCompleteSeek.TabStop = true;
			this.fRadioButtonAutoCompleteSeek.Text = "Seek";
			this.fRadioButtonAutoCompleteSeek.UseVisualStyleBackColor = true;
			this.fRadioButtonAutoCompleteSeek.CheckedChanged += new System.EventHandler(this.fRadioButtonAutoCompleteMode_CheckedChanged);
			// 
			// fLabelAutoCompleteMode1
			// 
			this.fLabelAutoCompleteMode1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.fLabelAutoCompleteMode1.Location = new System.Drawing.Point(8, 54);
			this.fLabelAutoCompleteMode1.Name = "fLabelAutoCompleteMode1";
			this.fLabelAutoCompleteMode1.Size = new System.Drawing.Size(260, 53);
			this.fLabelAutoCompleteMode1.TabIndex = 2;
			this.fLabelAutoCompleteMode1.Text = "Specifies whether to seek or filter items in the list of possible values while ed" +
			"iting a cell as text.";
			// 
			// fLabelAutoCompleteMode2
			// 
			this.fLabelAutoCompleteMode2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.fLabelAutoCompleteMode2.Location = new System.Drawing.Point(8, 117);
			this.fLabelAutoCompleteMode2.Name = "fLabelAutoCompleteMode2";
			this.fLabelAutoCompleteMode2.Size = new System.Drawing.Size(260, 54);
			this.fLabelAutoCompleteMode2.TabIndex = 3;
			this.fLabelAutoCompleteMode2.Text = "Affects the Text, Combo and Different Lists columns (the last two columns only wh" +
			"en you are editing them as text).";
			// 
			// fGroupBoxDropDownMode
			// 
			this.fGroupBoxDropDownMode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.fGroupBoxDropDownMode.Controls.Add(this.fRadioButtonDropDownFilter);
			this.fGroupBoxDropDownMode.Controls.Add(this.fRadioButtonDropDownSeek);
			this.fGroupBoxDropDownMode.Controls.Add(this.fLabelDropDownMode2);
			this.fGroupBoxDropDownMode.Controls.Add(this.fLabelDropDownMode1);
			this.fGroupBoxDropDownMode.Location = new System.Drawing.Point(8, 206);
			this.fGroupBoxDropDownMode.Name = "fGroupBoxDropDownMode";
			this.fGroupBoxDropDownMode.Size = new System.Drawing.Size(274, 160);
			this.fGroupBoxDropDownMode.TabIndex = 2;
			this.fGroupBoxDropDownMode.TabStop = false;
			this.fGroupBoxDropDownMode.Text = "Drop-Down Mode";
			// 
			// fRadioButtonDropDownFilter
			// 
			this.fRadioButtonDropDownFilter.AutoSize = true;
			this.fRadioButtonDropDownFilter.Location = new System.Drawing.Point(82, 25);
			this.fRadioButtonDropDownFilter.Name = "fRadioButtonDropDownFilter";
			this.fRadioButtonDropDownFilter.Size = new System.Drawing.Size(55, 20);
			this.fRadioButtonDropDownFilter.TabIndex = 1;
			this.fRadioButtonDropDownFilter.TabStop = true;
			this.fRadioButtonDropDownFilter.Text = "Filter";
			this.fRadioButtonDropDownFilter.UseVisualStyleBackColor = true;
			this.fRadioButtonDropDownFilter.CheckedChanged += new System.EventHandler(this.fRadioButtonDropDownMode_CheckedChanged);
			// 
			// fRadioButtonDropDownSeek
			// 
			this.fRadioButtonDropDownSeek.AutoSize = true;
			this.fRadioButtonDropDownSeek.Location = new System.Drawing.Point(8, 25);
			this.fRadioButtonDropDownSeek.Name = "fRadioButtonDropDownSeek";
			this.fRadioButtonDropDownSeek.Size = new System.Drawing.Size(54, 20);
			this.fRadioButtonDropDownSeek.TabIndex = 0;
			this.fRadioButtonDropDownSeek.TabStop = true;
			this.fRadioButtonDropDownSeek.Text = "Seek";
			this.fRadioButtonDropDownSeek.UseVisualStyleBackColor = true;
			this.fRadioButtonDropDownSeek.CheckedChanged += new System.EventHandler(this.fRadioButtonDropDownMode_CheckedChanged);
			// 
			// fLabelDropDownMode2
			// 
			this.fLabelDropDownMode2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.fLabelDropDownMode2.Location = new System.Drawing.Point(8, 99);
			this.fLabelDropDownMode2.Name = "fLabelDropDownMode2";
			this.fLabelDropDownMode2.Size = new System.Drawing.Size(260, 54);
			this.fLabelDropDownMode2.TabIndex = 3;
			this.fLabelDropDownMode2.Text = "Affects only the Drop-Down and Combo columns and only when the drop-down list is " +
			"opened.";
			// 
			// fLabelDropDownMode1
			// 
			this.fLabelDropDownMode1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.fLabelDropDownMode1.Location = new System.Drawing.Point(8, 54);
			this.fLabelDropDownMode1.Name = "fLabelDropDownMode1";
			this.fLabelDropDownMode1.Size = new System.Drawing.Size(260, 45);
			this.fLabelDropDownMode1.TabIndex = 2;
			this.fLabelDropDownMode1.Text = "Specifies whether to filter or seek items in a drop-down list when typing character" +
			"s.";
			// 
			// fGroupBoxMatchRule
			// 
			this.fGroupBoxMatchRule.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.fGroupBoxMatchRule.Controls.Add(this.fLabelMatchRule1);
			this.fGroupBoxMatchRule.Controls.Add(this.fLabelMatchRule2);
			this.fGroupBoxMatchRule.Controls.Add(this.fRadioButtonContains);
			this.fGroupBoxMatchRule.Controls.Add(this.fRadioButtonStartsWith);
			this.fGroupBoxMatchRule.Location = new System.Drawing.Point(8, 386);
			this.fGroupBoxMatchRule.Name = "fGroupBoxMatchRule";
			this.fGroupBoxMatchRule.Size = new System.Drawing.Size(274, 138);
			this.fGroupBoxMatchRule.TabIndex = 3;
			this.fGroupBoxMatchRule.TabStop = false;
			this.fGroupBoxMatchRule.Text = "Match Rule";
			// 
			// fLabelMatchRule1
			// 
			this.fLabelMatchRule1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.fLabelMatchRule1.Location = new System.Drawing.Point(8, 54);
			this.fLabelMatchRule1.Name = "fLabelMatchRule1";
			this.fLabelMatchRule1.Size = new System.Drawing.Size(260, 53);
			this.fLabelMatchRule1.TabIndex = 2;
			this.fLabelMatchRule1.Text = "Specifies the rule used to find the matched items in a drop-down or auto-complete" +
			" list.";
			// 
			// fLabelMatchRule2
			// 
			this.fLabelMatchRule2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.fLabelMatchRule2.Location = new System.Drawing.Point(8, 107);
			this.fLabelMatchRule2.Name = "fLabelMatchRule2";
			this.fLabelMatchRule2.Size = new System.Drawing.Size(260, 20);
			this.fLabelMatchRule2.TabIndex = 3;
			this.fLabelMatchRule2.Text = "Affects all columns and all modes.";
			// 
			// fRadioButtonContains
			// 
			this.fRadioButtonContains.AutoSize = true;
			this.fRadioButtonContains.Location = new System.Drawing.Point(128, 25);
			this.fRadioButtonContains.Name = "fRadioButtonContains";
			this.fRadioButtonContains.Size = new System.Drawing.Size(75, 20);
			this.fRadioButtonContains.TabIndex = 1;
			this.fRadioButtonContains.TabStop = true;
			this.fRadioButtonContains.Text = "Contains";
			this.fRadioButtonContains.UseVisualStyleBackColor = true;
			this.fRadioButtonContains.CheckedChanged += new System.EventHandler(this.fRadioButtonMatchRule_CheckedChanged);
			// 
			// fRadioButtonStartsWith
			// 
			this.fRadioButtonStartsWith.AutoSize = true;
			this.fRadioButtonStartsWith.Location = new System.Drawing.Point(8, 25);
			this.fRadioButtonStartsWith.Name = "fRadioButtonStartsWith";
			this.fRadioButtonStartsWith.Size = new System.Drawing.Size(90, 20);
			this.fRadioButtonStartsWith.TabIndex = 0;
			this.fRadioButtonStartsWith.TabStop = true;
			this.fRadioButtonStartsWith.Text = "Starts With";
			this.fRadioButtonStartsWith.UseVisualStyleBackColor = true;
			this.fRadioButtonStartsWith.CheckedChanged += new System.EventHandler(this.fRadioButtonMatchRule_CheckedChanged);
			// 
			// fPanelOptions
			// 
			this.fPanelOptions.Controls.Add(this.fGroupBoxAutoCompleteMode);
			this.fPanelOptions.Controls.Add(this.fGroupBoxDropDownMode);
			this.fPanelOptions.Controls.Add(this.fGroupBoxMatchRule);
			this.fPanelOptions.Dock = System.Windows.Forms.DockStyle.Right;
			this.fPanelOptions.Location = new System.Drawing.Point(594, 0);
			this.fPanelOptions.Name = "fPanelOptions";
			this.fPanelOptions.Size = new System.Drawing.Size(290, 586);
			this.fPanelOptions.TabIndex = 4;
			// 
			// fPanelGrid
			// 
			this.fPanelGrid.Controls.Add(this.fGrid);
			this.fPanelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fPanelGrid.Location = new System.Drawing.Point(0, 0);
			this.fPanelGrid.Name = "fPanelGrid";
			this.fPanelGrid.Padding = new System.Windows.Forms.Padding(8);
			this.fPanelGrid.Size = new System.Drawing.Size(594, 586);
			this.fPanelGrid.TabIndex = 5;
			// 
			// FormAutoComplete
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(884, 586);
			this.Controls.Add(this.fPanelGrid);
			this.Controls.Add(this.fPanelOptions);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Name = "FormAutoComplete";
			this.Text = "Cell Text Auto-Complete";
			this.Load += new System.EventHandler(this.FormAutoComplete_Load);
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
			this.fGroupBoxAutoCompleteMode.ResumeLayout(false);
			this.fGroupBoxAutoCompleteMode.PerformLayout();
			this.fGroupBoxDropDownMode.ResumeLayout(false);
			this.fGroupBoxDropDownMode.PerformLayout();
			this.fGroupBoxMatchRule.ResumeLayout(false);
			this.fGroupBoxMatchRule.PerformLayout();
			this.fPanelOptions.ResumeLayout(false);
			this.fPanelGrid.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
