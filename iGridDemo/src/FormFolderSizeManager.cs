/*
 * Shows fixed and removable drives as a tree grid, loads folders when they are first expanded, and
 * fills in sizes and shares of the parent from a background worker. Each row's key is its folder
 * path, or that path prefixed with '*' for the row summing the files directly inside a folder. The
 * same key is queued for the worker, stored in the size dictionary and used to find the row again.
 * Expanding a drive queues each child; the worker sums one key per run and records every nested
 * folder's total, and the completed handler updates that row and its loaded descendants, then
 * starts the next run while keys remain.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.AccessControl; 

using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	public partial class FormFolderSizeManager : Form
	{
		public FormFolderSizeManager()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Formats longs with the "size" format used by the Size column and the drive titles.
		/// </summary>
		MessageSizeFormatProvider fSizeFormatProvider= new MessageSizeFormatProvider();

		StringFormat fPercentageBarStringFormat= new StringFormat();

		private void FormFolderSizeManager_Load(object sender, EventArgs e)
		{
			fToolStripButtonOpenInExplorer.Image = new Bitmap(typeof(DemoTools), "Graphics.Toolbar.FolderSizeManager.windows-explorer.png");
			fToolStripButtonOpenInExplorer.Text = "Open in Explorer";
			fToolStripButtonOpenInExplorer.ToolTipText = "Open the selected item in the Windows Explorer";
			fToolStripButtonOpenInExplorer.Click += new EventHandler(fToolStripButtonOpenInExplorer_Click);

			fToolStripButtonRescanDrives.Image = new Bitmap(typeof(DemoTools), "Graphics.Toolbar.FolderSizeManager.database-refresh.png");
			fToolStripButtonRescanDrives.Text = "Rescan Drives";
			fToolStripButtonRescanDrives.ToolTipText = "Repopulate the grid with currently available drives";
			fToolStripButtonRescanDrives.Click += new EventHandler(fToolStripButtonRescanDrives_Click);

			DemoTools.CommonToolbarInsertItem(this, fToolStripButtonOpenInExplorer);
			DemoTools.CommonToolbarInsertItem(this, fToolStripButtonRescanDrives);

			fPercentageBarStringFormat.Alignment = StringAlignment.Center;
			fPercentageBarStringFormat.LineAlignment = StringAlignment.Center;

			// Underlined font used for the Name cell of the row under the mouse, chosen in
			// fGrid_CellDynamicFormatting.
			fHotRowFont = new Font(fGrid.Font, FontStyle.Underline);
			fGrid.DefaultRow.Height = fGrid.GetPreferredRowHeight(true, true);

			// The Size style is built here rather than in the designer because it needs the
			// provider instance.
			fCellStyleSize= new iGCellStyle();
			fCellStyleSize.FormatString = "{0:size}";
			fCellStyleSize.FormatProvider = fSizeFormatProvider;
			fCellStyleSize.TextAlign = iGContentAlignment.MiddleRight;
			fGrid.Cols["Size"].CellStyle = fCellStyleSize;

			// Name is the tree column and the only initial sort key, so folders list
			// alphabetically through fGrid_CustomSort.
			fGrid.Cols["Name"].DefaultCellImageIndex = fImageList.Images.IndexOfKey("Folder");
			fGrid.TreeCol = fGrid.Cols["Name"];
			fGrid.SortObject.Clear();
			fGrid.SortObject.Add("Name");

			RescanDrives();
			// Checked after populating because Open in Explorer depends on there being a current
			// row.
			TooStripButtonsCheckEnable();
		}
		void RescanDrives()
		{
			// This only requests cancellation. A run in progress ends as cancelled, and the
			// completed handler starts a new run only for items queued after this point.
			fBackgroundWorker.CancelAsync();
			// Both collections are also used by the worker thread, so they are cleared under the
			// same locks it takes.
			lock (fItemQueue)
			{
				fItemQueue.Clear();
			}
			lock(fDicItemSizes)
			{
				fDicItemSizes.Clear();
			}

			fGrid.BeginUpdate();
			fGrid.Rows.Clear();
			// Rows are created from DefaultRow, and AddSubDirectoriesAndFiles leaves its Level at
			// the last expanded depth, so drives must be reset to level 0.
			fGrid.DefaultRow.Level = 0;

			foreach (DriveInfo driveInfo in DriveInfo.GetDrives())
			{
				// Drives that are not ready or are of any other type are skipped.
				if (driveInfo.IsReady)
					if (driveInfo.DriveType == DriveType.Fixed || driveInfo.DriveType == DriveType.Removable)
					{
						iGRow row= fGrid.Rows.Add();
						SetFolderRowProperties(row, new DirectoryInfo(driveInfo.Name));
						// The root name loses its trailing backslash, then the volume label and
						// the total size in brackets are appended.
						string title= driveInfo.RootDirectory.Name.TrimEnd('\\');
						if (!string.IsNullOrEmpty(driveInfo.VolumeLabel))
							title+= " " + driveInfo.VolumeLabel;
						title+= string.Format(fSizeFormatProvider, " ({0:size})", driveInfo.TotalSize);
						row.Cells["Name"].Value = title;
						switch (driveInfo.DriveType)
						{
							case DriveType.Removable:
								row.Cells["Name"].ImageIndex = fImageList.Images.IndexOfKey("DriveRemovable");
								break;

							case DriveType.Fixed:
								row.Cells["Name"].ImageIndex = fImageList.Images.IndexOfKey("DriveFixed");
								break;
						}
						// For a drive, Size is used space and Percent is used over total, e.g. 30
						// GB used of 120 GB gives 0.25. Drive rows are never queued; their Size
						// cell is the parent size for level-1 rows.
						FillSizeCells(row, driveInfo.TotalSize - driveInfo.TotalFreeSpace, driveInfo.TotalSize);
					}
			}
			fGrid.Sort();
			fGrid.EndUpdate();
		}

		private void fGrid_AfterRowStateChanged(object sender, iGAfterRowStateChangedEventArgs e)
		{
			// Raised on both expand and collapse; Tag marks rows whose children were already
			// added, so only the first expansion loads them.
			iGRow row= fGrid.Rows[e.RowIndex];

			if (row.Tag == null) // folder never expanded before
			{
				int newCount= AddSubDirectoriesAndFiles(row.Index, row.Level, GetRowPath(row));
				if (newCount == 0)
					return;
				// The new block is sorted at once when the grid sorts by Name or when the first
				// new row already has its size; otherwise the completed handler re-sorts once
				// sizes arrive.
				if (fGrid.SortObject.Count > 0 && 
						(fGrid.Cols.GetKey(fGrid.SortObject.ColArray[0]) == "Name" ||
						(fGrid.Cells[row.Index + 1, "Status"].Value as string) != cStatusCalculating))
					fGrid.Sort(row.Index + 1, newCount);
				row.Tag = true;
				// Only expanding a drive queues keys; an idle worker is started here, while a busy
				// one is restarted by its completed handler.
				if (!fBackgroundWorker.IsBusy && fItemQueue.Count > 0)
					fBackgroundWorker.RunWorkerAsync();
			}
		}

		const string cStatusCalculating= "Calculating...";
		const string cStatusAccessDenied= "Access denied";
		const string cStatusDeletedOutside= "Deleted outside";
		const string cFilesItem= "<Files>";
		const int cPercentageBarPadding= 1;

		/// <summary>
		/// Runs on a pool thread and handles one queued key per run; callers start it only when the
		/// queue is non-empty. A '*' key sums the files of that folder only, any other key the
		/// whole subtree.
		/// </summary>
		private void fBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker= sender as BackgroundWorker;

			string itemName;
			lock (fItemQueue)
			{
				itemName = fItemQueue.Dequeue();
			}
			bool fromRoot= itemName[0] != '*';
			string path = fromRoot ? itemName : itemName.Substring(1);
			string progressString= "Processing ";
			if (fromRoot)
				progressString+= "folder " + path + "...";
			else
				progressString+= "files in " + path + "...";
			// The text reaches fBackgroundWorker_ProgressChanged on the UI thread for the status
			// bar.
			worker.ReportProgress(0, progressString);

			long size;
			DirectoryInfo dirInfo = new DirectoryInfo(path);
			if (fromRoot)
				size = CalcDirectorySize(dirInfo, worker);
			else
				size = CalcFilesSize(dirInfo, worker);

			// On cancel the sizes are partial (0), so no result is reported. The completed handler
			// then starts another run only if items were queued since.
			if (worker.CancellationPending)
				e.Cancel = true;
			else
			{
				QueuedItemSize queuedItemSize = new QueuedItemSize();
				queuedItemSize.GridRowKey = itemName;
				queuedItemSize.Size = size;
				e.Result = queuedItemSize;
			}
		}

		private void fBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			fToolStripStatusLabel.Text = e.UserState as string;
		}

		private void fBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Runs on the UI thread, so the grid can be updated directly.
			fToolStripStatusLabel.Text = null;

			if (e.Cancelled)
			{
				if (fItemQueue.Count > 0)
					fBackgroundWorker.RunWorkerAsync();
				return;
			}

			QueuedItemSize queuedItemSize = e.Result as QueuedItemSize;
			iGRow row= null;
			try
			{
				row= fGrid.Rows[queuedItemSize.GridRowKey]; // Row can be removed in the meanwhile (if the drive is removed, for example)
			}
			catch{}
			if (row != null)
			{
				fGrid.BeginUpdate();
				row.Cells["Status"].Value = null;
				long parentSize= 0;
				iGRow parentRow= GetParentRow(row);
				// Level-1 rows take the drive's used space as their parent size.
				if (parentRow != null)
					parentSize = (long)parentRow.Cells["Size"].Value;
				FillSizeCells(row, queuedItemSize.Size, parentSize);
				int rowLevel= row.Level;
				// Maps each level to the size last written at that level, so a descendant's
				// percentage uses its nearest ancestor. Rows follow their parent in index order,
				// so the parent's entry is set first; e.g. a 2 GB folder at level 3 under an 8 GB
				// level-2 folder gets 0.25.
				Dictionary<int, long> folderSize= new Dictionary<int,long>();
				folderSize[rowLevel] = queuedItemSize.Size;
				for (int i = row.Index + 1; i < fGrid.Rows.Count; i++)
				{
					iGRow r= fGrid.Rows[i];
					int lvl= r.Level;
					if (lvl <= rowLevel) // the processed folder has no more subitems
						break;
					if ((r.Cells["Status"].Value as string) != cStatusAccessDenied) // size is not calculated for those directories
					{
						long dirSize;
						bool success;
						lock (fDicItemSizes)
							success= fDicItemSizes.TryGetValue(r.Key, out dirSize);
						if (success)
						{
							FillSizeCells(r, dirSize, folderSize[lvl - 1]);
							folderSize[lvl]= dirSize;
						} 
						r.Cells["Status"].Value = null;
					}
				}
				// A Name sort does not depend on sizes; any other sort column needs a full re-sort
				// now that values changed.
				if (fGrid.SortObject.Count > 0 && fGrid.Cols.GetKey(fGrid.SortObject.ColArray[0]) != "Name")
					fGrid.Sort();
				fGrid.EndUpdate();
			}
			// IsBusy is false by the time this handler runs, so the next key can be started here.
			if (fItemQueue.Count > 0)
				fBackgroundWorker.RunWorkerAsync();
		}

		private void FormFolderSizeManager_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancels the current run and empties the queue so the completed handler starts no
			// further run.
			fBackgroundWorker.CancelAsync();
			lock (fItemQueue)
			{
				fItemQueue.Clear();
			}
		}

		/// <summary>
		/// E.g. a folder row for C:\Data has key "C:\Data" and its &lt;Files&gt; row has
		/// "*C:\Data".
		/// </summary>
		private string BuildRowKey(string path, bool isFolder)
		{
			if (isFolder)
				return path;
			else
				return "*" + path;
		}
		private void SetRowPath(iGRow row, string path, bool isFolder)
		{
			row.Key = BuildRowKey(path, isFolder);
		}
		/// <summary>
		/// Inverse of BuildRowKey for both kinds of row.
		/// </summary>
		private string GetRowPath(iGRow row)
		{
			string path= row.Key;
			if (path.StartsWith("*"))
				path= path.Substring(1);
			return path;
		}
		/// <summary>
		/// Scans upward for the first row one level higher; children sit directly after their
		/// parent, so that row is the parent. Level-0 rows have no parent and return null.
		/// </summary>
		private iGRow GetParentRow(iGRow row)
		{
			int level= row.Level;
			if (level == 0)
				return null;
			int parentRowLevel= level - 1;
			for (int i = row.Index - 1; i >= 0; i--)
			{
				iGRow r= fGrid.Rows[i];
				if (r.Level == parentRowLevel)
					return r;
			}
			return null;
		}

		/// <summary>
		/// Inserts one row per subfolder plus one &lt;Files&gt; row right under the parent and
		/// returns how many were added. It returns 0 when the folder is gone, unreadable or has no
		/// subfolders, so a folder holding only files gets no children.
		/// </summary>
		int AddSubDirectoriesAndFiles(int parentRowIndex, int parentRowLevel, string parentPath)
		{
			iGRow parentRow= fGrid.Rows[parentRowIndex];
			if (!Directory.Exists(parentPath)) // Check is it still exists
			{
				parentRow.TreeButton = iGTreeButtonState.Hidden;
				parentRow.Cells["Status"].Value = cStatusDeletedOutside;
				return 0;
			}
			
			DirectoryInfo parentDir= new DirectoryInfo(parentPath);
			DirectoryInfo[] subDirs;
			try
			{
				subDirs = parentDir.GetDirectories();
			}
			catch
			{
				MarkRowAsInaccessible(parentRow);
				return 0;
			}

			if (subDirs.Length == 0) // no subfolders - makes no sense to expand
			{
				parentRow.TreeButton = iGTreeButtonState.Hidden;
				return 0;
			}

			fGrid.BeginUpdate();

			// InsertRange creates rows from DefaultRow, so its Level sets the children's depth;
			// the extra row is for <Files>.
			fGrid.DefaultRow.Level = parentRowLevel + 1;
			fGrid.Rows.InsertRange(parentRowIndex + 1, subDirs.Length + 1);
			// E.g. expanding a level-1 folder with an indent of 16 and 16-pixel images gives (1 +
			// 2) * 16 + 16 = 64 pixels, enough for the deepest name with its icon.
			int minColWidth= (parentRowLevel + 2) * fGrid.LevelIndent +	fImageList.ImageSize.Width; // root folder is at level 0 (not -1) and the right-most sub-folder 
																														// has level of the parent row + 1 and level indentation
																														// of one level deeper
																														// Level indentation is on all levels except for 0
			iGCol col= fGrid.Cols["Name"];
			if (col.MinWidth < minColWidth)
			{
				if (col.Width < minColWidth)
				{
					col.Width = minColWidth;
				}
				col.MinWidth = minColWidth;
			}

			for (int i = 0; i <= subDirs.Length; i++)
			{
				iGRow row= fGrid.Rows[parentRowIndex + i + 1];

				string nameForQueueKey;
				if (i < subDirs.Length)
				{
					row.Cells["Name"].Value = subDirs[i].Name;
					SetFolderRowProperties(row, subDirs[i]);
					nameForQueueKey = BuildRowKey(subDirs[i].FullName, true);
				}
				else // files
				{
					row.TreeButton = iGTreeButtonState.Hidden;
					row.Cells["Name"].Value = cFilesItem;
					row.Cells["Name"].ImageIndex = fImageList.Images.IndexOfKey("Files");
					SetRowPath(row, parentPath, false);
					nameForQueueKey = BuildRowKey(parentPath, false);
				}
				// SetFolderRowProperties may already have marked a subfolder Access denied.
				if ((row.Cells["Status"].Value as string) != cStatusAccessDenied) // in those directories size calculation skipped at all
				{
					// Only children of drives are queued; their runs also store totals for
					// everything below, which deeper rows read from fDicItemSizes.
					if (parentRowLevel == 0) // children of root folders - should be processed in background
					{
						row.Cells["Status"].Value = cStatusCalculating;
						lock (fItemQueue)
							fItemQueue.Enqueue(nameForQueueKey);
					}
					else
					{
						// If the parent still has no size, its queued run is pending, and the
						// completed handler fills this row later while walking the parent's
						// descendants.
						object parentSizeValue= parentRow.Cells["Size"].Value;
						if (parentSizeValue == null) // parent size has not been calculated yet, work is in queue
						{
							row.Cells["Status"].Value = cStatusCalculating;
						}
						else // parent size is already available, this spare calculus is no more needed
						{
							long dirSize;
							bool success;
							lock (fDicItemSizes)
								 success = fDicItemSizes.TryGetValue(nameForQueueKey, out dirSize);
							if (success)
								FillSizeCells(row, dirSize, (long)parentSizeValue);
						}
					}
				}
			}
			fGrid.EndUpdate();

			return subDirs.Length + 1;
		}

		/// <summary>
		/// Sets the key first so even missing or inaccessible folders can still be found. It then
		/// hides the tree button for folders that are missing or have no subfolders, or marks them
		/// inaccessible.
		/// </summary>
		void SetFolderRowProperties(iGRow row, DirectoryInfo dirInfo)
		{
			SetRowPath(row, dirInfo.FullName, true);

			if (!dirInfo.Exists)
			{
				row.TreeButton = iGTreeButtonState.Hidden;
				return;
			}

			// check for possible access deny
			try
			{
				dirInfo.GetDirectories(".", SearchOption.TopDirectoryOnly); // here we don't check subfolders, just the right to browse this very folder
			}
			catch
			{
				MarkRowAsInaccessible(row);
				return;
			}

			row.Expanded = false;
			int subDirsCount;
			try
			{
				subDirsCount= dirInfo.GetDirectories().Length;
			}
			catch
			{
				subDirsCount = 0;
			}
			if (subDirsCount == 0) // Don't expand this one after all
				row.TreeButton = iGTreeButtonState.Hidden;
		}
		/// <summary>
		/// Percent is stored as a fraction, e.g. 0.25 for a quarter, which the custom draw turns
		/// into a bar and text. A zero parent gives 0 instead of a NaN or infinite value.
		/// </summary>
		void FillSizeCells(iGRow row, long itemSize, long parentSize)
		{
			row.Cells["Size"].Value = itemSize;
			if (parentSize == 0)
				row.Cells["Percent"].Value = 0.0;
			else
				row.Cells["Percent"].Value = (double)itemSize / (double)parentSize;
		}
		void MarkRowAsInaccessible(iGRow row)
		{
			row.TreeButton = iGTreeButtonState.Hidden;
			row.Cells["Name"].ImageIndex = fImageList.Images.IndexOfKey("FolderInaccessible");
			row.Cells["Status"].Value = cStatusAccessDenied;
		}

		/// <summary>calculates only the sizes of the files, not subdirectories</summary>
		long CalcFilesSize(DirectoryInfo dirInfo, BackgroundWorker backgroundWorker)
		{
			// Unreadable folders and cancellation give 0; only a completed sum is stored, under
			// the folder's '*' key.
			long dirSize = 0;

			FileInfo[] files = null;
			try
			{
				files = dirInfo.GetFiles();
			}
			catch
			{
				return 0;
			}
			for (int i = 0; i < files.Length; i++)
			{
				dirSize += files[i].Length;
				if (backgroundWorker.CancellationPending)
					return 0;
			}

			lock (fDicItemSizes)
				fDicItemSizes.Add(BuildRowKey(dirInfo.FullName, false), dirSize);

			return dirSize;
		}

		/// <summary>calculates the size of the whole directory, including all subdirectories and files</summary>
		long CalcDirectorySize(DirectoryInfo dirInfo, BackgroundWorker backgroundWorker)
		{
			// Adds the folder's own files and each subfolder's total, storing every nested
			// folder's and files row's total along the way. E.g. 1 MB of files plus subfolders of
			// 3 MB and 4 MB gives 8 MB. Any cancellation returns 0 up the chain.
			long dirSize = 0;

			if (backgroundWorker.CancellationPending)
				return 0;
			if (!dirInfo.Exists)
				return 0;

			dirSize = CalcFilesSize(dirInfo, backgroundWorker);
			if (backgroundWorker.CancellationPending)
				return 0;

			DirectoryInfo[] subDirs= null;
			try
			{
				subDirs = dirInfo.GetDirectories();
			}
			catch
			{
				// A folder whose subfolders cannot be listed counts as 0, although its files total
				// was already stored.
				return 0;
			}
			for (int i = 0; i < subDirs.Length; i++)
			{
				dirSize += CalcDirectorySize(subDirs[i], backgroundWorker);
				if (backgroundWorker.CancellationPending)
					return 0;
			}

			lock(fDicItemSizes)
				fDicItemSizes.Add(BuildRowKey(dirInfo.FullName, true), dirSize);

			return dirSize;
		}

		private void fGrid_RequestColHdrToolTipText(object sender, iGRequestColHdrToolTipTextEventArgs e)
		{
			switch (fGrid.Cols.GetKey(e.ColIndex))
			{
				case "Name":
					e.Text= "Folder or drive name";
					break;
				case "Size":
					e.Text= "The size of folder or\nused space for drives";
					break;
				case "Status":
					e.Text= "Folder processing information";
					break;
				case "Percent":
					e.Text= "Part of folder size in its parent\nor used space in drive capacity";
					break;
			}
		}

		/// <summary>
		/// Index of the row under the mouse, or -1 for none; read by the draw and formatting
		/// handlers.
		/// </summary>
		int fHotRowIndex= -1;
		Font fHotRowFont;

		/// <summary>
		/// Draws the Percent cell, the one style with custom foreground, as a bar. The cell is
		/// shrunk by the padding and the row's level indent and then filled in proportion; e.g. an
		/// inner width of 138 and 0.25 give a 34-pixel bar labelled "25.00%".
		/// </summary>
		private void fGrid_CustomDrawCellForeground(object sender, iGCustomDrawCellEventArgs e)
		{
			iGrid grid= sender as iGrid;
			object val= grid.Cells[e.RowIndex, e.ColIndex].Value;
			if (val == null)
				return;
			Rectangle rect= e.Bounds;
			rect.Inflate(-cPercentageBarPadding, -cPercentageBarPadding);
			int levelWidth= grid.Rows[e.RowIndex].Level * grid.LevelIndent;
			rect.X += levelWidth;
			rect.Width -= levelWidth;

			rect.Width -= 1; // right-most pixels aren't actually drawn
			rect.Height -= 1; // bottom pixels aren't actually drawn
			if (rect.Width <= 0)
				return;

			e.Graphics.FillRectangle(Brushes.Bisque, rect);
			double percentage= (double)val;
			int barWidth= (int)(rect.Width * percentage);
			e.Graphics.FillRectangle(Brushes.SandyBrown,
				rect.X, rect.Y, barWidth, rect.Height);
			e.Graphics.DrawString(string.Format("{0:F2}%", percentage * 100), grid.Font,
				SystemBrushes.ControlText, new RectangleF(rect.X, rect.Y, rect.Width + 1, rect.Height + 1),
				fPercentageBarStringFormat); // additional 1 pixel to the right and to the bottom
			e.Graphics.DrawRectangle(Pens.SaddleBrown, rect);
			if (e.RowIndex == fHotRowIndex) // In the second column (for percentage) we draw hot border for the whole cell area
				// In the first column the Name column has the same effect itself
			{
				rect.Inflate(1, 1);
				e.Graphics.DrawRectangle(Pens.SaddleBrown, rect);
			}
		}

		private void fGrid_CustomDrawCellGetHeight(object sender, iGCustomDrawCellGetHeightEventArgs e)
		{
			iGrid grid= sender as iGrid;
			e.Height = grid.Font.Height + 2; // +2 for top and bottom lines for borders.
		}

		private void fGrid_CellMouseEnter(object sender, iGCellMouseEnterLeaveEventArgs e)
		{
			if (e.RowIndex != fHotRowIndex)
			{
				fHotRowIndex = e.RowIndex;
				// Repaints the full-width strip of the entered row so its underline and hot border
				// appear; the previous row is repainted by CellMouseLeave.
				fGrid.Invalidate(new Rectangle(0, e.Bounds.Y, fGrid.Width, e.Bounds.Height));
			}
		}

		private void fGrid_CellMouseLeave(object sender, iGCellMouseEnterLeaveEventArgs e)
		{
			fHotRowIndex = -1;
			fGrid.Invalidate(new Rectangle(0, e.Bounds.Y, fGrid.Width, e.Bounds.Height));
		}

		private void fGrid_CellDynamicFormatting(object sender, iGCellDynamicFormattingEventArgs e)
		{
			if (e.RowIndex == fHotRowIndex && fGrid.Cols.GetKey(e.ColIndex) == "Name")
				e.Font = fHotRowFont;
		}

		/// <summary>
		/// Used by the Name column: &lt;Files&gt; compares greater than any folder name, and other
		/// names compare case-insensitively.
		/// </summary>
		private void fGrid_CustomSort(object sender, iGCustomSortEventArgs e)
		{
			string s1 = e.Value1 as string;
			string s2 = e.Value2 as string;
			if (s1 == cFilesItem && s2 == cFilesItem) // Just in case
			{
				e.Result = 0;
				return;
			}
			if (s1 == cFilesItem)
			{
				e.Result = 1;
				return;
			}
			if (s2 == cFilesItem)
			{
				e.Result = -1;
				return;
			}
			e.Result = string.Compare(s1, s2, true);
		}

		private void TooStripButtonsCheckEnable()
		{
			// Open in Explorer needs a current row because its click handler reads fGrid.CurRow.
			if (fGrid.CurRow == null)
			{
				fToolStripButtonOpenInExplorer.Enabled = false;
				return;
			}
			fToolStripButtonOpenInExplorer.Enabled = true;
		}

		private void fGrid_CurRowChanged(object sender, iGCurRowChangedEventArgs e)
		{
			TooStripButtonsCheckEnable();
		}

		private void fToolStripButtonOpenInExplorer_Click(object sender, EventArgs e)
		{
			Process process = new Process();
			process.StartInfo.Verb = "open";
			// For a <Files> row the '*' is stripped, so the parent folder opens; errors starting
			// the process are ignored.
			process.StartInfo.FileName = GetRowPath(fGrid.CurRow);
			process.StartInfo.CreateNoWindow = true;
			try
			{
				process.Start();
			}
			catch{}
		}
		private void fToolStripButtonRescanDrives_Click(object sender, EventArgs e)
		{
			RescanDrives();
			TooStripButtonsCheckEnable();
		}
	}
}
