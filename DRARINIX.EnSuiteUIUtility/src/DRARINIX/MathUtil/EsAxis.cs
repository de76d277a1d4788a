namespace DRARINIX.MathUtil
{
    /// <summary>
    /// A line placement: a location and a unit direction. The members are fields so they can be
    /// passed by reference.
    /// </summary>
    public class EsAxis1
    {
        public EsPoint location;
        public EsUnitVector axis;

        public EsAxis1()
        {
            location = new EsPoint();
            axis = new EsUnitVector();
        }
    }

    /// <summary>
    /// A placement in space: a location, a main axis and a reference (X) direction at right angles
    /// to it. The Y direction is axis × ref_direction.
    /// </summary>
    public class EsAxis2
    {
        public EsPoint location;
        public EsUnitVector axis;
        public EsUnitVector ref_direction;

        public EsAxis2()
        {
            location = new EsPoint();
            axis = new EsUnitVector();
            ref_direction = new EsUnitVector();
        }
    }

    /// <summary>
    /// Parameters of a point in the plane of an EsAxis2, along ref_direction (U) and the Y
    /// direction (V).
    /// </summary>
    public class EsUV
    {
        public double paramU;
        public double paramV;
    }
}
