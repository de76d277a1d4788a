using System.Drawing;

// This interface is used by all Markup items in the UI.These class holds the graphical information.

namespace DRARINIX.EnSuiteUIUtility
{
    public interface IMarkUp
    {
        /// <summary>
        /// Draws onto the Graphics object that the caller supplies and owns.
        /// </summary>
        void Draw(Graphics g);
        string GetName();
    }
}
