using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.ComponentModel;

using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	partial class FormFolderSizeManager
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			iGColPattern iGColPattern1 = new iGColPattern();
			iGColPattern iGColPattern2 = new iGColPattern();
			iGColPattern iGColPattern3 = new iGColPattern();
			iGColPattern iGColPattern4 = new iGColPattern();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFolderSizeManager));
			this.fCellStyleName = new EvteRio.Windows.iGridLib.iGCellStyle(true);
			this.fCellStylePercent = new EvteRio.Windows.iGridLib.iGCellStyle(true);
			this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
			this.fImageList = new System.Windows.Forms.ImageList(this.components);
			this.fBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.fStatusStrip = new System.Windows.Forms.StatusStrip();
			this.fToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
			this.fStatusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// fCellStylePercent
			// 
			this.fCellStylePercent.CustomDrawFlags = EvteRio.Windows.iGridLib.iGCustomDrawFlags.Foreground;
			// 
			// fGrid
			// 
			this.fGrid.RenderStyle = EvteRio.Windows.iGridLib.iGRenderStyle.VisualStyles;
			this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.Single3D;
			this.fGrid.ColorizeRowLevelIndent = false;
			iGColPattern1.CellStyle = this.fCellStyleName;
			iGColPattern1.Key = "Name";
			iGColPattern1.MinWidth = 19;
			iGColPattern1.SortType = iGSortType.Custom;
			iGColPattern1.Text = "Name";
			iGColPattern1.Width = 250;
			iGColPattern2.CellStyle = this.fCellStylePercent;
			iGColPattern2.Key = "Percent";
			iGColPattern2.SortOrder = iGSortOrder.Descending;
			iGColPattern2.Text = "%";
			iGColPattern2.Width = 140;
			iGColPattern3.Key = "Size";
			iGColPattern3.SortOrder = iGSortOrder.Descending;
			iGColPattern3.Text = "Size";
			iGColPattern3.Width = 70;
			iGColPattern4.Key = "Status";
			iGColPattern4.SortOrder = iGSortOrder.Descending;
			iGColPattern4.Text = "Status";
			iGColPattern4.Width = 100;
			this.fGrid.Cols.AddRange(new EvteRio.Windows.iGridLib.iGColPattern[] {
            iGColPattern1,
            iGColPattern2,
            iGColPattern3,
            iGColPattern4});
			this.fGrid.DefaultAutoGroupRow.Height = 16;
			this.fGrid.DefaultRow.Height = 16;
			this.fGrid.DefaultRow.NormalCellHeight = 16;
			this.fGrid.DefaultRow.TreeButton = EvteRio.Windows.iGridLib.iGTreeButtonState.Visible;
			this.fGrid.Dock = DockStyle.Fill;
			this.fGrid.FocusRectColor1 = System.Drawing.SystemColors.ControlDark;
			this.fGrid.FocusRectColor2 = System.Drawing.SystemColors.ControlDark;
			this.fGrid.GridLines.Horizontal = new EvteRio.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlDark, 0, System.Drawing.Drawing2D.DashStyle.Solid);
			this.fGrid.GridLines.HorizontalLastRow = new EvteRio.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlDark, 0, System.Drawing.Drawing2D.DashStyle.Solid);
			this.fGrid.GridLines.Vertical = new EvteRio.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlDark, 0, System.Drawing.Drawing2D.DashStyle.Solid);
			this.fGrid.GridLines.VerticalLastCol = new EvteRio.Windows.iGridLib.iGPenStyle(System.Drawing.SystemColors.ControlDark, 0, System.Drawing.Drawing2D.DashStyle.Solid);
			this.fGrid.Header.Height = 21;
			this.fGrid.HighlightSelCellItems = EvteRio.Windows.iGridLib.iGHighlightSelCellItems.SelectionBackground;
			this.fGrid.ImageList = this.fImageList;
			this.fGrid.Location = new System.Drawing.Point(0, 0);
			this.fGrid.Name = "fGrid";
			this.fGrid.ReadOnly = true;
			this.fGrid.RowMode = true;
			this.fGrid.SelCellsBackColor = System.Drawing.Color.Moccasin;
			this.fGrid.SelCellsForeColor = System.Drawing.Color.Black;
			this.fGrid.Size = new System.Drawing.Size(734, 486);
			this.fGrid.SortByLevels = true;
			this.fGrid.TabIndex = 0;
			this.fGrid.CustomDrawCellForeground += new EvteRio.Windows.iGridLib.iGCustomDrawCellEventHandler(this.fGrid_CustomDrawCellForeground);
			this.fGrid.CellDynamicFormatting += new EvteRio.Windows.iGridLib.iGCellDynamicFormattingEventHandler(this.fGrid_CellDynamicFormatting);
			this.fGrid.CellMouseEnter += new EvteRio.Windows.iGridLib.iGCellMouseEnterLeaveEventHandler(this.fGrid_CellMouseEnter);
			this.fGrid.CellMouseLeave += new EvteRio.Windows.iGridLib.iGCellMouseEnterLeaveEventHandler(this.fGrid_CellMouseLeave);
			this.fGrid.CurRowChanged += new EvteRio.Windows.iGridLib.iGCurRowChangedEventHandler(this.fGrid_CurRowChanged);
			this.fGrid.CustomDrawCellGetHeight += new EvteRio.Windows.iGridLib.iGCustomDrawCellGetHeightEventHandler(this.fGrid_CustomDrawCellGetHeight);
			this.fGrid.RequestColHdrToolTipText += new EvteRio.Windows.iGridLib.iGRequestColHdrToolTipTextEventHandler(this.fGrid_RequestColHdrToolTipText);
			this.fGrid.CustomSort += new EvteRio.Windows.iGridLib.iGCustomSortEventHandler(this.fGrid_CustomSort);
			this.fGrid.AfterRowStateChanged += new EvteRio.Windows.iGridLib.iGAfterRowStateChangedEventHandler(this.fGrid_AfterRowStateChanged);
			// 
			// fImageList
			// 
			this.fImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fImageList.ImageStream")));
			this.fImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.fImageList.Images.SetKeyName(0, "DriveFixed");
			this.fImageList.Images.SetKeyName(1, "DriveRemovable");
			this.fImageList.Images.SetKeyName(2, "Folder");
			this.fImageList.Images.SetKeyName(3, "FolderInaccessible");
			this.fImageList.Images.SetKeyName(4, "Files");
			// 
			// fBackgroundWorker
			// 
			this.fBackgroundWorker.WorkerReportsProgress = true;
			this.fBackgroundWorker.WorkerSupportsCancellation = true;
			this.fBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.fBackgroundWorker_DoWork);
			this.fBackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.fBackgroundWorker_ProgressChanged);
			this.fBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.fBackgroundWorker_RunWorkerCompleted);
			// 
			// fStatusStrip
			// 
			this.fStatusStrip.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.fStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fToolStripStatusLabel});
			this.fStatusStrip.Location = new System.Drawing.Point(0, 464);
			this.fStatusStrip.Name = "fStatusStrip";
			this.fStatusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
			this.fStatusStrip.Size = new System.Drawing.Size(734, 22);
			this.fStatusStrip.TabIndex = 3;
			this.fStatusStrip.Text = "statusStrip1";
			// 
			// fToolStripStatusLabel
			// 
			this.fToolStripStatusLabel.Name = "fToolStripStatusLabel";
			this.fToolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
			// 
			// FormFolderSizeManager
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(734, 486);
			this.Controls.Add(this.fStatusStrip);
			this.Controls.Add(this.fGrid);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.Name = "FormFolderSizeManager";
			this.Text = "Folder Size Manager";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFolderSizeManager_FormClosing);
			this.Load += new System.EventHandler(this.FormFolderSizeManager_Load);
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
			this.fStatusStrip.ResumeLayout(false);
			this.fStatusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		private iGrid fGrid;
		private iGCellStyle fCellStyleName;
		private ImageList fImageList;
		private iGCellStyle fCellStylePercent;
		private iGCellStyle fCellStyleSize;
		private BackgroundWorker fBackgroundWorker;
		private StatusStrip fStatusStrip;
		private ToolStripStatusLabel fToolStripStatusLabel;
		private class QueuedItemSize
		{
			public string GridRowKey;
			public long Size;
		}
		Queue<string> fItemQueue= new Queue<string>(); // string is used only as a key to quickly find the grid row
		Dictionary<string, long> fDicItemSizes= new Dictionary<string, long>();
		private ToolStripButton fToolStripButtonOpenInExplorer = new ToolStripButton();
		private ToolStripButton fToolStripButtonRescanDrives = new ToolStripButton();
	}
}
