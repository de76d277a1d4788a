namespace DRARINIX.MathUtil
{
    /// <summary>
    /// Unbounded line through basis_set.location along basis_set.axis; the parameter is the
    /// distance from the location.
    /// </summary>
    public class EsLine : IESCurve
    {
        public EsAxis1 basis_set;

        public EsLine()
        {
            basis_set = new EsAxis1();
        }

        public ES_CURVETYPE CurveType
        {
            get { return ES_CURVETYPE.ES_LINE; }
        }
    }

    /// <summary>
    /// Circle about basis_set.location in the plane normal to basis_set.axis; the parameter is the
    /// angle from basis_set.ref_direction.
    /// </summary>
    public class EsCircle : IESCurve
    {
        public EsAxis2 basis_set;
        public double radius;

        public EsCircle()
        {
            basis_set = new EsAxis2();
        }

        public ES_CURVETYPE CurveType
        {
            get { return ES_CURVETYPE.ES_CIRCULAR_ARC; }
        }
    }

    /// <summary>
    /// Ellipse with radius R1 along basis_set.ref_direction and R2 along the in-plane normal.
    /// </summary>
    public class EsEllipse : IESCurve
    {
        public EsAxis2 basis_set;
        public double R1;
        public double R2;

        public EsEllipse()
        {
            basis_set = new EsAxis2();
        }

        public ES_CURVETYPE CurveType
        {
            get { return ES_CURVETYPE.ES_ELLIPSE; }
        }
    }

    /// <summary>
    /// Plane through basis_set.location with normal basis_set.axis.
    /// </summary>
    public class EsPlane
    {
        public EsAxis2 basis_set;

        public EsPlane()
        {
            basis_set = new EsAxis2();
        }
    }

    /// <summary>
    /// Transformation of a graphics instance; it is filled and read by the graphics engine.
    /// </summary>
    public class EsTransfMatrix
    {
    }
}
