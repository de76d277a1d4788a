/*
 * Pick vocabulary: a bit-flag filter of pickable entity kinds, a 2D point, and callbacks for pick
 * selection, mouse move, mouse up and list validation.
 */
using System;
using System.Collections;
using System.Windows.Forms;
namespace DRARINIX.EnSuiteUIUtility
{
    [Flags]
    public enum PICKFILTER
    {        
        NONE = 0x00000000,
        POINT = 0x00000001,
        EDGE = 0x00000002,
        FACE = 0x00000004,
        BODY = 0x00000008,
        PART = 0x00000010,
        CSYS = 0x00000020,
        PLANE = 0x00000040,
        AXIS = 0x00000080,        
        /// <summary>
        /// 255 is 0xFF, which sets all eight kind bits from POINT through AXIS, so filter &amp;
        /// m_nMaskFlag keeps only the known kinds.
        /// </summary>
        m_nMaskFlag = 255
    }
    public struct POINT2D
    {
        public double x;
        public double y;
    }    
    public delegate bool OnPickSelected(PickEventArgs e);
    public delegate bool OnPickMouseMove(PickEventArgs e);    
    public delegate bool OnPickMouseUp();    
    /// <summary>
    /// The list is passed by ref, so a handler can replace the whole list object as well as edit
    /// its items.
    /// </summary>
    public delegate void OnPickValidate(ref ArrayList list);
}
