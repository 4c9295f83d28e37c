/*
 * Sets a RichTextBox's line spacing through the Win32 EM_SETPARAFORMAT message.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace memberClient
{
    /// <summary>
    /// Sends one EM_SETPARAFORMAT message to a RichTextBox, which applies a fixed line spacing to
    /// the paragraphs of its current selection.
    /// </summary>
    internal class CSetLineSpace
    {
        private const int WM_USER = 0x0400;
        /// <summary>
        /// WM_USER + 71 works out to 0x0400 + 71 = 1095.
        /// </summary>
        private const int EM_SETPARAFORMAT = WM_USER + 71;
        private const uint PFM_LINESPACING = 0x00000100;

        /// <summary>
        /// Fields follow the native PARAFORMAT2 layout in order and size. Sequential layout keeps
        /// that order when marshalled, so retyping or moving any field shifts every field after it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct PARAFORMAT2
        {
            public int cbSize;
            public uint dwMask;
            public short wNumbering;
            public short wReserved;
            public int dxStartIndent;
            public int dxRightIndent;
            public int dxOffset;
            public short wAlignment;
            public short cTabCount;
            /// <summary>
            /// Marshalled inline as exactly 32 ints, matching the fixed tab array of the native
            /// struct.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public int[] rgxTabs;
            public int dySpaceBefore;
            public int dySpaceAfter;
            public int dyLineSpacing;
            public short sStyle;
            public byte bLineSpacingRule;
            public byte bOutlineLevel;
            public short wShadingWeight;
            public short wShadingStyle;
            public short wNumberingStart;
            public short wNumberingStyle;
            public short wNumberingTab;
            public short wBorderSpace;
            public short wBorderWidth;
            public short wBorders;
        }

        [DllImport("user32", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(HandleRef hWnd, int msg, int wParam, ref PARAFORMAT2 lParam);

        /// <summary>
        /// dyLineSpace is in twips; rule 4 makes it the exact spacing.
        /// </summary>
        public static void SetLineSpace(RichTextBox ctl, int dyLineSpace)
        {
            PARAFORMAT2 fmt = new PARAFORMAT2();
            // The control reads cbSize to learn which structure it received. Marshal.SizeOf counts
            // the 32-int tab array inline.
            fmt.cbSize = Marshal.SizeOf(fmt);
            fmt.bLineSpacingRule = 4;
            fmt.dyLineSpacing = dyLineSpace;
            // With only PFM_LINESPACING in the mask, the control reads just dyLineSpacing and
            // bLineSpacingRule and leaves the other paragraph settings unchanged.
            fmt.dwMask = PFM_LINESPACING;
            // Reading ctl.Handle creates the window handle if none exists yet. HandleRef keeps ctl
            // reachable until the call returns.
            SendMessage(new HandleRef(ctl, ctl.Handle), EM_SETPARAFORMAT, 0, ref fmt);
        }
    }
}
