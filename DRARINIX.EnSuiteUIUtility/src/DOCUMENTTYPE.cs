/*
 * Defines Int16 codes for document or view kinds, with -1 for an unknown kind. They are static
 * fields rather than constants, so code can reassign them at run time. The sequence skips 7, 8 and
 * 11, so a code cannot be treated as an index into a dense array.
 */
using System;


namespace DRARINIX.EnSuiteUIUtility
{
    public class DOCUMENTTYPE
    {
        public static Int16 CAD3D = 0;
        public static Int16 CAD2D = 1;
        public static Int16 IMAGE = 2;
        public static Int16 BROWSER = 3;
        public static Int16 SEARCH = 4;
        public static Int16 BATCH = 5;
        public static Int16 UPDATE = 6;
        public static Int16 FORMAT = 9;
        public static Int16 STARTUP = 10;
        public static Int16 ASSEMBLYCOMPARE = 12;
        public static Int16 ESPUBLISH = 13;
        public static Int16 MODELCOMPARE = 14;
        public static Int16 HELP = 15;
        public static Int16 SUPPORT = 16;
        public static Int16 PRODUCTINFO = 17;
        public static Int16 POINTCLOUD = 18;
        public static Int16 BILLOFMATERIALS = 19;
        public static Int16 TESSELATION = 20;
        public static Int16 LARGEASSEMBLY = 21;
        public static Int16 HIERARCHY = 22;
        public static Int16 WPFASSEMBLYCOMPARE = 23;
        public static Int16 COLLABORATION = 24;
        /// <summary>
        /// This is a negative sentinel, outside the non-negative range of every other code here, so
        /// it cannot collide with a real kind.
        /// </summary>
        public static Int16 UNKNOWN = -1;
    }
}
