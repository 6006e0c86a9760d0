/*
 * Fills a seven-column, 1000-row grid with random data when the form loads, and sets each column's
 * sort type to show one sorting mode. Each button re-sorts the column that holds the current cell
 * by a fixed sort type, through the shared Sort helper. The Custom sort type hands comparison to
 * fGrid_CustomSort, which orders cells by the length of their values. Other grid events highlight
 * the current column's header and re-fit automatic group rows after grouping.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	public class FormSort : Form
	{
		private IContainer components;

		private Button fButtonSortByImageIndex;

		private Button fButtonSortByText;

		private Button fButtonSortByValue;

		private Button fButtonSortByTextNoCase;

		private Button fButtonSortByCustom;

		private ImageList fImageList;

		private Button fButtonSortByForeColor;

		private Button fButtonSortByBackColor;

		private Button fButtonSortByFont;

		private Button fButtonSortSelected;

		private iGrid fGrid;

		private Button fButtonClearSort;

		private Label fLabel;

		private Panel fPanelButtons;

		private Panel fPanelGrid;

		public FormSort()
		{
			this.InitializeComponent();
		}

		private void FormSort_Load(object sender, EventArgs e)
		{
			this.fButtonSortByCustom.Text = "Number of Chars\r\n(custom sorting)";
			// The try/finally pairs EndUpdate with BeginUpdate even if filling throws, and the
			// thousands of cell changes are batched into one update.
			this.fGrid.BeginUpdate();
			try
			{
				this.fGrid.Cols.Count = 7;
				this.fGrid.Rows.Count = 1000;
				Random random = new Random();
				iGCol item = this.fGrid.Cols[0];
				item.SortType = iGSortType.SelectedImage;
				// Each header shows its sort type's enum name, for example "SelectedImage".
				string text = item.SortType.ToString();
				item.Text = text;
				foreach (iGCell cell in item.Cells)
				{
					// Next(0, 2) yields 0 or 1, so roughly half the cells start selected.
					cell.Selected = Convert.ToBoolean(random.Next(0, 2));
					cell.Value = random.Next(0, 100);
				}
				iGCol iGCol = this.fGrid.Cols[1];
				iGCol.SortType = iGSortType.Value;
				text = iGCol.SortType.ToString();
				iGCol.Text = text;
				foreach (iGCell cell2 in iGCol.Cells)
				{
					cell2.Value = random.Next(0, 100);
				}
				iGCol item2 = this.fGrid.Cols[2];
				item2.SortType = iGSortType.ImageIndex;
				text = item2.SortType.ToString();
				item2.Text = text;
				foreach (iGCell cell3 in item2.Cells)
				{
					// Lengths run from 0 to 9, so some cells hold empty strings.
					cell3.Value = this.GetRandomString(random, random.Next(0, 10));
					// The upper bound is exclusive, so indexes stay within 0 to Images.Count - 1.
					cell3.ImageIndex = random.Next(0, this.fImageList.Images.Count);
				}
				iGCol item3 = this.fGrid.Cols[3];
				item3.SortType = iGSortType.TextNoCase;
				text = item3.SortType.ToString();
				item3.Text = text;
				foreach (iGCell cell4 in item3.Cells)
				{
					cell4.Value = this.GetRandomString(random, 1);
				}
				iGCol item4 = this.fGrid.Cols[4];
				item4.SortType = iGSortType.CellForeColor;
				text = item4.SortType.ToString();
				item4.Text = text;
				item4.CellStyle.Font = new Font(this.Font, FontStyle.Bold);
				foreach (iGCell cell5 in item4.Cells)
				{
					// Red runs from 100 to 255 with green and blue at 0, so every cell is a shade
					// of red.
					cell5.ForeColor = Color.FromArgb(random.Next(100, 256), 0, 0);
					cell5.Value = cell5.ForeColor.ToString();
				}
				iGCol item5 = this.fGrid.Cols[5];
				item5.SortType = iGSortType.CellBackColor;
				text = item5.SortType.ToString();
				item5.Text = text;
				item5.CellStyle.ForeColor = Color.White;
				foreach (iGCell cell6 in item5.Cells)
				{
					cell6.BackColor = Color.FromArgb(100, 100, random.Next(128, 256));
					cell6.Value = cell6.BackColor;
				}
				iGCol item6 = this.fGrid.Cols[6];
				item6.SortType = iGSortType.CellFont;
				text = item6.SortType.ToString();
				item6.Text = text;
				foreach (iGCell cell7 in item6.Cells)
				{
					// Sizes are 10 to 19 points, and style values 0 to 15 cover every mix of the
					// Bold, Italic, Underline and Strikeout flags.
					cell7.Font = new Font("Tahoma", (float)random.Next(10, 20), (FontStyle)random.Next(16));
					cell7.Value = cell7.Font.ToString();
				}
				// Sizing runs after filling so rows and columns fit the final fonts and text.
				this.fGrid.Rows.AutoHeight();
				this.fGrid.Cols.AutoWidth();
			}
			finally
			{
				this.fGrid.EndUpdate();
			}
		}

		/// <summary>
		/// Next's upper bound is exclusive, so 97..121 gives 'a' to 'y' and 65..89 gives 'A' to
		/// 'Y'. A length of 0 returns an empty string.
		/// </summary>
		private string GetRandomString(Random random, int length)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(length);
			for (int i = 0; i < length; i++)
			{
				if (random.Next(0, 2) == 1)
				{
					stringBuilder.Append((char)random.Next(97, 122));
				}
				else
				{
					stringBuilder.Append((char)random.Next(65, 90));
				}
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Does nothing without a current cell. Otherwise any earlier criteria are replaced by one
		/// ascending criterion on the current cell's column.
		/// </summary>
		private void Sort(iGSortType sortType)
		{
			if (this.fGrid.CurCell != null)
			{
				this.fGrid.SortObject.Clear();
				this.fGrid.SortObject.Add(this.fGrid.CurCell.ColIndex, iGSortOrder.Ascending, sortType);
				this.fGrid.Sort();
			}
		}

		private void fButtonSortByValue_Click(object sender, EventArgs e)
		{
			this.Sort(iGSortType.Value);
		}

		private void fButtonSortByText_Click(object sender, EventArgs e)
		{
			this.Sort(iGSortType.Text);
		}

		private void fButtonSortByTextNoCase_Click(object sender, EventArgs e)
		{
			this.Sort(iGSortType.TextNoCase);
		}

		private void fButtonSortByImageIndex_Click(object sender, EventArgs e)
		{
			this.Sort(iGSortType.ImageIndex);
		}

		private void fButtonSortByCustom_Click(object sender, EventArgs e)
		{
			this.Sort(iGSortType.Custom);
		}

		private void fButtonSortByForeColor_Click(object sender, EventArgs e)
		{
			this.Sort(iGSortType.CellForeColor);
		}

		private void fButtonSortByBackColor_Click(object sender, EventArgs e)
		{
			this.Sort(iGSortType.CellBackColor);
		}

		private void fButtonSortByFont_Click(object sender, EventArgs e)
		{
			this.Sort(iGSortType.CellFont);
		}

		private void fButtonSortSelected_Click(object sender, EventArgs e)
		{
			this.Sort(iGSortType.SelectedImage);
		}

		private void fButtonClearSort_Click(object sender, EventArgs e)
		{
			// Only the sort criteria are cleared; Invalidate repaints but does not reorder rows.
			this.fGrid.SortObject.Clear();
			this.fGrid.Invalidate();
		}

		/// <summary>
		/// Compares by value length: "abc" (3) against "ab" (2) sets Result to 1, and equal lengths
		/// give 0.
		/// </summary>
		private void fGrid_CustomSort(object sender, iGCustomSortEventArgs e)
		{
			int num = this.CountSymbols(e.Value1);
			int num2 = this.CountSymbols(e.Value2);
			e.Result = ((num > num2) ? 1 : ((num != num2) ? (-1) : 0));
		}

		/// <summary>
		/// A null value counts as 0, so it ties with an empty string. The integer 42 counts as 2.
		/// </summary>
		private int CountSymbols(object value)
		{
			if (value == null)
			{
				return 0;
			}
			return value.ToString().Length;
		}

		/// <summary>
		/// Only automatic group rows whose text cell has its own font are re-measured after
		/// grouping.
		/// </summary>
		private void fGrid_AfterContentsGrouped(object sender, EventArgs e)
		{
			foreach (iGRow row in this.fGrid.Rows)
			{
				if (row.Type == iGRowType.AutoGroupRow && row.RowTextCell.Font != null)
				{
					row.AutoHeight();
				}
			}
		}

		/// <summary>
		/// A header's colors change only when its state differs, and only that header cell's bounds
		/// are repainted.
		/// </summary>
		private void fGrid_CurCellChanged(object sender, iGCurCellChangedEventArgs e)
		{
			foreach (iGCol col in this.fGrid.Cols)
			{
				if (e.NewColIndex == col.Index)
				{
					if (col.ColHdrStyle.BackColor.IsEmpty)
					{
						col.ColHdrStyle.BackColor = SystemColors.Info;
						col.ColHdrStyle.ForeColor = SystemColors.InfoText;
						this.fGrid.Invalidate(this.fGrid.Header.Cells[0, col.Index].Bounds);
					}
				}
				else if (!col.ColHdrStyle.BackColor.IsEmpty)
				{
					col.ColHdrStyle.BackColor = Color.Empty;
					col.ColHdrStyle.ForeColor = Color.Empty;
					this.fGrid.Invalidate(this.fGrid.Header.Cells[0, col.Index].Bounds);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FormSort));
			this.fImageList = new ImageList(this.components);
			this.fButtonSortByImageIndex = new Button();
			this.fButtonSortByText = new Button();
			this.fButtonSortByValue = new Button();
			this.fButtonSortByTextNoCase = new Button();
			this.fButtonSortByCustom = new Button();
			this.fButtonSortByForeColor = new Button();
			this.fButtonSortByBackColor = new Button();
			this.fButtonSortByFont = new Button();
			this.fButtonSortSelected = new Button();
			this.fGrid = new iGrid();
			this.fButtonClearSort = new Button();
			this.fLabel = new Label();
			this.fPanelButtons = new Panel();
			this.fPanelGrid = new Panel();
			((System.ComponentModel.ISupportInitialize)this.fGrid).BeginInit();
			this.fPanelButtons.SuspendLayout();
			this.fPanelGrid.SuspendLayout();
			base.SuspendLayout();
			this.fImageList.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("fImageList.ImageStream");
			this.fImageList.TransparentColor = Color.Transparent;
			this.fImageList.Images.SetKeyName(0, "");
			this.fImageList.Images.SetKeyName(1, "");
			this.fImageList.Images.SetKeyName(2, "");
			this.fImageList.Images.SetKeyName(3, "");
			this.fButtonSortByImageIndex.FlatStyle = FlatStyle.System;
			this.fButtonSortByImageIndex.Location = new Point(8, 158);
			this.fButtonSortByImageIndex.Name = "fButtonSortByImageIndex";
			this.fButtonSortByImageIndex.Size = new Size(149, 28);
			this.fButtonSortByImageIndex.TabIndex = 5;
			this.fButtonSortByImageIndex.Text = "Cell Icons";
			this.fButtonSortByImageIndex.Click += this.fButtonSortByImageIndex_Click;
			this.fButtonSortByText.FlatStyle = FlatStyle.System;
			this.fButtonSortByText.Location = new Point(8, 79);
			this.fButtonSortByText.Name = "fButtonSortByText";
			this.fButtonSortByText.Size = new Size(149, 28);
			this.fButtonSortByText.TabIndex = 3;
			this.fButtonSortByText.Text = "Text (use case)";
			this.fButtonSortByText.Click += this.fButtonSortByText_Click;
			this.fButtonSortByValue.FlatStyle = FlatStyle.System;
			this.fButtonSortByValue.Location = new Point(8, 39);
			this.fButtonSortByValue.Name = "fButtonSortByValue";
			this.fButtonSortByValue.Size = new Size(149, 28);
			this.fButtonSortByValue.TabIndex = 2;
			this.fButtonSortByValue.Text = "Values";
			this.fButtonSortByValue.Click += this.fButtonSortByValue_Click;
			this.fButtonSortByTextNoCase.FlatStyle = FlatStyle.System;
			this.fButtonSortByTextNoCase.Location = new Point(8, 118);
			this.fButtonSortByTextNoCase.Name = "fButtonSortByTextNoCase";
			this.fButtonSortByTextNoCase.Size = new Size(149, 28);
			this.fButtonSortByTextNoCase.TabIndex = 4;
			this.fButtonSortByTextNoCase.Text = "Text (ignore case)";
			this.fButtonSortByTextNoCase.Click += this.fButtonSortByTextNoCase_Click;
			this.fButtonSortByCustom.FlatStyle = FlatStyle.System;
			this.fButtonSortByCustom.Location = new Point(8, 354);
			this.fButtonSortByCustom.Name = "fButtonSortByCustom";
			this.fButtonSortByCustom.Size = new Size(149, 49);
			this.fButtonSortByCustom.TabIndex = 10;
			this.fButtonSortByCustom.Text = "Number of Chars (custom sorting)";
			this.fButtonSortByCustom.Click += this.fButtonSortByCustom_Click;
			this.fButtonSortByForeColor.FlatStyle = FlatStyle.System;
			this.fButtonSortByForeColor.Location = new Point(8, 197);
			this.fButtonSortByForeColor.Name = "fButtonSortByForeColor";
			this.fButtonSortByForeColor.Size = new Size(149, 28);
			this.fButtonSortByForeColor.TabIndex = 6;
			this.fButtonSortByForeColor.Text = "Foreground Color";
			this.fButtonSortByForeColor.Click += this.fButtonSortByForeColor_Click;
			this.fButtonSortByBackColor.FlatStyle = FlatStyle.System;
			this.fButtonSortByBackColor.Location = new Point(8, 236);
			this.fButtonSortByBackColor.Name = "fButtonSortByBackColor";
			this.fButtonSortByBackColor.Size = new Size(149, 28);
			this.fButtonSortByBackColor.TabIndex = 7;
			this.fButtonSortByBackColor.Text = "Background Color";
			this.fButtonSortByBackColor.Click += this.fButtonSortByBackColor_Click;
			this.fButtonSortByFont.FlatStyle = FlatStyle.System;
			this.fButtonSortByFont.Location = new Point(8, 276);
			this.fButtonSortByFont.Name = "fButtonSortByFont";
			this.fButtonSortByFont.Size = new Size(149, 28);
			this.fButtonSortByFont.TabIndex = 8;
			this.fButtonSortByFont.Text = "Font";
			this.fButtonSortByFont.Click += this.fButtonSortByFont_Click;
			this.fButtonSortSelected.FlatStyle = FlatStyle.System;
			this.fButtonSortSelected.Location = new Point(8, 315);
			this.fButtonSortSelected.Name = "fButtonSortSelected";
			this.fButtonSortSelected.Size = new Size(149, 28);
			this.fButtonSortSelected.TabIndex = 9;
			this.fButtonSortSelected.Text = "Selection State";
			this.fButtonSortSelected.Click += this.fButtonSortSelected_Click;
			this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Flat3D;
			this.fGrid.CurCellBackColor = Color.FromArgb(100, 128, 128, 255);
			this.fGrid.DefaultAutoGroupRow.Expanded = false;
			this.fGrid.Dock = DockStyle.Fill;
			this.fGrid.GroupBox.Visible = true;
			this.fGrid.ImageList = this.fImageList;
			this.fGrid.Location = new Point(8, 8);
			this.fGrid.Name = "fGrid";
			this.fGrid.ReadOnly = true;
			this.fGrid.SelectionMode = EvteRio.Windows.iGridLib.iGSelectionMode.MultiExtended;
			this.fGrid.Size = new Size(840, 525);
			this.fGrid.TabIndex = 0;
			this.fGrid.VScrollBar.CustomButtons.AddRange(new iGScrollBarCustomButton[2]
			{
				new iGScrollBarCustomButton(iGScrollBarCustomButtonAlign.TopOrRight, iGActions.CollapseAll, -1, "Collapse All", true, null),
				new iGScrollBarCustomButton(iGScrollBarCustomButtonAlign.TopOrRight, iGActions.ExpandAll, -1, "Expand All", true, null)
			});
			this.fGrid.VScrollBar.HeightOverride = null;
			this.fGrid.VScrollBar.Visibility = iGScrollBarVisibility.Show;
			this.fGrid.VScrollBar.WidthOverride = null;
			this.fGrid.CurCellChanged += this.fGrid_CurCellChanged;
			this.fGrid.CustomSort += this.fGrid_CustomSort;
			this.fGrid.AfterContentsGrouped += this.fGrid_AfterContentsGrouped;
			this.fButtonClearSort.FlatStyle = FlatStyle.System;
			this.fButtonClearSort.Location = new Point(8, 443);
			this.fButtonClearSort.Name = "fButtonClearSort";
			this.fButtonClearSort.Size = new Size(149, 28);
			this.fButtonClearSort.TabIndex = 11;
			this.fButtonClearSort.Text = "Clear Sort Info";
			this.fButtonClearSort.Click += this.fButtonClearSort_Click;
			this.fLabel.AutoSize = true;
			this.fLabel.Location = new Point(8, 10);
			this.fLabel.Name = "fLabel";
			this.fLabel.Size = new Size(148, 16);
			this.fLabel.TabIndex = 1;
			this.fLabel.Text = "Sort Current Column by:";
			this.fPanelButtons.Controls.Add(this.fLabel);
			this.fPanelButtons.Controls.Add(this.fButtonSortByValue);
			this.fPanelButtons.Controls.Add(this.fButtonSortByText);
			this.fPanelButtons.Controls.Add(this.fButtonSortByImageIndex);
			this.fPanelButtons.Controls.Add(this.fButtonSortByTextNoCase);
			this.fPanelButtons.Controls.Add(this.fButtonSortByCustom);
			this.fPanelButtons.Controls.Add(this.fButtonSortByForeColor);
			this.fPanelButtons.Controls.Add(this.fButtonSortByBackColor);
			this.fPanelButtons.Controls.Add(this.fButtonSortByFont);
			this.fPanelButtons.Controls.Add(this.fButtonSortSelected);
			this.fPanelButtons.Controls.Add(this.fButtonClearSort);
			this.fPanelButtons.Dock = DockStyle.Right;
			this.fPanelButtons.Location = new Point(852, 0);
			this.fPanelButtons.Name = "fPanelButtons";
			this.fPanelButtons.Size = new Size(165, 541);
			this.fPanelButtons.TabIndex = 1;
			this.fPanelGrid.Controls.Add(this.fGrid);
			this.fPanelGrid.Dock = DockStyle.Fill;
			this.fPanelGrid.Location = new Point(0, 0);
			this.fPanelGrid.Name = "fPanelGrid";
			this.fPanelGrid.Padding = new Padding(8, 8, 4, 8);
			this.fPanelGrid.Size = new Size(852, 541);
			this.fPanelGrid.TabIndex = 0;
			base.AutoScaleDimensions = new SizeF(7f, 16f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(1017, 541);
			base.Controls.Add(this.fPanelGrid);
			base.Controls.Add(this.fPanelButtons);
			base.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
			base.Name = "FormSort";
			base.Text = "Sort Demo";
			base.Load += this.FormSort_Load;
			((System.ComponentModel.ISupportInitialize)this.fGrid).EndInit();
			this.fPanelButtons.ResumeLayout(false);
			this.fPanelButtons.PerformLayout();
			this.fPanelGrid.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
