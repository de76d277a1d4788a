/*
 * Callback type that hands a user filter an untyped ArrayList of files.
 */
using System.Collections;
namespace DRARINIX.EnSuiteUIUtility
{
    public delegate void UserFilterEvnt(ArrayList file);
}
