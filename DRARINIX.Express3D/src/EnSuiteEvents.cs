/*
 * Declares a delegate type for parameterless callbacks that return nothing.
 */
namespace DRARINIX.Express3D
{
    public delegate void HowDoI();
}
