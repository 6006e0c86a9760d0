using System;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib.Printing
{
  // Control to fix weird mouse wheel handling in System.Windows.Forms.PrintPreviewControl
  internal class iGPrintPreviewControl : PrintPreviewControl
  {
    private const int WM_MOUSEWHEEL = 0x020A;
    private const int WM_VSCROLL = 277;
    private const int WM_HSCROLL = 276;
    private const int SB_PAGEUP = 2;
    private const int SB_PAGEDOWN = 3;

    [System.Runtime.InteropServices.DllImport("user32.dll",
      CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

    protected override void WndProc(ref Message m)
    {
      if (m.Msg == WM_MOUSEWHEEL)
      {
        // The wheel delta is the signed high word of WParam; positive means rolled away from the
        // user.
        int wheelDelta = ((short)((long)m.WParam >> 16));
        // Other modifier combinations are passed through without scrolling or zooming.
        if (ModifierKeys == 0 || ModifierKeys == Keys.Shift)
        {
          // scroll vertically, or horizontally with Shift
          int sMsg = ModifierKeys == Keys.Shift ? WM_HSCROLL : WM_VSCROLL;
          // Each wheel message scrolls one page, whatever the size of the delta.
          IntPtr iSBType = (IntPtr)((wheelDelta >= 0) ? SB_PAGEUP : SB_PAGEDOWN);
          SendMessage(Handle, sMsg, iSBType, IntPtr.Zero);
        }
        else if (ModifierKeys == Keys.Control)
        {
          // zoom out or zoom in
          if (wheelDelta < 0)
            OnZoomOut(EventArgs.Empty);
          else
            OnZoomIn(EventArgs.Empty);
        }
      }

      // The message still reaches the base handler after the scroll or zoom.
      base.WndProc(ref m);
    }

    // Mono's PrintPreviewControl.OnPaint does not call Control.OnPaint, so Control.Paint is
    // never raised there; this Paint is raised after each paint on every platform.
    public new event PaintEventHandler Paint;

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
      Paint?.Invoke(this, e);
    }

    public event EventHandler ZoomIn;
    public event EventHandler ZoomOut;

    protected virtual void OnZoomIn(EventArgs e)
    {
      ZoomIn?.Invoke(this, e);
    }

    protected virtual void OnZoomOut(EventArgs e)
    {
      ZoomOut?.Invoke(this, e);
    }
  }
}
