// Base form for GridAppearanceForm

using System.Windows.Forms;

namespace iGridDpiAwareSample
{
    /// <summary>
    /// Shared base for option forms that are hidden rather than closed by the user.
    /// </summary>
    public class GridOptionsForm : Form
    {
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Only closes started by the user are turned into a hide, so the same instance can be
            // shown again. Other close reasons proceed normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// Does nothing here; derived forms override it to pull grid state into their controls.
        /// </summary>
        public virtual void ReflectCurrentGridSettings()
        {
        }
    }
}
