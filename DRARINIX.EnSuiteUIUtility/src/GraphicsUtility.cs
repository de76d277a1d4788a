/*
 * Probes the machine's graphics support in two ways. It builds a temporary OpenGL context on a new
 * Windows Forms window to read the driver's version and vendor strings, and it queries WMI for
 * each video controller's name and driver details. IsValidGLVersion takes the major and minor
 * digits from the version string and compares them with a preferred 3.3. It records in m_GLProfile
 * whether the full core profile, partial core support or immediate mode applies. Results are kept
 * in static fields, so CreateContext or GetGraphicsCardDetails must run before GLVersion, GLVendor
 * or m_getGraphicsCardsDetails hold values.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    public class GraphicsUtility
    {
        public enum pixelFormat
        {
            DOUBLEBUFFER = 0x00000001,
            SUPPORT_OPENGL = 0x00000020,
            DRAW_TO_WINDOW = 0x00000004,
        }

        public enum pixelTypes
        {
            TYPE_RGBA = 0
        }

        /// <summary>
        /// IsValidGLVersion and VendorBasedCheck store one of these in m_GLProfile.
        /// </summary>
        public enum GLPROFILESUPPORTED
        {
            IMMEDIATE = 0,
            COREPROFILE = 1,
            COREPROFILE_PARTIAL_SUPPORTED = 2
        }

        /// <summary>
        /// GetGraphicsCardDetails fills this with one entry per video controller, mapping its
        /// Description to a list of driver details, plus the first non-null VideoModeDescription it
        /// meets.
        /// </summary>
        public struct GetGraphicsCardsDetails
        {
            public List<KeyValuePair<string, List<string>>> graphicsCardInfo;
            public string videoModeDescription;
        }
        
        /// <summary>
        /// The layout follows the Win32 PIXELFORMATDESCRIPTOR and is passed by pointer to
        /// ChoosePixelFormat and SetPixelFormat.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        class PixelFormatDescriptor
        {
            /// <summary>
            /// 40 is the byte size of this sequential layout: two shorts (4), the dwFlags int (4),
            /// twenty bytes (20) and three ints (12).
            /// </summary>
            public short Size = 40;
            public short Version = 1;
            /// <summary>
            /// 37 equals DOUBLEBUFFER (1) | DRAW_TO_WINDOW (4) | SUPPORT_OPENGL (32) from
            /// pixelFormat.
            /// </summary>
            public int dwFlags = 37;
            public byte PixelType;
            public byte ColorBits = 32;
            public byte RedBits;
            public byte RedShift;
            public byte GreenBits;
            public byte GreenShift;
            public byte BlueBits;
            public byte BlueShift;
            public byte AlphaBits = 8;
            public byte AlphaShift;
            public byte AccumBits;
            public byte AccumRedBits;
            public byte AccumGreenBits;
            public byte AccumBlueBits;
            public byte AccumAlphaBits;
            public byte DepthBits = 24;
            public byte StencilBits = 8;
            public byte AuxBuffers;
            public byte LayerType;
            public byte Reserved;
            public int dwLayerMask;
            public int dwVisibleMask;
            public int dwDamageMask;
        }

        class Windows
        {
            [DllImport("User32", EntryPoint = "GetDC")]
            public static extern int GetDC(int hwnd);

            [DllImport("User32", EntryPoint = "ReleaseDC")]
            public static extern int ReleaseDC(int hwnd, int hDC);

            [DllImport("GDI32", EntryPoint = "ChoosePixelFormat")]
            public static extern int ChoosePixelFormat(int dc, [In][MarshalAs(UnmanagedType.LPStruct)] PixelFormatDescriptor pfd);

            [DllImport("GDI32", EntryPoint = "SetPixelFormat")]
            public static extern bool SetPixelFormat(int dc, int format, [In][MarshalAs(UnmanagedType.LPStruct)] PixelFormatDescriptor pfd);

            [DllImport("Kernel32", EntryPoint = "LoadLibrary")]
            public static extern int LoadLibrary(string funcname);
        }

        /// <summary>
        /// VENDOR and VERSION are the GL_VENDOR and GL_VERSION names that glGetString accepts.
        /// </summary>
        class GL
        {
            const string DLLName = "OPENGL32.DLL";

            const int VENDOR = 0x1F00;
            const int VERSION = 0x1F02;

            /// <summary>
            /// Holds the LoadLibrary result so that opengl32 is loaded once, before the first
            /// context is created.
            /// </summary>
            static int Handle;

            [DllImport(DLLName, EntryPoint = "glGetString")]
            private static extern IntPtr GetString_(int name);

            /// <summary>
            /// Copies the driver-owned ANSI string into a managed string. A null pointer, which
            /// glGetString returns when no context is current, becomes null.
            /// </summary>
            private static string GetString(int name)
            {
                return Marshal.PtrToStringAnsi(GetString_(name));
            }

            class wgl
            {
                [DllImport(DLLName, EntryPoint = "wglCreateContext")]
                public static extern int CreateContext(int dc);

                [DllImport(DLLName, EntryPoint = "wglMakeCurrent")]
                public static extern int MakeCurrent(int dc, int rc);

                [DllImport(DLLName, EntryPoint = "wglDeleteContext")]
                public static extern int DeleteContext(int rc);
            }

            public class Context : IDisposable
            {   
                int hdc, hrc, wnd;

                public string version = string.Empty;
                public string vendor = string.Empty;

                /// <summary>
                /// Sets a pixel format with the requested color, depth and stencil bits on the
                /// control's device context. It then creates a rendering context there and makes it
                /// current, because glGetString answers only while a context is current. The
                /// version and vendor strings are read last.
                /// </summary>
                public Context(Control c, byte color, byte depth, byte stencil)
                {
                    wnd = (int)c.Handle;

                    if (Handle == 0)
                    {
                        Handle = Windows.LoadLibrary("OpenGL32.DLL");
                    }

                    hdc = Windows.GetDC(wnd);
                    var pfd = new PixelFormatDescriptor();
                    pfd.ColorBits = color;
                    pfd.DepthBits = depth;
                    pfd.StencilBits = stencil;

                    var format = Windows.ChoosePixelFormat(hdc, pfd);
                    Windows.SetPixelFormat(hdc, format, pfd);

                    hrc = wgl.CreateContext(hdc);
                    MakeCurrent();

                    version = GetString(VERSION);
                    vendor = GetString(VENDOR);
                }

                public void MakeCurrent()
                {
                    wgl.MakeCurrent(hdc, hrc);
                }

                /// <summary>
                /// Deletes the rendering context and releases the device context. Zeroing both
                /// handles turns any later call into a no-op.
                /// </summary>
                public void Dispose()
                {
                    if (hrc != 0)
                    {
                        wgl.DeleteContext(hrc);
                    }
                    if (hdc != 0)
                    {
                        Windows.ReleaseDC(wnd, hdc);
                    }
                    hrc = 0;
                    hdc = 0;
                }
            }
        }

        static string glVendor = string.Empty;
        static string glVersion = string.Empty;
        public static GLPROFILESUPPORTED m_GLProfile;
        public static string GLVersion
        {
            get
            {
                return glVersion;
            }
        }
        public static string GLVendor
        {
            get
            {
                return glVendor;
            }
        }
        static int MajorGLVersionPreferred = 3;
        static int MinorGLVersionPreferred = 3;
        public static GetGraphicsCardsDetails m_getGraphicsCardsDetails;
        

        /// <summary>
        /// Clears the cached strings and refills them from a temporary context on a new Form that
        /// is never shown. It uses 32 color bits, 24 depth bits and 8 stencil bits. It returns true
        /// once the context is built; an exception during construction propagates to the caller.
        /// </summary>
        public static bool CreateContext()
        {
            glVendor = string.Empty;
            glVersion = string.Empty;
            bool bRet = false;

            using (var context = new GL.Context(new Form(), 32, 24, 8))   // create a context for extracting version and vendor information of the graphics driver
            {
                if (context != null)
                {
                    glVersion = context.version;
                    glVendor = context.vendor;
                    // The using block calls Dispose again on exit, which does nothing because the
                    // handles are already zero.
                    context.Dispose();
                    bRet = true;
                }
            }
            return bRet;
        }

        // check for Graphics Card details
        public static bool GetGraphicsCardDetails()
        {
            // Each Win32_VideoController instance becomes one entry in graphicsCardInfo.
            ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT * FROM Win32_VideoController");

            m_getGraphicsCardsDetails.graphicsCardInfo = new List<KeyValuePair<string, List<string>>>();

            foreach (ManagementObject mo in mos.Get())
            {
                List<string> driverInfo = new List<string>();
                string graphicscardName = string.Empty;

                foreach (PropertyData property in mo.Properties)
                {
                    // Keeps the first non-null VideoModeDescription met across all controllers.
                    // Later controllers do not overwrite it.
                    if (string.IsNullOrEmpty(m_getGraphicsCardsDetails.videoModeDescription))
                    {
                        if (property.Name == "VideoModeDescription" && property.Value != null)
                        {
                            m_getGraphicsCardsDetails.videoModeDescription = property.Value.ToString();
                        }
                    }

                    // driverInfo follows the order in which WMI enumerates the properties, not the
                    // order of these tests.
                    if (property.Name == "Description" || property.Name == "DriverVersion" || property.Name == "DriverDate" || property.Name == "AdapterCompatibility")
                    {
                        if (property.Name == "Description" && property.Value != null)
                        {
                            graphicscardName = property.Value.ToString();
                        }
                        else if (property.Name == "DriverVersion" && property.Value != null)
                        {
                            driverInfo.Add(property.Value.ToString());
                        }
                        else if (property.Name == "DriverDate" && property.Value != null)
                        {
                            // The first eight characters are the yyyymmdd part of a CIM datetime
                            // string.
                            driverInfo.Add(property.Value.ToString().Substring(0, 8));
                        }
                        else if (property.Name == "AdapterCompatibility" && property.Value != null)
                        {
                            driverInfo.Add(property.Value.ToString().Substring(0));
                        }
                    }
                }

                // A controller without a Description is added under an empty name.
                KeyValuePair<string, List<string>> graphicsCardInfo = new KeyValuePair<string, List<string>>(graphicscardName, driverInfo);
                m_getGraphicsCardsDetails.graphicsCardInfo.Add(graphicsCardInfo);
            }

            // Returns true whenever the query completes. A WMI failure throws instead.
            return true;
        }

        public static bool IsValidGLVersion()
        {
            bool bRet = GraphicsUtility.CreateContext();
            if (!bRet)
            {
                return false;
            }
            // Takes the character at index 0 as the major version and the one at index 2 as the
            // minor. For example, "4.6.0" gives 4 and 6, which assumes a single-digit major
            // followed by a dot. Int32.Parse throws if either character is not a digit.
            return IsValidGLVersion(Int32.Parse(GLVersion[0].ToString()), Int32.Parse(GLVersion[2].ToString()), GLVendor);
        }

        /// <summary>
        /// Compares versions as major*10+minor. For 4.1 that gives 41 against the preferred 33, so
        /// the version passes and the vendor check decides. 3.2 gives 32 and 2.x fails the major
        /// test; both fall through to IMMEDIATE and return false.
        /// </summary>
        public static bool IsValidGLVersion(int MajorGLVersionSupported, int MinorGLVersionSupported, string OpenGLVendor)
        {
            if (MajorGLVersionSupported >= MajorGLVersionPreferred)      // Preffered major is currently 3
            {
                float glVersionSupported = MajorGLVersionSupported * 10 + MinorGLVersionSupported;
                float glVersionPreferred = MajorGLVersionPreferred * 10 + MinorGLVersionPreferred;
                if (glVersionSupported >= glVersionPreferred)         // Comparing only 2 decimal places by mutiplying by 10. Preffered version is 3.3  (mutiplied as 33.0)
                {
                    bool bRet = VendorBasedCheck(OpenGLVendor, glVersionSupported);
                    return bRet;
                }
            }
            m_GLProfile = GLPROFILESUPPORTED.IMMEDIATE;
            return false;
        }

        /// <summary>
        /// Vendor strings containing "intel" whose version scores from 33 up to but not including
        /// 43 get COREPROFILE_PARTIAL_SUPPORTED and false. Every other case reaching here gets
        /// COREPROFILE and true. For example, such a vendor at 4.0 scores 40 and is partial, while
        /// at 4.5 it scores 45 and is full.
        /// </summary>
        private static bool VendorBasedCheck(string openGLVendor, float verNumSupp)
        {
            // This is a workaround for Intel graphics drivers. If the OpenGL Intel drivers versions are older than 4.3 switch to QUAD_BUFFERED (old) rendering of OpenGL 
            // 4.3 is build timeline after which they have a complete support for the core profile
            if (openGLVendor.ToLower().Contains("intel") && verNumSupp >= 33.0f && verNumSupp < 43.0f)
            {
                m_GLProfile = GLPROFILESUPPORTED.COREPROFILE_PARTIAL_SUPPORTED;
                return false;
            }
            
            m_GLProfile = GLPROFILESUPPORTED.COREPROFILE;
            return true;
        }
    }
}
