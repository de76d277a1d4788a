/*
 * Declares an internal exception type, derived from System.Exception, that carries no data of its
 * own.
 */
using System;


namespace DRARINIX.MathUtil
{
    #region Exceptions

    /// <summary>
    /// An internal Math Exception
    /// </summary>

    internal class MatrixMathException : System.Exception
    {
        #region A default Constructor

        /// <summary>
        /// As the only constructor, it leaves the message and inner exception at their
        /// System.Exception defaults.
        /// </summary>
        public MatrixMathException()
        {

        }
        #endregion A default Constructor
    }
    #endregion Exceptions
}
