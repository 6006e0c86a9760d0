/*
 * Fills a read-only grid with 1000 rows of random values, so each of the four columns shows its
 * cell style's format string at work. Load fills the columns one after another. The fourth column
 * depends on IPFormatProvider, which is attached to that column's style before any value is set,
 * and which prints the "ip" format as dotted text.
 */
using System;
using System.Windows.Forms;

using EvteRio.Windows.iGridLib;

namespace iGridDemo {
    public partial class FormFormatting : Form {

        public FormFormatting() {
            InitializeComponent();
        }

        // set some data in FormFormatting Load event
        void FormFormatting_Load(object sender, EventArgs e) {
            fGrid.BeginUpdate();
            try {
                // Column 3's style uses "{0:ip}", so this provider is attached first to send that
                // format to IPFormatProvider.Format.
                fGrid.Cols[3].CellStyle.FormatProvider = new IPFormatProvider();
                fGrid.Rows.Count = 1000;
                Random random = new Random();
                // fill all columns with random values
                foreach (iGCell cell in fGrid.Cols[0].Cells) cell.Value = random.Next(10000);
                foreach (iGCell cell in fGrid.Cols[1].Cells) cell.Value = GetRandomDateTime(random);
                foreach (iGCell cell in fGrid.Cols[2].Cells) cell.Value = random.Next(Int32.MaxValue);
                Byte[] ipBytes = new Byte[4];
                // Bytes are packed from low to high: {1,2,3,4} gives 0x04030201, which Format
                // prints as 004.003.002.001. The result is a UInt32, the type Format casts to.
                foreach (iGCell cell in fGrid.Cols[3].Cells) { random.NextBytes(ipBytes); cell.Value = ipBytes[0] | (UInt32)ipBytes[1] << 8 | (UInt32)ipBytes[2] << 16 | (UInt32)ipBytes[3] << 24; }
            }
            finally { fGrid.EndUpdate(); }
        }

        private DateTime GetRandomDateTime(Random random) {
            // Adds up to 999 days, 99 hours, 99 minutes, 99 seconds and 99 milliseconds to now;
            // TimeSpan carries any overflow into larger units.
            return DateTime.Now.Add(new TimeSpan(random.Next(1000), random.Next(100), random.Next(100), random.Next(100), random.Next(100)));
        }
    }

    // Format the IP address from the UInt32 as "iii.iii.iii.iii"
    public class IPFormatProvider : IFormatProvider, ICustomFormatter {
        public object GetFormat(Type service) {
            // Returns itself only when asked for a custom formatter, so String.Format then calls
            // Format for each item.
            if (service == typeof(ICustomFormatter)) return this;
            return null;
        }

        public string Format(String fmt, object arg, IFormatProvider provider) {
            if (fmt == null) return arg.ToString();
            // Any format other than "ip", with surrounding spaces allowed, falls back to the
            // value's own formatting, and a null value gives an empty string.
            if (!fmt.Trim().Equals("ip")) {
                if (arg is IFormattable) return ((IFormattable)arg).ToString(fmt, provider);
                else if (arg != null) return arg.ToString(); else return String.Empty;
            }
            UInt32 val = (UInt32)arg;
            return String.Format("{0:000}.{1:000}.{2:000}.{3:000}", val >> 24 & 0xFF, val >> 16 & 0xFF, val >> 8 & 0xFF, val & 0xFF);
        }
    }
}

#pragma warning restore 1591
