using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace iGridDemo {
  public class LinkManager {
    /// <summary>
    /// Navigates to the specified URL in the user's default internet browser.
    /// </summary>
    /// <param name="url">String containing URL to visit.</param>
    public static void GoToLink(string url) {
      // Setup a new process
      Process P = new Process();

      // Setup the process to start the user's default internet web browser
      P.StartInfo.Verb = "open";
      P.StartInfo.FileName = url;
      P.StartInfo.CreateNoWindow = true;
      // Shell execution lets Windows open the URL with its registered handler, normally the
      // default browser.
      P.StartInfo.UseShellExecute = true;

      // Attempt to start the web browser
      try {
        // Launch failures are swallowed, so nothing is reported.
        P.Start();
      } catch (Exception) {
      }
    }
  }
}
