using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	public class FormCustomDrawCells : System.Windows.Forms.Form
	{
		//--- Constructor ---
		public FormCustomDrawCells()
		{
			InitializeComponent();
		}

		private void FormCustomDraw_Load(object sender, System.EventArgs e)
		{
			fGrid.Cols.AutoWidth();
			fGrid.Rows[fGrid.Rows.Count - 1].AutoHeight();
		}

		private Pen GetPenForState(iGControlState state)
		{
			switch (state)
			{
				case iGControlState.Normal:
					return Pens.Black;
				case iGControlState.Hot:
					return Pens.Red;
				case iGControlState.Selected:
					return Pens.Blue;
				case iGControlState.SelectedHot:
					return Pens.DarkBlue;
				default:
					return null;
			}
		}

		private Brush GetBrushForState(iGControlState state)
		{
			Color color = Color.Black;

			switch(state)
			{
				case iGControlState.Normal:
					color = Color.LightBlue;
					break;
				case iGControlState.Hot:
					color = Color.LightPink;
					break;
				case iGControlState.Selected:
					color = Color.LightBlue;
					break;
				case iGControlState.SelectedHot:
					color = Color.DarkBlue;
					break;
			}

			return new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.DiagonalCross,
				color, SystemColors.Window);
		}

		private void fGrid_CustomDrawCellBackground(object sender, iGCustomDrawCellEventArgs e)
		{
			e.Graphics.FillRectangle(GetBrushForState(e.State), e.Bounds);
		}

		private void fGrid_CustomDrawCellForeground(object sender, iGCustomDrawCellEventArgs e)
		{
			DrawForeground(e.Graphics, e.Bounds, e.State);
		}

		private void fGrid_CustomDrawColHdrBackground(object sender, iGCustomDrawColHdrEventArgs e)
		{
			e.Graphics.FillRectangle(GetBrushForState(e.State), e.Bounds);
		}

		private void fGrid_CustomDrawColHdrForeground(object sender, iGCustomDrawColHdrEventArgs e)
		{
			DrawForeground(e.Graphics, e.Bounds, e.State);
		}

		private void DrawForeground(Graphics g, Rectangle bounds, iGControlState state)
		{
			int imageWidth = 13;
			int imageHeight = 13;
			int left;
			int top;

			if (bounds.Width - 5 < 13)
			{
				imageWidth = bounds.Width - 5;
			}
			if (bounds.Height - 5 < 13)
			{
				imageHeight = bounds.Height - 5;
			}
			if (imageWidth <= 0)
			{
				return;
			}
			if (fGrid.RightToLeft == RightToLeft.Yes)
			{
				left = bounds.Right - 3 - imageWidth;
			}
			else
			{
				left = bounds.X + 2;
			}
			top = bounds.Y + 2;

			System.Drawing.Drawing2D.SmoothingMode mode = g.SmoothingMode;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			g.DrawEllipse(GetPenForState(state), left, top, imageWidth, imageHeight);
			g.SmoothingMode = mode;
		}

		private void fGrid_CellMouseEnter(object sender, iGCellMouseEnterLeaveEventArgs e)
		{
			fGrid.Invalidate(e.Bounds);
		}

		private void fGrid_CellMouseLeave(object sender, iGCellMouseEnterLeaveEventArgs e)
		{
			fGrid.Invalidate(e.Bounds);
		}

		private void fGrid_CustomDrawCellGetWidth(object sender, iGCustomDrawCellGetWidthEventArgs e)
		{
			// Set desired width for cells with custom drawing
			e.Width = 18;
		}

		private void fGrid_CustomDrawColHdrGetWidth(object sender, iGCustomDrawColHdrGetWidthEventArgs e)
		{
			// Set desired width for column headers with custom drawing
			e.Width = 18;
		}

		private void fGrid_RequestEdit(object sender, iGRequestEditEventArgs e)
		{
			e.DoDefault = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		private EvteRio.Windows.iGridLib.iGrid fGrid;
		private System.Windows.Forms.ImageList fImageList;
		private EvteRio.Windows.iGridLib.iGCellStyleDesign fCellStyleBottomCells;
		private EvteRio.Windows.iGridLib.iGCellStyleDesign fCellStyleText;
		private EvteRio.Windows.iGridLib.iGCellStyleDesign fCellStyleCheckBox;
		private EvteRio.Windows.iGridLib.iGCellStyleDesign fCellStyleCombo;
		private EvteRio.Windows.iGridLib.iGCellStyleDesign fCellStyleBottomRight;
		private EvteRio.Windows.iGridLib.iGCellStyle fCellStyleNormalCells;
		private EvteRio.Windows.iGridLib.iGCellStyle fCellStyleCustDrawBackground;
		private EvteRio.Windows.iGridLib.iGCellStyle fCellStyleCustDrawForeground;
		private EvteRio.Windows.iGridLib.iGCellStyle fCellStyleCustDraw;
		private EvteRio.Windows.iGridLib.iGCellStyle fCellStyleDescription;
		private EvteRio.Windows.iGridLib.iGColHdrStyle fColHdrStyleCustDrawBackground;
		private EvteRio.Windows.iGridLib.iGColHdrStyle fColHdrStyleCustDrawForeground;
		private EvteRio.Windows.iGridLib.iGColHdrStyle fColHdrStyleCustDraw;
		private EvteRio.Windows.iGridLib.iGDropDownList fDropDownList;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem1 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem2 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			EvteRio.Windows.iGridLib.iGDropDownListItem iGDropDownListItem3 = new EvteRio.Windows.iGridLib.iGDropDownListItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCustomDrawCells));
			EvteRio.Windows.iGridLib.iGColPattern iGColPattern1 = new EvteRio.Windows.iGridLib.iGColPattern();
			EvteRio.Windows.iGridLib.iGColPattern iGColPattern2 = new EvteRio.Windows.iGridLib.iGColPattern();
			EvteRio.Windows.iGridLib.iGColPattern iGColPattern3 = new EvteRio.Windows.iGridLib.iGColPattern();
			EvteRio.Windows.iGridLib.iGColPattern iGColPattern4 = new EvteRio.Windows.iGridLib.iGColPattern();
			EvteRio.Windows.iGridLib.iGColPattern iGColPattern5 = new EvteRio.Windows.iGridLib.iGColPattern();
			EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern1 = new EvteRio.Windows.iGridLib.iGRowPattern();
			EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern2 = new EvteRio.Windows.iGridLib.iGRowPattern();
			EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern3 = new EvteRio.Windows.iGridLib.iGRowPattern();
			EvteRio.Windows.iGridLib.iGRowPattern iGRowPattern4 = new EvteRio.Windows.iGridLib.iGRowPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern1 = new EvteRio.Windows.iGridLib.iGCellPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern2 = new EvteRio.Windows.iGridLib.iGCellPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern3 = new EvteRio.Windows.iGridLib.iGCellPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern4 = new EvteRio.Windows.iGridLib.iGCellPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern5 = new EvteRio.Windows.iGridLib.iGCellPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern6 = new EvteRio.Windows.iGridLib.iGCellPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern7 = new EvteRio.Windows.iGridLib.iGCellPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern8 = new EvteRio.Windows.iGridLib.iGCellPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern9 = new EvteRio.Windows.iGridLib.iGCellPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern10 = new EvteRio.Windows.iGridLib.iGCellPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern11 = new EvteRio.Windows.iGridLib.iGCellPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern12 = new EvteRio.Windows.iGridLib.iGCellPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern13 = new EvteRio.Windows.iGridLib.iGCellPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern14 = new EvteRio.Windows.iGridLib.iGCellPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern15 = new EvteRio.Windows.iGridLib.iGCellPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern16 = new EvteRio.Windows.iGridLib.iGCellPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern17 = new EvteRio.Windows.iGridLib.iGCellPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern18 = new EvteRio.Windows.iGridLib.iGCellPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern19 = new EvteRio.Windows.iGridLib.iGCellPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern20 = new EvteRio.Windows.iGridLib.iGCellPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern21 = new EvteRio.Windows.iGridLib.iGCellPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern22 = new EvteRio.Windows.iGridLib.iGCellPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern23 = new EvteRio.Windows.iGridLib.iGCellPattern();
			EvteRio.Windows.iGridLib.iGCellPattern iGCellPattern24 = new EvteRio.Windows.iGridLib.iGCellPattern();

			this.fCellStyleNormalCells = new EvteRio.Windows.iGridLib.iGCellStyle(true);
			this.fCellStyleCustDrawBackground = new EvteRio.Windows.iGridLib.iGCellStyle(true);
			this.fColHdrStyleCustDrawBackground = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
			this.fCellStyleCustDrawForeground = new EvteRio.Windows.iGridLib.iGCellStyle(true);
			this.fColHdrStyleCustDrawForeground = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
			this.fCellStyleCustDraw = new EvteRio.Windows.iGridLib.iGCellStyle(true);
			this.fColHdrStyleCustDraw = new EvteRio.Windows.iGridLib.iGColHdrStyle(true);
			this.fCellStyleDescription = new EvteRio.Windows.iGridLib.iGCellStyle(true);
			this.fCellStyleText = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
			this.fCellStyleCheckBox = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
			this.fCellStyleCombo = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
			this.fDropDownList = new EvteRio.Windows.iGridLib.iGDropDownList(this.components);
			this.fCellStyleBottomCells = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
			this.fCellStyleBottomRight = new EvteRio.Windows.iGridLib.iGCellStyleDesign();
			this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
			this.fImageList = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
			this.SuspendLayout();
			//
			// fCellStyleNormalCells
			//
			this.fCellStyleNormalCells.SingleClickEdit = EvteRio.Windows.iGridLib.iGBool.True;
			//
			// fCellStyleCustDrawBackground
			//
			this.fCellStyleCustDrawBackground.CustomDrawFlags = EvteRio.Windows.iGridLib.iGCustomDrawFlags.Background;
			this.fCellStyleCustDrawBackground.SingleClickEdit = EvteRio.Windows.iGridLib.iGBool.True;
			//
			// fColHdrStyleCustDrawBackground
			//
			this.fColHdrStyleCustDrawBackground.CustomDrawFlags = EvteRio.Windows.iGridLib.iGCustomDrawFlags.Background;
			//
			// fCellStyleCustDrawForeground
			//
			this.fCellStyleCustDrawForeground.CustomDrawFlags = EvteRio.Windows.iGridLib.iGCustomDrawFlags.Foreground;
			this.fCellStyleCustDrawForeground.SingleClickEdit = EvteRio.Windows.iGridLib.iGBool.True;
			//
			// fColHdrStyleCustDrawForeground
			//
			this.fColHdrStyleCustDrawForeground.CustomDrawFlags = EvteRio.Windows.iGridLib.iGCustomDrawFlags.Foreground;
			//
			// fCellStyleCustDraw
			//
			this.fCellStyleCustDraw.CustomDrawFlags = EvteRio.Windows.iGridLib.iGCustomDrawFlags.Background | EvteRio.Windows.iGridLib.iGCustomDrawFlags.Foreground;
			this.fCellStyleCustDraw.SingleClickEdit = EvteRio.Windows.iGridLib.iGBool.True;
			//
			// fColHdrStyleCustDraw
			//
			this.fColHdrStyleCustDraw.CustomDrawFlags = EvteRio.Windows.iGridLib.iGCustomDrawFlags.Background | EvteRio.Windows.iGridLib.iGCustomDrawFlags.Foreground;
			//
			// fCellStyleDescription
			//
			this.fCellStyleDescription.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.fCellStyleDescription.SingleClickEdit = EvteRio.Windows.iGridLib.iGBool.False;
			//
			// fCellStyleText
			//
			this.fCellStyleText.Type = EvteRio.Windows.iGridLib.iGCellType.Text;
			//
			// fCellStyleCheckBox
			//
			this.fCellStyleCheckBox.Type = EvteRio.Windows.iGridLib.iGCellType.Check;
			//
			// fCellStyleCombo
			//
			this.fCellStyleCombo.DropDownControl = this.fDropDownList;
			iGDropDownListItem1.Value = "Value1";
			iGDropDownListItem2.Value = "Value2";
			iGDropDownListItem3.Value = "Value3";
			this.fDropDownList.Items.AddRange(new EvteRio.Windows.iGridLib.iGDropDownListItem[] {
			iGDropDownListItem1,
			iGDropDownListItem2,
			iGDropDownListItem3});
			//
			// fCellStyleBottomCells
			//
			this.fCellStyleBottomCells.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.fCellStyleBottomCells.CustomDrawFlags = EvteRio.Windows.iGridLib.iGCustomDrawFlags.None;
			this.fCellStyleBottomCells.Selectable = EvteRio.Windows.iGridLib.iGBool.False;
			this.fCellStyleBottomCells.TextFormatFlags = EvteRio.Windows.iGridLib.iGStringFormatFlags.LineLimit;
			//
			// fCellStyleBottomRight
			//
			this.fCellStyleBottomRight.BackColor = System.Drawing.Color.White;
			this.fCellStyleBottomRight.Selectable = EvteRio.Windows.iGridLib.iGBool.False;
			//
			// fGrid
			//
			this.fGrid.BackColor = System.Drawing.Color.SkyBlue;
			this.fGrid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("fGrid.BackgroundImage")));
			this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.ThreeD;
			iGColPattern1.CellStyle = this.fCellStyleNormalCells;
			iGColPattern1.DefaultCellImageIndex = 0;
			iGColPattern1.DefaultCellValue = "CustomDraw = false, CustomDrawBk = true";
			iGColPattern1.ImageIndex = 0;
			iGColPattern1.Key = "Normal cells";
			iGColPattern1.SortType = EvteRio.Windows.iGridLib.iGSortType.None;
			iGColPattern1.Text = "Text";
			iGColPattern1.Width = 85;
			iGColPattern2.CellStyle = this.fCellStyleCustDrawBackground;
			iGColPattern2.ColHdrStyle = this.fColHdrStyleCustDrawBackground;
			iGColPattern2.DefaultCellImageIndex = 0;
			iGColPattern2.DefaultCellValue = "CustomDraw = false, CustomDrawBk = true";
			iGColPattern2.ImageIndex = 0;
			iGColPattern2.Key = "Cells with custom draw background";
			iGColPattern2.SortType = EvteRio.Windows.iGridLib.iGSortType.None;
			iGColPattern2.Text = "Text";
			iGColPattern2.Width = 85;
			iGColPattern3.CellStyle = this.fCellStyleCustDrawForeground;
			iGColPattern3.ColHdrStyle = this.fColHdrStyleCustDrawForeground;
			iGColPattern3.DefaultCellImageIndex = 0;
			iGColPattern3.DefaultCellValue = "CustomDraw = false, CustomDrawBk = true";
			iGColPattern3.ImageIndex = 0;
			iGColPattern3.Key = "Cells with custom draw foreground";
			iGColPattern3.SortType = EvteRio.Windows.iGridLib.iGSortType.None;
			iGColPattern3.Text = "Text";
			iGColPattern3.Width = 51;
			iGColPattern4.CellStyle = this.fCellStyleCustDraw;
			iGColPattern4.ColHdrStyle = this.fColHdrStyleCustDraw;
			iGColPattern4.Key = "Custom draw cells";
			iGColPattern4.SortType = EvteRio.Windows.iGridLib.iGSortType.None;
			iGColPattern4.Text = "Text";
			iGColPattern4.Width = 49;
			iGColPattern5.CellStyle = this.fCellStyleDescription;
			iGColPattern5.IncludeInSelect = false;
			iGColPattern5.SortType = EvteRio.Windows.iGridLib.iGSortType.None;
			iGColPattern5.Text = "Type of row";
			iGColPattern5.Width = 100;
			this.fGrid.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
			iGColPattern1,
			iGColPattern2,
			iGColPattern3,
			iGColPattern4,
			iGColPattern5});
			this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fGrid.Header.AutoHeightEvents = EvteRio.Windows.iGridLib.iGAutoHeightEvents.None;
			this.fGrid.Header.Height = 50;
			this.fGrid.Header.HotTrackFlagsVisualStyle = EvteRio.Windows.iGridLib.iGHdrHotTrackFlags.Text | EvteRio.Windows.iGridLib.iGHdrHotTrackFlags.Bar;
			this.fGrid.Header.ImageList = this.fImageList;
			this.fGrid.ImageList = this.fImageList;
			this.fGrid.Location = new System.Drawing.Point(0, 0);
			this.fGrid.Name = "fGrid";
			iGRowPattern1.Height = 50;
			iGRowPattern1.Key = "Text cells";
			iGRowPattern2.Height = 50;
			iGRowPattern2.Key = "Check box cells";
			iGRowPattern3.Height = 50;
			iGRowPattern3.Key = "Combo cells";
			iGRowPattern4.Height = 190;
			iGCellPattern2.ImageIndex = 0;
			iGCellPattern2.Style = this.fCellStyleText;
			iGCellPattern2.Value = "Text";
			iGCellPattern3.ImageIndex = 0;
			iGCellPattern3.Style = this.fCellStyleText;
			iGCellPattern3.Value = "Text";
			iGCellPattern4.ImageIndex = 0;
			iGCellPattern4.Style = this.fCellStyleText;
			iGCellPattern4.Value = "Text";
			iGCellPattern5.ImageIndex = 0;
			iGCellPattern5.Style = this.fCellStyleText;
			iGCellPattern5.Value = "Text";
			iGCellPattern6.Style = this.fCellStyleText;
			iGCellPattern6.Value = "Text cells";
			iGCellPattern8.ImageIndex = 0;
			iGCellPattern8.Style = this.fCellStyleCheckBox;
			iGCellPattern8.Value = "Text";
			iGCellPattern9.ImageIndex = 0;
			iGCellPattern9.Style = this.fCellStyleCheckBox;
			iGCellPattern9.Value = "Text";
			iGCellPattern10.ImageIndex = 0;
			iGCellPattern10.Style = this.fCellStyleCheckBox;
			iGCellPattern10.Value = "Text";
			iGCellPattern11.Style = this.fCellStyleCheckBox;
			iGCellPattern11.Value = "Text";
			iGCellPattern12.Value = "Check box cells";
			iGCellPattern14.ImageIndex = 0;
			iGCellPattern14.Style = this.fCellStyleCombo;
			iGCellPattern14.Value = "Text";
			iGCellPattern15.ImageIndex = 0;
			iGCellPattern15.Style = this.fCellStyleCombo;
			iGCellPattern15.Value = "Text";
			iGCellPattern16.ImageIndex = 0;
			iGCellPattern16.Style = this.fCellStyleCombo;
			iGCellPattern16.Value = "Text";
			iGCellPattern17.Style = this.fCellStyleCombo;
			iGCellPattern17.Value = "Text";
			iGCellPattern18.Value = "Combo cells";
			iGCellPattern20.Style = this.fCellStyleBottomCells;
			iGCellPattern20.Value = "Normal cells";
			iGCellPattern21.Style = this.fCellStyleBottomCells;
			iGCellPattern21.Value = "Custom draw background cells";
			iGCellPattern22.Style = this.fCellStyleBottomCells;
			iGCellPattern22.Value = "Custom draw foreground cells";
			iGCellPattern23.Style = this.fCellStyleBottomCells;
			iGCellPattern23.Value = "Custom draw cells";
			iGCellPattern24.Style = this.fCellStyleBottomRight;
			this.fGrid.Rows.AddRange(new EvteRio.Windows.iGridLib.iGRowPattern[] {
			iGRowPattern1,
			iGRowPattern2,
			iGRowPattern3,
			iGRowPattern4}, new EvteRio.Windows.iGridLib.iGCellPattern[] {
			iGCellPattern1,
			iGCellPattern2,
			iGCellPattern3,
			iGCellPattern4,
			iGCellPattern5,
			iGCellPattern6,
			iGCellPattern7,
			iGCellPattern8,
			iGCellPattern9,
			iGCellPattern10,
			iGCellPattern11,
			iGCellPattern12,
			iGCellPattern13,
			iGCellPattern14,
			iGCellPattern15,
			iGCellPattern16,
			iGCellPattern17,
			iGCellPattern18,
			iGCellPattern19,
			iGCellPattern20,
			iGCellPattern21,
			iGCellPattern22,
			iGCellPattern23,
			iGCellPattern24});
			this.fGrid.SelCellsBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
			this.fGrid.SelCellsBackColorNoFocus = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
			this.fGrid.SelCellsForeColor = System.Drawing.SystemColors.WindowText;
			this.fGrid.SelectionMode = EvteRio.Windows.iGridLib.iGSelectionMode.MultiExtended;
			this.fGrid.Size = new System.Drawing.Size(523, 489);
			this.fGrid.TabIndex = 0;
			this.fGrid.CustomDrawColHdrForeground += new EvteRio.Windows.iGridLib.iGCustomDrawColHdrEventHandler(this.fGrid_CustomDrawColHdrForeground);
			this.fGrid.CustomDrawColHdrBackground += new EvteRio.Windows.iGridLib.iGCustomDrawColHdrEventHandler(this.fGrid_CustomDrawColHdrBackground);
			this.fGrid.CustomDrawColHdrGetWidth += new EvteRio.Windows.iGridLib.iGCustomDrawColHdrGetWidthEventHandler(this.fGrid_CustomDrawColHdrGetWidth);
			this.fGrid.CustomDrawCellForeground += new EvteRio.Windows.iGridLib.iGCustomDrawCellEventHandler(this.fGrid_CustomDrawCellForeground);
			this.fGrid.CustomDrawCellBackground += new EvteRio.Windows.iGridLib.iGCustomDrawCellEventHandler(this.fGrid_CustomDrawCellBackground);
			this.fGrid.RequestEdit += new EvteRio.Windows.iGridLib.iGRequestEditEventHandler(this.fGrid_RequestEdit);
			this.fGrid.CellMouseEnter += new EvteRio.Windows.iGridLib.iGCellMouseEnterLeaveEventHandler(this.fGrid_CellMouseEnter);
			this.fGrid.CellMouseLeave += new EvteRio.Windows.iGridLib.iGCellMouseEnterLeaveEventHandler(this.fGrid_CellMouseLeave);
			this.fGrid.CustomDrawCellGetWidth += new EvteRio.Windows.iGridLib.iGCustomDrawCellGetWidthEventHandler(this.fGrid_CustomDrawCellGetWidth);
			//
			// fImageList
			//
			this.fImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fImageList.ImageStream")));
			this.fImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.fImageList.Images.SetKeyName(0, "");
			//
			// FormCustomDrawCells
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(523, 489);
			this.Controls.Add(this.fGrid);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Name = "FormCustomDrawCells";
			this.Text = "Custom Draw Cells";
			this.Load += new System.EventHandler(this.FormCustomDraw_Load);
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
