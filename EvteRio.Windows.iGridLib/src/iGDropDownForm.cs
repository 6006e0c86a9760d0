using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The borderless top-level window that shows the control of a drop-down (the list of a combo
	/// cell or column header, or a custom drop-down control) under the cell.
	/// </summary>
	internal class iGDropDownForm : Form
	{
		// the window's control leaves the keyboard in the cell's text editor
		internal readonly bool Popup;

		internal iGDropDownForm(bool popup)
		{
			Popup = popup;
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			ControlBox = false;
			MinimizeBox = false;
			MaximizeBox = false;
			StartPosition = FormStartPosition.Manual;
			TopMost = true;
			Padding = new Padding(1);
			BackColor = SystemColors.ControlDark;
			Text = string.Empty;
		}

		/// <summary>
		/// The window opens without taking the focus from the cell's text editor.
		/// </summary>
		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		/// <summary>
		/// A window whose control does not take the keyboard is a pop-up: Mono leaves a pop-up
		/// without caption to itself, so that no window manager activates it and takes the keys
		/// typed in the cell's text editor.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				if (Popup)
					cp.Style |= unchecked((int)0x80000000); // WS_POPUP
				return cp;
			}
		}
	}

	/// <summary>
	/// Shows and hides the drop-down window of one grid, and tells the grid when the user presses
	/// a mouse button outside the window (which closes it).
	/// </summary>
	internal class iGDropDownManager : IDisposable, IMessageFilter
	{
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_RBUTTONDOWN = 0x0204;
		private const int WM_MBUTTONDOWN = 0x0207;
		private const int WM_NCLBUTTONDOWN = 0x00A1;
		private const int WM_NCRBUTTONDOWN = 0x00A4;
		private const int WM_NCMBUTTONDOWN = 0x00A7;

		private readonly iGrid fGrid;
		private iGDropDownForm fForm;
		private IiGDropDownControl fDropDownControl;
		private Control fControl;
		private Form fOwnerForm;
		private bool fFilterAdded;
		private bool fOutsideMouseDownPosted;
		private Rectangle fAnchorScreenBounds;

		internal iGDropDownManager(iGrid grid)
		{
			fGrid = grid;
		}

		/// <summary>Raised (posted after the press is processed) when a mouse button is pressed outside the window.</summary>
		internal event EventHandler OutsideMouseDown;

		internal bool IsDropDownFormVisible
		{
			get { return fForm != null && fDropDownControl != null && fForm.Visible; }
		}

		/// <summary>The drop-down being shown, or null.</summary>
		internal IiGDropDownControl DropDownControl
		{
			get { return IsDropDownFormVisible ? fDropDownControl : null; }
		}

		internal bool ContainsFocus
		{
			get { return IsDropDownFormVisible && (fForm.ContainsFocus || Form.ActiveForm == fForm); }
		}

		/// <summary>
		/// Shows the drop-down under the anchor rectangle (screen coordinates), or above it when
		/// there is no room below, with <paramref name="selectedItem"/> selected. Its width is the
		/// drop-down's own width, at least the anchor's.
		/// </summary>
		internal void Show(IiGDropDownControl dropDownControl, Font font, Rectangle anchorScreenBounds,
			object selectedItem, bool focusControl)
		{
			if (IsDropDownFormVisible)
				Hide();
			if (fForm != null && fForm.Popup == focusControl)
			{
				fForm.Dispose();
				fForm = null;
			}
			if (fForm == null)
			{
				fForm = new iGDropDownForm(!focusControl);
				fForm.Deactivate += Form_Deactivate;
			}
			fForm.RightToLeft = fGrid.RightToLeft;

			dropDownControl.SetTextRenderingHint(fGrid.TextRenderingHint);
			Control control = dropDownControl.GetDropDownControl(fGrid, font, typeof(IiGDropDownControl));
			if (control == null)
				return;
			dropDownControl.SelectedItem = selectedItem;
			dropDownControl.OnShowing();

			fDropDownControl = dropDownControl;
			fControl = control;
			fAnchorScreenBounds = anchorScreenBounds;
			if (control.Parent != null)
				control.Parent.Controls.Remove(control);
			control.Dock = DockStyle.Fill;
			fForm.Controls.Add(control);
			fForm.Bounds = GetFormBounds();

			fOwnerForm = fGrid.FindForm();
			if (fOwnerForm != null)
			{
				fForm.Owner = fOwnerForm;
				fOwnerForm.Move += OwnerForm_MoveOrResize;
				fOwnerForm.Resize += OwnerForm_MoveOrResize;
				fOwnerForm.Deactivate += Form_Deactivate;
			}
			if (!fFilterAdded)
			{
				Application.AddMessageFilter(this);
				fFilterAdded = true;
			}

			fForm.Show();
			fForm.Bounds = GetFormBounds();
			if (focusControl)
			{
				fForm.Activate();
				control.Focus();
			}
			dropDownControl.OnShow();
		}

		/// <summary>Sets the size again after the drop-down's content has changed (auto-complete filtering).</summary>
		internal void UpdateBounds()
		{
			if (IsDropDownFormVisible)
				fForm.Bounds = GetFormBounds();
		}

		private Rectangle GetFormBounds()
		{
			Rectangle anchor = fAnchorScreenBounds;
			int width = Math.Max(fDropDownControl.Width, anchor.Width) + fForm.Padding.Horizontal;
			int height = Math.Max(fDropDownControl.Height, 1) + fForm.Padding.Vertical;
			Rectangle screen = Screen.FromRectangle(anchor).WorkingArea;
			int x = fGrid.RightToLeft == RightToLeft.Yes ? anchor.Right - width : anchor.X;
			if (x + width > screen.Right)
				x = screen.Right - width;
			if (x < screen.X)
				x = screen.X;
			int y = anchor.Bottom;
			// no room below: the window opens above the cell
			if (y + height > screen.Bottom && anchor.Y - height >= screen.Y)
				y = anchor.Y - height;
			return new Rectangle(x, y, width, height);
		}

		/// <summary>Hides the window and gives the drop-down's control back.</summary>
		internal void Hide()
		{
			if (fDropDownControl == null)
				return;
			IiGDropDownControl dropDownControl = fDropDownControl;
			fDropDownControl = null;
			if (fOwnerForm != null)
			{
				fOwnerForm.Move -= OwnerForm_MoveOrResize;
				fOwnerForm.Resize -= OwnerForm_MoveOrResize;
				fOwnerForm.Deactivate -= Form_Deactivate;
				fOwnerForm = null;
			}
			if (fFilterAdded)
			{
				Application.RemoveMessageFilter(this);
				fFilterAdded = false;
			}
			if (fForm != null)
			{
				fForm.Hide();
				// one drop-down control may serve other grids, so it leaves this window
				if (fControl != null && fControl.Parent == fForm)
					fForm.Controls.Remove(fControl);
			}
			fControl = null;
			dropDownControl.OnHide();
		}

		private void OwnerForm_MoveOrResize(object sender, EventArgs e)
		{
			PostOutsideMouseDown();
		}

		private void Form_Deactivate(object sender, EventArgs e)
		{
			// the activation may go to another window (a click on its title bar, which the message
			// filter does not see): decide once it has settled
			if (fGrid.IsHandleCreated)
				fGrid.BeginInvoke(new MethodInvoker(CloseIfActivationLeft));
		}

		private void CloseIfActivationLeft()
		{
			Form active = Form.ActiveForm;
			if (active != fForm && active != fOwnerForm)
				RaiseOutsideMouseDown();
		}

		public bool PreFilterMessage(ref Message m)
		{
			switch (m.Msg)
			{
				case WM_LBUTTONDOWN:
				case WM_RBUTTONDOWN:
				case WM_MBUTTONDOWN:
				case WM_NCLBUTTONDOWN:
				case WM_NCRBUTTONDOWN:
				case WM_NCMBUTTONDOWN:
					if (IsDropDownFormVisible)
					{
						Control target = Control.FromChildHandle(m.HWnd);
						if (target == null || target.FindForm() != fForm)
							PostOutsideMouseDown();
					}
					break;
			}
			// the press goes on to its target: the grid sees that a drop-down is open and ignores it
			return false;
		}

		private void PostOutsideMouseDown()
		{
			if (fOutsideMouseDownPosted || !fGrid.IsHandleCreated)
				return;
			fOutsideMouseDownPosted = true;
			fGrid.BeginInvoke(new MethodInvoker(RaiseOutsideMouseDown));
		}

		private void RaiseOutsideMouseDown()
		{
			fOutsideMouseDownPosted = false;
			if (IsDropDownFormVisible && OutsideMouseDown != null)
				OutsideMouseDown(this, EventArgs.Empty);
		}

		public void Dispose()
		{
			Hide();
			if (fForm != null)
			{
				fForm.Dispose();
				fForm = null;
			}
		}
	}
}
