/*
 * Declares the Win32 and theme functions the grid calls through P/Invoke for clip regions,
 * off-screen drawing, window scrolling, messages, image list drawing and visual styles, with the
 * native structures they take. The structures use sequential layout so their fields marshal in
 * declaration order to the native layout.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// The Windows functions the grid calls (gdi32, user32, uxtheme, comctl32). Under Mono these
	/// libraries are mapped by EvteRio.Windows.iGridLib.dll.config to the stand-in library
	/// built from stubs/winapi/winapi.c.
	/// </summary>
	internal static class iGNativeMethods
	{
		/// <summary>Message that returns the mask character of a text box.</summary>
		internal const int EM_GETPASSWORDCHAR = 0x00D2;

		/// <summary>
		/// The RECT structure: left, top, right and bottom edges.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct iGRECT
		{
			/// <summary>
			/// Field order must stay Left, Top, Right, Bottom to match the native RECT.
			/// </summary>
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;

			/// <summary>
			/// Converts a position and size to edges, so Right and Bottom lie one past the last
			/// pixel: (10, 20, 30, 40) gives Left 10, Top 20, Right 40, Bottom 60.
			/// </summary>
			public iGRECT(int x, int y, int width, int height)
			{
				Left = x;
				Top = y;
				Right = x + width;
				Bottom = y + height;
			}

			public iGRECT(Rectangle r) : this(r.X, r.Y, r.Width, r.Height)
			{
			}
		}

		/// <summary>
		/// The THEMESIZE values of GetThemePartSize.
		/// </summary>
		internal enum iGTHEME_SIZE
		{
			/// <summary>
			/// The numbers must match the native THEMESIZE values, since the enum is passed as an
			/// int.
			/// </summary>
			TS_MIN = 0,
			TS_TRUE = 1,
			TS_DRAW = 2
		}

		/// <summary>
		/// The parameters of ImageList_DrawIndirect.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct IMAGELISTDRAWPARAMS
		{
			/// <summary>
			/// cbSize must hold the marshalled size of this structure before the call; the field
			/// order must match the native IMAGELISTDRAWPARAMS.
			/// </summary>
			public int cbSize;
			public IntPtr himl;
			public int i;
			public IntPtr hdcDst;
			public int x;
			public int y;
			public int cx;
			public int cy;
			public int xBitmap;
			public int yBitmap;
			public int rgbBk;
			public int rgbFg;
			public int fStyle;
			public int dwRop;
			public int fState;
			public int Frame;
			public int crEffect;
		}

		#region gdi32

		/// <summary>
		/// The returned region handle must be freed with DeleteObject.
		/// </summary>
		[DllImport("gdi32.dll")]
		internal static extern IntPtr CreateRectRgn(int left, int top, int right, int bottom);

		/// <summary>
		/// Copies the current clip region into an existing region; returns 0 when the DC has no
		/// clip region, 1 when copied and -1 on error.
		/// </summary>
		[DllImport("gdi32.dll")]
		internal static extern int GetClipRgn(IntPtr hdc, IntPtr hrgn);

		[DllImport("gdi32.dll")]
		internal static extern int SelectClipRgn(IntPtr hdc, IntPtr hrgn);

		[DllImport("gdi32.dll")]
		internal static extern int IntersectClipRect(IntPtr hdc, int left, int top, int right, int bottom);

		[DllImport("gdi32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool DeleteObject(IntPtr hObject);

		[DllImport("gdi32.dll")]
		internal static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int width, int height);

		/// <summary>
		/// A DC made here must be freed with DeleteDC, not DeleteObject.
		/// </summary>
		[DllImport("gdi32.dll")]
		internal static extern IntPtr CreateCompatibleDC(IntPtr hdc);

		[DllImport("gdi32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool DeleteDC(IntPtr hdc);

		[DllImport("gdi32.dll")]
		internal static extern IntPtr SelectObject(IntPtr hdc, IntPtr hObject);

		#endregion

		#region user32

		[DllImport("user32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool GetUpdateRect(IntPtr hWnd, IntPtr lpRect,
			[MarshalAs(UnmanagedType.Bool)] bool bErase);

		[DllImport("user32.dll")]
		internal static extern int ScrollWindowEx(IntPtr hWnd, int dx, int dy,
			ref iGRECT prcScroll, ref iGRECT prcClip, IntPtr hrgnUpdate, IntPtr prcUpdate, int flags);

		[DllImport("user32.dll")]
		internal static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		#endregion

		#region comctl32

		[DllImport("comctl32.dll")]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool ImageList_DrawIndirect(ref IMAGELISTDRAWPARAMS pimldp);

		#endregion

		#region uxtheme

		/// <summary>
		/// Unicode marshals the class list as UTF-16; the call returns zero when no theme applies,
		/// and a handle it returns must be closed with CloseThemeData.
		/// </summary>
		[DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
		internal static extern IntPtr OpenThemeData(IntPtr hWnd, string pszClassList);

		[DllImport("uxtheme.dll")]
		internal static extern int CloseThemeData(IntPtr hTheme);

		/// <summary>
		/// The theme drawing and query functions return an HRESULT, where 0 means success.
		/// </summary>
		[DllImport("uxtheme.dll")]
		internal static extern int DrawThemeBackground(IntPtr hTheme, IntPtr hdc, int iPartId, int iStateId,
			ref iGRECT pRect, ref iGRECT pClipRect);

		[DllImport("uxtheme.dll")]
		internal static extern int GetThemePartSize(IntPtr hTheme, IntPtr hdc, int iPartId, int iStateId,
			ref iGRECT prc, iGTHEME_SIZE eSize, out Size psz);

		/// <summary>
		/// pColor receives a COLORREF, laid out as 0x00BBGGRR.
		/// </summary>
		[DllImport("uxtheme.dll")]
		internal static extern int GetThemeColor(IntPtr hTheme, int iPartId, int iStateId, int iPropId, out int pColor);

		#endregion
	}
}
