/*
 * Theme names start at 1, and each EnSuite alias shares a value; for example, EnSuiteBlack equals
 * Grey, which is 1. Toolbar dock styles are numbered 0 to 3.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public enum ThemeName
    {
        Grey = 1,
        Blue,
        Silver,
        BLUE = Blue,
        EnSuiteBlack = Grey,
        EnSuiteBlue = Blue,
        EnSuiteSilver = Silver
    }
    public enum TOOLBAR_DOCK_STYLE
    {
         Top = 0,
         Bottom,
         Left,
         Right
    }
     
}
