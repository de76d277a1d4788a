/*
 * Wraps a raw window handle as an IWin32Window, so APIs expecting one, such as a dialog owner
 * argument, can take it.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace DRARINIX.DocumentManager
{
    //Helper class
    public class WindowWrapper : System.Windows.Forms.IWin32Window
    {
        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        private IntPtr _hwnd;

        public WindowWrapper(IntPtr handle)
        {
            _hwnd = handle;
        }
        public IntPtr Handle
        {
            get
            {
                return _hwnd;
            }
        }
    }
}
