using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib.Filtering
{
	/// <summary>
	/// The filter box of a column: a list of the column's distinct values to check (the rows whose
	/// value is unchecked are hidden), a custom condition (an operator and an operand), and the
	/// manager's options that concern the box. OK applies the filter; Cancel, ESC or clicking
	/// elsewhere closes the box without change.
	/// </summary>
	internal class iGFilterBoxForm : Form, IMessageFilter
	{
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_RBUTTONDOWN = 0x0204;
		private const int WM_MBUTTONDOWN = 0x0207;
		private const int WM_NCLBUTTONDOWN = 0x00A1;

		private readonly iGColAutoFilter fFilter;
		private readonly iGAutoFilterManager fManager;

		private readonly ToolStrip fToolStrip = new ToolStrip();
		private readonly ToolStripMenuItem fMenuKeepAbsent = new ToolStripMenuItem("Keep absent checked items");
		private readonly ToolStripMenuItem fMenuReapplyAfterEditing = new ToolStripMenuItem("Reapply filter after editing");
		private readonly ComboBox fComboOperator = new ComboBox();
		private readonly TextBox fTextOperand = new TextBox();
		private readonly CheckedListBox fList = new CheckedListBox();
		private readonly Button fButtonOK = new Button();
		private readonly Button fButtonCancel = new Button();

		/// <summary>The items in the list, in list order.</summary>
		private readonly List<iGFilterItem> fItems = new List<iGFilterItem>();
		private bool fClosing;
		private bool fHadFocusOnClosing;

		internal iGFilterBoxForm(iGColAutoFilter filter)
		{
			fFilter = filter;
			fManager = filter.fManager;
			iGrid grid = filter.Grid;
			iGFilterBoxColors colors = fManager.FilterBoxColors;

			SuspendLayout();
			Font = fManager.FilterBoxFont != null ? fManager.FilterBoxFont : grid.Font;
			BackColor = colors.BackColor;
			ShowInTaskbar = false;
			MinimizeBox = false;
			MaximizeBox = false;
			StartPosition = FormStartPosition.Manual;
			KeyPreview = true;
			if (fManager.FilterBoxTitleBar)
			{
				FormBorderStyle = FormBorderStyle.SizableToolWindow;
				Text = Convert.ToString(grid.Cols[filter.fColIndex].Text, CultureInfo.CurrentCulture);
			}
			else
			{
				FormBorderStyle = FormBorderStyle.None;
				Padding = new Padding(1);
			}
			int fontHeight = Font.Height;
			ClientSize = new Size(fontHeight * 18, fontHeight * 22);

			// Tool strip: check all, check none, options, clear the column's filter.
			fToolStrip.GripStyle = ToolStripGripStyle.Hidden;
			if (colors.ToolStripColorTable != null)
				fToolStrip.Renderer = new ToolStripProfessionalRenderer(colors.ToolStripColorTable);
			fToolStrip.Items.Add(new ToolStripButton("Select All", null, delegate { SetAllChecked(true); }));
			fToolStrip.Items.Add(new ToolStripButton("Select None", null, delegate { SetAllChecked(false); }));
			fToolStrip.Items.Add(new ToolStripSeparator());
			fMenuKeepAbsent.CheckOnClick = true;
			fMenuKeepAbsent.Checked = fManager.KeepAbsentCheckedItems;
			fMenuKeepAbsent.CheckedChanged += delegate { fManager.KeepAbsentCheckedItems = fMenuKeepAbsent.Checked; };
			fMenuReapplyAfterEditing.CheckOnClick = true;
			fMenuReapplyAfterEditing.Checked = fManager.ReapplyFilterAfterEditing;
			fMenuReapplyAfterEditing.CheckedChanged += delegate { fManager.ReapplyFilterAfterEditing = fMenuReapplyAfterEditing.Checked; };
			ToolStripDropDownButton options = new ToolStripDropDownButton("Options");
			options.DropDownItems.Add(fMenuKeepAbsent);
			options.DropDownItems.Add(fMenuReapplyAfterEditing);
			fToolStrip.Items.Add(options);
			fToolStrip.Items.Add(new ToolStripButton("Clear Filter", null, delegate { ClearColFilter(); }));
			// Wide enough for the whole tool strip.
			int toolStripWidth = fToolStrip.GetPreferredSize(Size.Empty).Width + Padding.Horizontal + fontHeight;
			if (ClientSize.Width < toolStripWidth)
				ClientSize = new Size(toolStripWidth, ClientSize.Height);

			// Custom condition: an operator ("(none)" for no condition) and its operand.
			Panel conditionPanel = new Panel();
			conditionPanel.Dock = DockStyle.Top;
			conditionPanel.Padding = new Padding(3);
			fComboOperator.DropDownStyle = ComboBoxStyle.DropDownList;
			fComboOperator.Dock = DockStyle.Left;
			fComboOperator.Width = fontHeight * 9;
			fComboOperator.Items.Add("(none)");
			foreach (string name in Enum.GetNames(typeof(iGFilterConditionOperator)))
				fComboOperator.Items.Add(GetOperatorText(name));
			iGFilterConditionOperator? op = filter.fConditionOperator.HasValue ? filter.fConditionOperator : fManager.CustomConditionSuggestion;
			fComboOperator.SelectedIndex = op.HasValue ? (int)op.Value + 1 : 0;
			fTextOperand.Dock = DockStyle.Fill;
			fTextOperand.Text = filter.fConditionOperand ?? string.Empty;
			conditionPanel.Controls.Add(fTextOperand);
			conditionPanel.Controls.Add(fComboOperator);
			conditionPanel.Height = fComboOperator.PreferredHeight + conditionPanel.Padding.Vertical;

			// The column's distinct values.
			fList.Dock = DockStyle.Fill;
			fList.CheckOnClick = true;
			fList.IntegralHeight = false;
			fList.BackColor = colors.ItemBackColor;
			FillList();

			FlowLayoutPanel buttonsPanel = new FlowLayoutPanel();
			buttonsPanel.Dock = DockStyle.Bottom;
			buttonsPanel.FlowDirection = FlowDirection.RightToLeft;
			buttonsPanel.AutoSize = true;
			buttonsPanel.Padding = new Padding(2);
			fButtonCancel.Text = "Cancel";
			fButtonCancel.AutoSize = true;
			fButtonCancel.Click += delegate { Close(); };
			fButtonOK.Text = "OK";
			fButtonOK.AutoSize = true;
			fButtonOK.Click += delegate { Commit(); };
			buttonsPanel.Controls.Add(fButtonCancel);
			buttonsPanel.Controls.Add(fButtonOK);
			AcceptButton = fButtonOK;
			CancelButton = fButtonCancel;

			// Docking goes from the last added control to the first: tool strip on top, then the
			// condition, the buttons at the bottom, the list in the rest.
			Controls.Add(fList);
			Controls.Add(conditionPanel);
			Controls.Add(fToolStrip);
			Controls.Add(buttonsPanel);
			ResumeLayout(true);
		}

		internal iGColAutoFilter Filter
		{
			get { return fFilter; }
		}

		/// <summary>
		/// "StartsWith" becomes "Starts with": words split before capitals, all but the first
		/// lowercased.
		/// </summary>
		internal static string GetOperatorText(string name)
		{
			string[] parts = Regex.Split(name, "(?<!^)(?=[A-Z])");
			for (int i = 1; i < parts.Length; i++)
				parts[i] = parts[i].ToLower(CultureInfo.CurrentCulture);
			return string.Join(" ", parts);
		}

		/// <summary>
		/// Lists the distinct items of the column's normal rows (the filter's absent checked items
		/// too when the manager keeps them), checked when the filter lets them pass.
		/// </summary>
		private void FillList()
		{
			iGrid grid = fFilter.Grid;
			Dictionary<iGFilterItem, object> values = new Dictionary<iGFilterItem, object>();
			int rowCount = grid.Rows.Count;
			for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
			{
				if (grid.IsGroupRowInternal(rowIndex))
					continue;
				object value;
				string text;
				iGFilterItem item = fFilter.GetCellItem(rowIndex, out value, out text);
				if (!values.ContainsKey(item))
					values.Add(item, value);
			}
			if (fFilter.fCheckedItems != null && fManager.KeepAbsentCheckedItems)
			{
				foreach (iGFilterItem item in fFilter.fCheckedItems)
				{
					if (!values.ContainsKey(item))
						values.Add(item, null);
				}
			}

			fItems.AddRange(values.Keys);
			fItems.Sort(delegate(iGFilterItem x, iGFilterItem y) { return CompareItems(x, values[x], y, values[y]); });
			fList.BeginUpdate();
			foreach (iGFilterItem item in fItems)
				fList.Items.Add(item.ToString(), fFilter.fCheckedItems == null || fFilter.fCheckedItems.Contains(item));
			fList.EndUpdate();
		}

		/// <summary>
		/// Empty kinds and check states first, then numbers by value, dates by value, and the other
		/// texts alphabetically.
		/// </summary>
		private static int CompareItems(iGFilterItem x, object xValue, iGFilterItem y, object yValue)
		{
			if (x.Kind != y.Kind)
				return x.Kind.CompareTo(y.Kind);
			if (x.Kind != iGFilterItemKind.Text)
				return string.CompareOrdinal(x.Text, y.Text);
			int xRank = GetValueRank(xValue);
			int yRank = GetValueRank(yValue);
			if (xRank != yRank)
				return xRank.CompareTo(yRank);
			if (xRank == 0)
				return Convert.ToDouble(xValue, CultureInfo.CurrentCulture).CompareTo(Convert.ToDouble(yValue, CultureInfo.CurrentCulture));
			if (xRank == 1)
				return ((DateTime)xValue).CompareTo((DateTime)yValue);
			return string.Compare(x.Text, y.Text, StringComparison.CurrentCultureIgnoreCase);
		}

		private static int GetValueRank(object value)
		{
			if (iGCellsComparer.IsNumber(value))
				return 0;
			if (value is DateTime)
				return 1;
			return 2;
		}

		private void SetAllChecked(bool check)
		{
			fList.BeginUpdate();
			for (int i = 0; i < fList.Items.Count; i++)
				fList.SetItemChecked(i, check);
			fList.EndUpdate();
		}

		/// <summary>Stores the checked items (none when all are checked) and the condition, and applies the filter.</summary>
		private void Commit()
		{
			HashSet<iGFilterItem> checkedItems = new HashSet<iGFilterItem>();
			for (int i = 0; i < fItems.Count; i++)
			{
				if (fList.GetItemChecked(i))
					checkedItems.Add(fItems[i]);
			}
			if (checkedItems.Count == fItems.Count)
				checkedItems = null;
			iGFilterConditionOperator? op = null;
			if (fComboOperator.SelectedIndex > 0)
				op = (iGFilterConditionOperator)(fComboOperator.SelectedIndex - 1);
			string operand = op.HasValue ? fTextOperand.Text : null;
			fManager.CommitFilterBox(fFilter, checkedItems, op, operand);
			Close();
		}

		private void ClearColFilter()
		{
			fFilter.Clear();
			Close();
		}

		internal void ShowUnder(iGrid grid, Rectangle anchor)
		{
			Rectangle screen = Screen.FromRectangle(anchor).WorkingArea;
			int x = Math.Max(screen.X, Math.Min(anchor.X, screen.Right - Width));
			int y = anchor.Bottom;
			if (y + Height > screen.Bottom)
				y = Math.Max(screen.Y, anchor.Y - Height);
			Location = new Point(x, y);
			Form owner = grid.FindForm();
			Application.AddMessageFilter(this);
			if (owner != null)
				Show(owner);
			else
				Show();
			Activate();
			fList.Focus();
		}

		/// <summary>Whether the box had the focus when it began to close (not closed by a click elsewhere).</summary>
		internal bool HadFocusOnClosing
		{
			get { return fHadFocusOnClosing; }
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			fHadFocusOnClosing = ContainsFocus || Form.ActiveForm == this;
			fClosing = true;
			base.OnFormClosing(e);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			Application.RemoveMessageFilter(this);
			base.OnFormClosed(e);
		}

		/// <summary>
		/// A mouse press in another form of the application (the grid, say) closes the box like
		/// Cancel. Presses in the box and in its pop-ups (which belong to no form) do not.
		/// </summary>
		public bool PreFilterMessage(ref Message m)
		{
			switch (m.Msg)
			{
				case WM_LBUTTONDOWN:
				case WM_RBUTTONDOWN:
				case WM_MBUTTONDOWN:
				case WM_NCLBUTTONDOWN:
					Control target = Control.FromChildHandle(m.HWnd);
					Form form = target != null ? target.FindForm() : null;
					if (form != null && form != this && !fClosing)
						BeginInvoke(new MethodInvoker(delegate
						{
							if (!fClosing && !IsDisposed)
								Close();
						}));
					break;
			}
			return false;
		}

		/// <summary>Clicking outside the box closes it like Cancel.</summary>
		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate(e);
			if (!fClosing && Visible)
				BeginInvoke(new MethodInvoker(delegate
				{
					if (!fClosing && !IsDisposed && !ContainsFocus && Form.ActiveForm != this)
						Close();
				}));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (FormBorderStyle == FormBorderStyle.None)
				ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
		}
	}
}
