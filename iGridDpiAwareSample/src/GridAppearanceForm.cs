/*
 * Lets the user change the main form's grid appearance while it is shown: render style, elementary
 * control size, scroll bar size and font size. User actions (Scroll events, check boxes, radio
 * buttons, the reset link) write values to the grid and, except for scroll bar size, ask the main
 * form to readjust item sizes. The trackbar ValueChanged handlers only refresh the size labels,
 * reading the values back from the grid. ReflectCurrentGridSettings copies the grid's state into
 * the controls with grid writes suppressed, and a system preference listener resyncs the trackbars
 * that follow system sizes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;

namespace iGridDpiAwareSample
{
    public partial class GridAppearanceForm : GridOptionsForm
    {
        private MainForm fMainForm;
        private iGrid fMainGrid;
        /// <summary>
        /// While false, the two System Size check box handlers update only their trackbar's Enabled
        /// state and leave the grid alone.
        /// </summary>
        private bool fSetGridPropertiesInCheckedChangedEvent = true;

        public GridAppearanceForm(MainForm mainForm)
        {
            fMainForm = mainForm;
            // The grid is taken before InitializeComponent so that handlers fired while controls
            // are set up can already read it.
            fMainGrid = fMainForm.iGrid1;
            InitializeComponent();
            // Runs after InitializeComponent because it needs the trackbars, and setting their
            // Value fires ValueChanged, which gives the size labels their first text.
            InitTrackBars();
        }

        public override void ReflectCurrentGridSettings()
        {
            // Suppresses grid writes so that pulling values from the grid does not push overrides
            // back into it. For example, checking System Size would otherwise clear the override
            // and readjust sizes.
            fSetGridPropertiesInCheckedChangedEvent = false;
            checkBoxElemControlSystemSize.Checked = !fMainGrid.ElemControlBaseSizeOverride.HasValue;
            // Each check box is set before its trackbar, so the trackbar's Enabled state is
            // already correct when its value changes.
            trackBarElemControlSize.Value = fMainGrid.ElemControlBaseSize;
            checkBoxScrollBarSystemSize.Checked = !fMainGrid.VScrollBar.WidthOverride.HasValue;
            trackBarScrollBarSize.Value = fMainGrid.VScrollBar.Width;
            trackBarFontSize.Value = GetGridFontSize();
            fSetGridPropertiesInCheckedChangedEvent = true;
        }

        private void Form_Load(object sender, EventArgs e)
        {
            fMainForm.SetErrorProviderIcon(errorProvider1);
            DisplayInfoIcons();
            SubscribeToSystemEvents();
        }

        /// <summary>
        /// Runs on Load, after the form's controls exist.
        /// </summary>
        private void DisplayInfoIcons()
        {
            if (!Application.RenderWithVisualStyles)
            {
                errorProvider1.SetError(checkBoxUseVisualStyles, "Visual styles are not available.");
                // Cleared so the grid takes the style of the radio buttons, which act only while
                // this box is off.
                checkBoxUseVisualStyles.Checked = false;
                checkBoxUseVisualStyles.Enabled = false;
            }
            UpdateElemControlSizeTitleInfo();
        }

        private void InitTrackBars()
        {
            // Each range runs from the smaller of the current size and a floor up to three times
            // the current size. For example, a size of 16 gives 12 to 48, and a size of 10 gives
            // 10 to 30.
            int size = fMainGrid.ElemControlBaseSize;
            trackBarElemControlSize.Minimum = Math.Min(size, 12);
            trackBarElemControlSize.Maximum = size * 3;
            trackBarElemControlSize.Value = size;

            size = fMainGrid.VScrollBar.Width;
            trackBarScrollBarSize.Minimum = Math.Min(size, 12);
            trackBarScrollBarSize.Maximum = size * 3;
            trackBarScrollBarSize.Value = size;

            size = GetGridFontSize();
            trackBarFontSize.Minimum = Math.Min(size, 6);
            trackBarFontSize.Maximum = size * 3;
            trackBarFontSize.Value = size;
        }

        private void SubscribeToSystemEvents()
        {
            Microsoft.Win32.SystemEvents.UserPreferenceChanged += SystemEvents_UserPreferenceChanged;
        }

        private void UpdateElemControlSizeTitleInfo()
        {
            if (Application.RenderWithVisualStyles)
            {
                errorProvider1.SetError(labelElemControlSizeTitle,
                        checkBoxUseVisualStyles.Checked ? "Cell check boxes are not scaled\nin visual styles (OS restriction)." : null);
            }
        }

        private int GetGridFontSize()
        {
            // Rounds the grid's point size to a whole number for the trackbar. For example, 9.75
            // pt becomes 10.
            return (int)Math.Round(fMainGrid.Font.SizeInPoints);
        }

        private void SystemEvents_UserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
        {
            // The event is called for each top-level window!
            if (e.Category == Microsoft.Win32.UserPreferenceCategory.Window)
            {
                // Only controls that follow system sizes are resynced. Setting Value raises
                // ValueChanged but not Scroll, so the label is refreshed and no override is
                // written.
                if (checkBoxElemControlSystemSize.Checked)
                {
                    trackBarElemControlSize.Value = fMainGrid.ElemControlBaseSize;
                    fMainForm.AdjustGridItemsSizes();
                }
                if (checkBoxScrollBarSystemSize.Checked)
                {
                    // Scroll bar size is taken from the system setting, not read back from the
                    // grid.
                    trackBarScrollBarSize.Value = SystemInformation.VerticalScrollBarWidth;
                }
            }
        }

        #region control event handlers

        private void checkBoxUseVisualStyles_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxUseVisualStyles.Checked)
                fMainGrid.RenderStyle = iGRenderStyle.VisualStyles;
            else
                fMainGrid.RenderStyle = radioButtonAppearance3D.Checked ? iGRenderStyle.Flat3D : iGRenderStyle.Flat;
            fMainForm.AdjustGridItemsSizes();
            // The visual styles note on the elementary control size title depends on this check
            // box, so it is refreshed here.
            UpdateElemControlSizeTitleInfo();
        }

        private void radioButtonAppearance3D_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button losing its check as well as the one gaining it.
            // Testing Checked means only the newly selected button acts. With visual styles on,
            // the choice waits until the check box is cleared.
            if (!checkBoxUseVisualStyles.Checked && radioButtonAppearance3D.Checked)
            {
                fMainGrid.RenderStyle = iGRenderStyle.Flat3D;
                fMainForm.AdjustGridItemsSizes();
            }
        }

        private void radioButtonAppearanceFlat_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBoxUseVisualStyles.Checked && radioButtonAppearanceFlat.Checked)
            {
                fMainGrid.RenderStyle = iGRenderStyle.Flat;
                fMainForm.AdjustGridItemsSizes();
            }
        }

        /// <summary>
        /// Scroll fires only for user moves, so only these moves write overrides to the grid.
        /// </summary>
        private void trackBarElemControlSize_Scroll(object sender, EventArgs e)
        {
            fMainGrid.ElemControlBaseSizeOverride = trackBarElemControlSize.Value;
            fMainForm.AdjustGridItemsSizes();
        }

        private void trackBarElemControlSize_ValueChanged(object sender, EventArgs e)
        {
            // Shows the grid's effective size, not the trackbar value.
            labelElemControlSize.Text = fMainGrid.ElemControlBaseSize.ToString() + " px";
        }

        private void trackBarScrollBarSize_Scroll(object sender, EventArgs e)
        {
            // One trackbar value drives both the horizontal bar height and the vertical bar width.
            fMainGrid.HScrollBar.HeightOverride = trackBarScrollBarSize.Value;
            fMainGrid.VScrollBar.WidthOverride = trackBarScrollBarSize.Value;
        }

        private void trackBarScrollBarSize_ValueChanged(object sender, EventArgs e)
        {
            labelScrollBarSize.Text = fMainGrid.VScrollBar.Width.ToString() + " px";
        }

        private void trackBarFontSize_Scroll(object sender, EventArgs e)
        {
            // Builds a new font in the same family at the trackbar value, in points. For example,
            // 12 gives a 12 pt font.
            fMainGrid.Font = new Font(fMainGrid.Font.FontFamily, trackBarFontSize.Value);
            fMainForm.AdjustGridItemsSizes();
        }

        private void trackBarFontSize_ValueChanged(object sender, EventArgs e)
        {
            labelFontSize.Text = GetGridFontSize().ToString() + " pt";
        }

        private void checkBoxElemControlSystemSize_CheckedChanged(object sender, EventArgs e)
        {
            trackBarElemControlSize.Enabled = !checkBoxElemControlSystemSize.Checked;
            // The check for a property change is not performed in this case
            if (!fSetGridPropertiesInCheckedChangedEvent)
                return;
            // When the box is cleared, nothing is written and the grid keeps its current size
            // until the trackbar is moved.
            if (checkBoxElemControlSystemSize.Checked)
            {
                fMainGrid.ElemControlBaseSizeOverride = null;
                fMainForm.AdjustGridItemsSizes();
                // Read after the override is cleared, so the trackbar shows the system-derived
                // size.
                trackBarElemControlSize.Value = fMainGrid.ElemControlBaseSize;
            }
        }

        private void checkBoxScrollBarSystemSize_CheckedChanged(object sender, EventArgs e)
        {
            trackBarScrollBarSize.Enabled = !checkBoxScrollBarSystemSize.Checked;
            // The check for a property change is not performed in this case
            if (!fSetGridPropertiesInCheckedChangedEvent)
                return;
            if (checkBoxScrollBarSystemSize.Checked)
            {
                fMainGrid.HScrollBar.HeightOverride = null;
                fMainGrid.VScrollBar.WidthOverride = null;
                trackBarScrollBarSize.Value = fMainGrid.VScrollBar.Width;
            }
            else
            {
                // Unlike the elementary control size, clearing this box writes the trackbar value
                // to the grid at once.
                fMainGrid.HScrollBar.HeightOverride = trackBarScrollBarSize.Value;
                fMainGrid.VScrollBar.WidthOverride = trackBarScrollBarSize.Value;
            }
        }

        private void linkLabelResetFont_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            fMainGrid.Font = null;
            // The font is read back after it is reset, so the trackbar and label show the grid's
            // resulting size.
            trackBarFontSize.Value = GetGridFontSize();
            fMainForm.AdjustGridItemsSizes();
        }

        #endregion
    }
}
