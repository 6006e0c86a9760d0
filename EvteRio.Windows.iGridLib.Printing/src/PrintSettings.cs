using System.Windows.Forms;
using System.Drawing.Design;

namespace EvteRio.Windows.iGridLib.Printing
{
}
