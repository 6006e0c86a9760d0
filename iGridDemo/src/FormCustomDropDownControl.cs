using System;
using EvteRio.Windows.iGridLib;

namespace iGridDemo
{
	/// <summary>
	/// Summary description for CustomDropDownControl.
	/// </summary>
	public class FormCustomDropDownControl : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private EvteRio.Windows.iGridLib.iGrid fGrid;

		public FormCustomDropDownControl()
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

		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.fGrid = new EvteRio.Windows.iGridLib.iGrid();
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// fGrid
			// 
			this.fGrid.BorderStyle = EvteRio.Windows.iGridLib.iGBorderStyle.ThemedDark;
			this.fGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fGrid.Location = new System.Drawing.Point(0, 0);
			this.fGrid.Name = "fGrid";
			this.fGrid.Size = new System.Drawing.Size(411, 336);
			this.fGrid.TabIndex = 0;
			// 
			// FormCustomDropDownControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(411, 336);
			this.Controls.Add(this.fGrid);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "FormCustomDropDownControl";
			this.Text = "Custom Drop-Down Control";
			this.Load += new System.EventHandler(this.FormCustomDropDownControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.fGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void FormCustomDropDownControl_Load(object sender, System.EventArgs e)
		{
			fGrid.Cols.Add("Company", "Company");
			iGCol colDate = fGrid.Cols.Add("Last contact", "Last Contact");
			// Set the DropDownControl in Col's CellStyle
			colDate.CellStyle.DropDownControl = new DropDownCalendar();
			// Set the FormatString to be displayed in cells
			colDate.CellStyle.FormatString = "{0:d}";
			// Allow editing from the drop-down control
			colDate.CellStyle.TypeFlags = iGCellTypeFlags.NoTextEdit | iGCellTypeFlags.ComboPreferValue;
			// Set the height of rows
			fGrid.DefaultRow.Height = fGrid.GetPreferredRowHeight(true, false);
			// Fill the Grid with data
			fGrid.FillWithData(DemoTools.GetSampleDataTable(), true);
			// Adjust Cols.AutoWidth
			fGrid.Cols.AutoWidth();
		}

		/// <summary>
		/// Drop-down that edits DateTime cells with a MonthCalendar. One instance is shared by
		/// every cell of the column it is assigned to, so the calendar and the grid reference are
		/// reused between openings.
		/// </summary>
		public class DropDownCalendar : EvteRio.Windows.iGridLib.IiGDropDownControl
		{
			// private fields needed for the Calendar
			private System.Windows.Forms.MonthCalendar fCalendar;
			private EvteRio.Windows.iGridLib.iGrid fGrid;

			// the constructor
			public DropDownCalendar()
			{
			}
			// IiGDropDownControl interface implementation
			// because the value of type DateTime is not supported in
			// drop-down lists as items we return the value as is
			object IiGDropDownControl.GetItemByValue(object value, bool firstByOrder)
			{
				// Cell values are DateTime and serve as their own items. GetItemValue below also
				// returns them unchanged.
				return value;
			}

			// we convert the text in the editor in the grid to the DateTime value
			// and return null in case the text is not convertable into the DateTime
			object IiGDropDownControl.GetItemByText(string text)
			{
				try
				{
					// Parsing follows the current culture. Unparsable text and null text both
					// throw, and either way null is returned, meaning no matching item.
					return DateTime.Parse(text);
				}
				catch	// just catch all exceptions
				{
					return null;
				}
			}

			// we no need the item picture, we return -1
			int IiGDropDownControl.GetItemImageIndex(object item)
			{
				// -1 means no image. ImageList returns null anyway.
				return -1;
			}

			// although the values are dates we can just return the items
			public object GetItemValue(object item)
			{
				return item;
			}

			// here we return the control we want to show as a drop-down control
			// because the fCalendar is created lazily by the Calendar property
			// we use this property here
			System.Windows.Forms.Control IiGDropDownControl.GetDropDownControl(
				EvteRio.Windows.iGridLib.iGrid grid,
				System.Drawing.Font font,
				Type interfaceType)
			{
				// Stored here because the DateSelected and KeyDown handlers commit or cancel
				// through it. Until the first opening it is null.
				fGrid = grid;
				// Font and direction are reapplied on every opening, so the shared calendar
				// matches the grid requesting it.
				this.Calendar.Font = font;
				this.Calendar.RightToLeft = fGrid.RightToLeft;
				return this.Calendar;
			}

			// the implementation of IiGDropDownControl.OnShow and OnHide
			void IiGDropDownControl.OnShow()
			{
			}

			void IiGDropDownControl.OnHide()
			{
			}

			// because the calendar is selectable by mouse click we can commit
			// the edit just in the DateSelected event handler
			private void fCalendar_DateSelected(object sender, System.Windows.Forms.DateRangeEventArgs e)
			{
				fGrid.CommitEditCurCell();
			}

			// here we interpret the Keys.Return and Keys.Escape so the user
			// can press the ENTER to commit the changes and ESC to cancel the changes
			private void fCalendar_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
				switch (e.KeyCode)
				{
					// Other keys are left to the calendar for date navigation.
					case System.Windows.Forms.Keys.Return:
						fGrid.CommitEditCurCell();
						break;
					case System.Windows.Forms.Keys.Escape:
						fGrid.CancelEditCurCell();
						break;
				}
			}

			// the Calendar property should be used only be the code in the class to
			// create the fCalendar instance. This is done in the getter whenever the
			// fCalendar isn't created until the request came
			private System.Windows.Forms.MonthCalendar Calendar
			{
				get
				{
					if (fCalendar == null)
					{
						// Handlers are attached only here, once per instance, so repeated openings
						// never subscribe twice.
						fCalendar = new System.Windows.Forms.MonthCalendar();
						fCalendar.DateSelected +=
							new System.Windows.Forms.DateRangeEventHandler(fCalendar_DateSelected);
						fCalendar.KeyDown +=
							new System.Windows.Forms.KeyEventHandler(fCalendar_KeyDown);
						// set the maximum selection count to one day so no multiple dates
						// could be selected
						fCalendar.MaxSelectionCount = 1;
						// explicit create of the just created control, so the DateSelected
						// event cannot be raised during the creation, what can cause a fatal
						// failure
						fCalendar.CreateControl();
					}
					return fCalendar;
				}
			}

			// here we return the selected date
			object IiGDropDownControl.SelectedItem
			{
				get { return this.Calendar.SelectionStart; }
				set
				{
					// An empty cell opens the calendar on today's date.
					if (value == null)
					{
						value = DateTime.Today;
					}
					// Any other type, such as a date stored as text, throws instead of being
					// converted.
					if (!(value is DateTime))
					{
						throw new System.ArgumentException();
					}
					// Equal start and end select exactly one day, in line with MaxSelectionCount =
					// 1.
					this.Calendar.SetSelectionRange(
						(DateTime)value,(DateTime)value);
				}
			}

			// the width of the drop-down is determined by the width of the calendar
			int IiGDropDownControl.Width
			{
				// Two pixels are added to one month's size, so a month 178 pixels wide gives a
				// 180-pixel drop-down. The drop-down is sized for a single month.
				get { return this.Calendar.SingleMonthSize.Width + 2; }
			}

			// and the height of the drop-down is determined by the height of the calendar
			int IiGDropDownControl.Height
			{
				get { return this.Calendar.SingleMonthSize.Height + 2; }
			}

			// the implementation of all remaining interface members
			System.Windows.Forms.ImageList IiGDropDownControl.ImageList
			{
				get { return null; }
			}

			bool IiGDropDownControl.Sizeable
			{
				get { return false; }
			}

			bool IiGDropDownControl.CommitOnHide
			{
				get { return false; }
			}
			bool IiGDropDownControl.AutoSubstitution
			{
				get { return true; }
			}
			bool IiGDropDownControl.CloseButton
			{
				get { return false; }
			}

			bool IiGDropDownControl.HideColHdrDropDown
			{
				get { return true; }
			}

			void IiGDropDownControl.OnShowing()
			{
			}

			void IiGDropDownControl.SetTextRenderingHint(
				System.Drawing.Text.TextRenderingHint textRenderingHint)
			{
			}

			string IiGDropDownControl.Text
			{
				get { return null; }
			}
		}
	}
}
