/*
 * Declares a document type that adds no members to DOCUMENTTYPE.
 */
using DRARINIX.EnSuiteUIUtility;

namespace DRARINIX.Express3D
{
    public class APPDOCTYPE : DOCUMENTTYPE
    {
    }
}
