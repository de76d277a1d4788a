/*
 * Viewport state: centre coordinates, clip extents in X and Y, scale, and a sphere radius.
 */
namespace DRARINIX.EnSuiteUIUtility
{
    public struct ViewPortData
    {
        public double	    centX;
	    public double	    centY;
	    public double	    centZ;
	    public double	    clipX;
	    public double	    clipY;
	    public double	    scale;
	    public double		sphereRadius;
    }
}
