/*
 * Exposes a read-write OpenGL version split into separate major and minor integers.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public interface IOpenGLVersionInfo
    {
        int  MajorVersion { set; get; }
        int  MinorVersion { set; get; }
    
        
    }
}
