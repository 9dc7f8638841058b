using System;
using System.Runtime.InteropServices;
using System.Drawing;


namespace IxmeRa.Stdlib
{
    public static class Win32
    {
        public const int AW_HOR_POSITIVE            = 0x00000001;
        public const int AW_HOR_NEGATIVE            = 0x00000002;
        public const int AW_VER_POSITIVE            = 0x00000004;
        public const int AW_VER_NEGATIVE            = 0x00000008;
        public const int AW_CENTER                  = 0x00000010;
        public const int AW_HIDE                    = 0x00010000;
        public const int AW_ACTIVATE                = 0x00020000;
        public const int AW_SLIDE                   = 0x00040000;
        public const int AW_BLEND                   = 0x00080000;

        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;

            public RECT(Rectangle rect)
                : this(rect.Left, rect.Top, rect.Right, rect.Bottom)
            {
            }

            public RECT(int left, int top, int right, int bottom)
            {
                this.bottom = bottom;
                this.left = left;
                this.right = right;
                this.top = top;
            }
        }

        [DllImport("user32", CharSet = CharSet.Auto)]
        public static extern bool ScrollDC(IntPtr hWnd, int nXAmount, int nYAmount, ref RECT rcScroll, ref RECT rcClip, IntPtr k, IntPtr l);


        public struct ComboBoxInfo
        {
            public int cbSize;
            public RECT rcItem;
            public RECT rcButton;
            public IntPtr stateButton;
            public IntPtr hwndCombo;
            public IntPtr hwndEdit;
            public IntPtr hwndList;
        }
        [DllImport("user32", CharSet = CharSet.Auto)]
        public static extern bool GetComboBoxInfo(IntPtr hwndCombo, ref ComboBoxInfo info);

        [DllImport("user32", CharSet = CharSet.Auto)]
        public static extern bool AnimateWindow(IntPtr hWnd, int dwTime, int dwFlags);


        public const int WM_ACTIVATE            = 0x0006;
        public const int WM_ACTIVATEAPP         = 0x001C;
        public const int WM_NCACTIVATE          = 0x0086;
        public const int WM_SIZE                = 0x0005;

        public const int SW_HIDE = 0;
        public const int SW_MAXIMIZE            = 3;
        public const int SW_SHOWNOACTIVATE      = 4;
        public const int WM_MOUSEACTIVATE       = 0x21;
        public const int WS_EX_NOACTIVATE = 0x8000000;
        public const int WS_EX_APPWINDOW = 0x40000;
        public const int WS_EX_TOOLWINDOW = 0x80;
        public const int WS_EX_TOPMOST = 0x8;
        public const int WS_THICKFRAME = 0x00040000;
        public const int WS_EX_COMPOSITED = 0x02000000;


        public static IntPtr MA_NOACTIVATE = new IntPtr(3);

        [DllImport("user32", CharSet = CharSet.Auto)]
        public static extern int SendMessage(IntPtr handle, int msg, int wParam, IntPtr lParam);
        [DllImport("user32", CharSet = CharSet.Auto)]
        public static extern int PostMessage(IntPtr handle, int msg, int wParam, IntPtr lParam);

        [DllImport("user32")]
        public static extern int SetParent(IntPtr hWndChild, IntPtr hWndNewParent);
        [DllImport("user32")]
        public static extern int GetClientRect(IntPtr hWndChild, ref RECT rc);
        [DllImport("user32")]
        public static extern IntPtr GetParent(IntPtr hWndChild);
        [DllImport("user32")]
        public static extern int ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32")]
        public static extern IntPtr GetFocus();
        [DllImport("user32")]
        public static extern void SetFocus(IntPtr hWnd);


        public const int WM_SETREDRAW = 0x000B;

        public const int WM_LBUTTONDOWN = 0x0201;
        public const int WM_LBUTTONUP = 0x0202;
        public const int WM_RBUTTONDOWN = 0x0204;
        public const int WM_RBUTTONUP = 0x0205;
        public const int WM_MBUTTONDOWN = 0x0207;
        public const int WM_MBUTTONUP = 0x0208;
        public const int WM_NCLBUTTONDOWN = 0x00A1;
        public const int WM_NCRBUTTONDOWN = 0x00A4;
        public const int WM_NCMBUTTONDOWN = 0x00A7;
        public const int WM_MOUSEMOVE = 0x0200;
        public const int MK_LBUTTON = 0x0001;
        public const int MK_RBUTTON = 0x0002;
        public const int MK_MBUTTON = 0x0010;
        public static Point ToPoint(this IntPtr lparam)
        {
            uint lpInt = (uint)lparam.ToInt32();
            return new Point((short)(lpInt & 0xffff), (short)((lpInt >> 16) & 0xffff));
        }


        public const int WM_NCCREATE            = 0x0081;
        public const int WM_NCDESTROY           = 0x0082;
        public const int WM_NCCALCSIZE          = 0x0083;
        public const int WM_NCHITTEST           = 0x0084;
        public const int WM_NCPAINT             = 0x0085;
        public const int WM_GETDLGCODE          = 0x0087;
        public const int WM_NCMOUSEMOVE         = 0x00A0;
        public const int WM_NCLBUTTONUP         = 0x00A2;
        public const int WM_NCLBUTTONDBLCLK     = 0x00A3;
        public const int WM_NCRBUTTONUP         = 0x00A5;
        public const int WM_NCRBUTTONDBLCLK     = 0x00A6;
        public const int WM_NCMBUTTONUP         = 0x00A8;
        public const int WM_NCMBUTTONDBLCLK     = 0x00A9;

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr GetWindowDC(IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr GetDCEx(IntPtr hWnd, IntPtr hrgnClip, DeviceContextValues flags);

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);


        [Flags]
        public enum DeviceContextValues : uint
        {
            /// <summary>
            /// DCX_WINDOW: Returns a DC that corresponds to the window rectangle rather 
            /// than the client rectangle.
            /// </summary>
            Window = 0x00000001,
            /// <summary>
            /// DCX_CACHE: Returns the DC for the client area, even if the window has the 
            /// CS_OWNDC or CS_CLASSDC style.
            /// </summary>        
            Cache = 0x00000002,
            /// <summary>
            /// DCX_NORESETATTRS
            /// </summary>
            NoResetAttrs = 0x00000004,
            /// <summary>
            /// DCX_CLIPCHILDREN: Excludes the visible regions of all child windows below 
            /// the window identified by hWnd.
            /// </summary>
            ClipChildren = 0x00000008,
            /// <summary>
            /// DCX_CLIPSIBLINGS: Excludes the visible regions of all sibling windows above 
            /// the window identified by hWnd.
            /// </summary>
            ClipSiblings = 0x00000010,
            /// <summary>
            /// DCX_PARENTCLIP: Uses the visible region of the parent window. The 
            /// CS_PARENTDC style also uses the visible region of the parent.
            /// </summary>
            ParentClip = 0x00000020,
            /// <summary>
            /// DCX_EXCLUDERGN: The clipping region identified by hrgnClip is excluded from 
            /// the visible region of the returned DC.
            /// </summary>
            ExcludeRgn = 0x00000040,
            /// <summary>
            /// DCX_INTERSECTRGN: The clipping region identified by hrgnClip is intersected 
            /// with the visible region of the returned DC.
            /// </summary>
            IntersectRgn = 0x00000080,
            /// <summary>
            /// DCX_EXCLUDEUPDATE
            /// </summary>
            ExcludeUpdate = 0x00000100,
            /// <summary>
            /// DCX_INTERSECTUPDATE
            /// </summary>
            IntersectUpdate = 0x00000200,
            /// <summary>
            /// DCX_LOCKWINDOWUPDATE: Allows drawing even if there is a LockWindowUpdate call 
            /// in effect that would otherwise exclude this window. Used for drawing during 
            /// tracking.
            /// </summary>
            LockWindowUpdate = 0x00000400,
            /// <summary>
            /// DCX_VALIDATE When specified with DCX_INTERSECTUPDATE, causes the DC to be 
            /// completely validated. Using this function with both DCX_INTERSECTUPDATE and 
            /// DCX_VALIDATE is identical to using the BeginPaint function.
            /// </summary>
            Validate = 0x00200000,
        }
    }
}
