/*
 * Holds the data of one pick event in read-only fields: the mouse button, an untyped list of
 * picked IDs, and the pointer position as 3D and 2D coordinate arrays. The constructor stores the
 * references it receives as they are. Later changes to that list or those arrays therefore show
 * through the getters, even though the fields themselves cannot be reassigned.
 */
using System.Windows.Forms;
using System.Collections;


namespace DRARINIX.EnSuiteUIUtility
{
    public class PickEventArgs
    {
        private readonly System.Windows.Forms.MouseButtons button;
        private readonly System.Collections.ArrayList psIDs;
        private readonly double[] mouse3DPoint;
        private readonly double[] mouse2DPoint;

        public PickEventArgs(System.Windows.Forms.MouseButtons button, System.Collections.ArrayList psIDs, double[] mouse3DPoint, double[] mouse2DPoint)
        {
            this.button = button;
            this.psIDs = psIDs;
            this.mouse3DPoint = mouse3DPoint;
            this.mouse2DPoint = mouse2DPoint;
        }

        public System.Windows.Forms.MouseButtons Button
        {
            get { return this.button; }
        }

        public System.Collections.ArrayList PsIDs
        {
            get { return this.psIDs; }
        }

        public double[] Mouse3DPoint
        {
            get { return this.mouse3DPoint; }
        }

        public double[] Mouse2DPoint
        {
            get { return this.mouse2DPoint; }
        }
    }
}
