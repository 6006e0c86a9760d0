using System.Windows.Forms;
using EvteRio.Windows.iGridLib;

namespace Tests
{
	/// <summary>
	/// The grid as a user has it: on a shown form, with keys reaching it as they do from the
	/// window (KeyDown, then KeyPress for a character). Disposing it disposes the form.
	/// </summary>
	class UserGrid : iGrid
	{
		Form fForm;

		public UserGrid()
		{
			fForm = new Form();
			Dock = DockStyle.Fill;
			fForm.Controls.Add(this);
			fForm.Show();
		}

		public void Press(Keys key)
		{
			OnKeyDown(new KeyEventArgs(key));
		}

		public void Type(string text)
		{
			foreach (char c in text)
			{
				KeyEventArgs down = new KeyEventArgs((Keys)char.ToUpperInvariant(c));
				OnKeyDown(down);
				if (!down.SuppressKeyPress)
					OnKeyPress(new KeyPressEventArgs(c));
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && fForm != null)
			{
				Form form = fForm;
				fForm = null;
				form.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
