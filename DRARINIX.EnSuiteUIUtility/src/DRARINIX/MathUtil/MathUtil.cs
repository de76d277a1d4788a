/*
 * Geometry vocabulary: a curve interface that reports its kind, error codes for geometric
 * operations, curve kinds, and selectors for axis directions.
 */
namespace DRARINIX.MathUtil
{
    public interface IESCurve
    {
        ES_CURVETYPE CurveType
        {
            get;
        }
    }

    public enum EsGeomError
    {
        ES_MATH_ERROR_NO_ERRORS = 0x00000000,
        ES_MATH_ERROR_PARALLEL_ENTITY = 0x00000001,
        ES_MATH_ERROR_DONT_INTERSECT = 0x00000002,
        ES_MATH_ERROR_NOT_ON_CURVE = 0x00000003,
        ES_MATH_ERROR_GEOM_ERROR = 0x00000004
    }

    public enum ES_CURVETYPE
    {
        ES_NONE = 0x00000000,
        ES_LINE = 0x00000001,
        ES_CIRCULAR_ARC = 0x00000002,
        ES_ELLIPSE = 0x00000003
    }
    public enum EsEAxis2Dir
    {
        ES_AXIS2_REF_DIRECTION = 0x00000000,
        ES_AXIS2_Y = 0x00000001,
        ES_AXIS2_AXIS = 0x00000002,
        /// <summary>
        /// ES_AXIS2_X reuses value 0, so it cannot be told apart from ES_AXIS2_REF_DIRECTION at run
        /// time.
        /// </summary>
        ES_AXIS2_X = ES_AXIS2_REF_DIRECTION
    }
}
