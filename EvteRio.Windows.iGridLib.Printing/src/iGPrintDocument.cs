/*
 * Forwards the begin, page and end print callbacks to the iGPrintManager given at construction. In
 * each override the manager runs before the base class raises the public PrintDocument event, so
 * the manager's work comes before any user handler.
 */
using System.Drawing.Printing;

namespace EvteRio.Windows.iGridLib.Printing
{
  public sealed class iGPrintDocument : PrintDocument
  {
    private iGPrintManager fPrintManager;

    internal iGPrintDocument(iGPrintManager printManager)
    {
      fPrintManager = printManager;
    }

    protected override void OnBeginPrint(PrintEventArgs e)
    {
      fPrintManager.PrintDocumentOnBeginPrint(e);
      base.OnBeginPrint(e);
    }

    protected override void OnEndPrint(PrintEventArgs e)
    {
      fPrintManager.PrintDocumentOnEndPrint(e);
      base.OnEndPrint(e);
    }

    protected override void OnPrintPage(PrintPageEventArgs e)
    {
      fPrintManager.PrintDocumentOnPrintPage(e);
      var fakeDoc = e.HasMorePages;
      base.OnPrintPage(e);
      // If the manager reported no more pages, a user handler cannot add any; a handler can still
      // end printing early when the manager reports more pages.
      if (!fakeDoc)
      {
        e.HasMorePages = false;
      }
    }
  }
}
