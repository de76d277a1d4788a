/*
 * Base user control for a display area that records the cursor position from mouse events and
 * forwards them to two receivers. The first is the control itself through IDisplayControlBase,
 * which a derived class must implement, or the cast yields null and the call throws. The second is
 * an optional IMouseEvents object. Wheel turns inside the control become zoom steps. Handlers are
 * attached in the constructor and removed when the control is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
    public class DisplayControlBase : UserControl
    {
        private IMouseEvents m_MouseEvtObj = null;
        /// <summary>
        /// Setting a non-null object also takes its cursor; setting null keeps the current cursor
        /// and stops forwarding.
        /// </summary>
        public IMouseEvents MouseEventInterface
        {
            get
            {
                return m_MouseEvtObj;
            }
            set
            {
                m_MouseEvtObj = value;
                if (m_MouseEvtObj != null)
                {
                    this.Cursor = m_MouseEvtObj.GetCursor();
                }
            }
        }

        /// <summary>
        /// Last position, in client coordinates, from a down, up or move event.
        /// </summary>
        private Point mousepositon;
        public Point CursorPosition
        {
            get { return mousepositon; }
        }
        #region SharedControls 
        /// <summary>
        /// SharedControls returns this same instance, so callers change the list directly.
        /// </summary>
        private System.Collections.ArrayList m_sharedCtrlsList = new System.Collections.ArrayList();
        #endregion
        #region Constructor
        public DisplayControlBase()
        {
            InitializeComponent();
            // GetCallingAssembly gives the assembly of the method that called this constructor.
            // Both assemblies are passed to the check before any handlers are attached.
            Assembly ThirdPartyAssembly = Assembly.GetExecutingAssembly();
            Assembly EnSuiteAssembly = Assembly.GetCallingAssembly();
            GeneralUtility.DRARINIXSecurityCheck(ThirdPartyAssembly, EnSuiteAssembly);

            this.MouseDown += new MouseEventHandler(DisplayControlBase_MouseDown);
            this.MouseUp += new MouseEventHandler(DisplayControlBase_MouseUp);
            this.MouseMove += new MouseEventHandler(DisplayControlBase_MouseMove);
            this.MouseWheel += new MouseEventHandler(DisplayControlBase_MouseWheel);
            InitializeUI();
            this.Disposed += new EventHandler(DisplayControlBase_Disposed);
        }

        /// <summary>
        /// Removes the handlers. Delegates built from the same method and target compare equal, so
        /// these new instances remove the ones added in the constructor.
        /// </summary>
        void DisplayControlBase_Disposed(object sender, EventArgs e)
        {
            this.MouseDown -= new MouseEventHandler(DisplayControlBase_MouseDown);
            this.MouseUp -= new MouseEventHandler(DisplayControlBase_MouseUp);
            this.MouseMove -= new MouseEventHandler(DisplayControlBase_MouseMove);
            this.MouseWheel -= new MouseEventHandler(DisplayControlBase_MouseWheel);
            m_MouseEvtObj = null;
            this.Disposed -= new EventHandler(DisplayControlBase_Disposed);
        }
        #endregion Constructor Ends

       
        #region EventHandlers of dispplay RegionCapture 
        /// <summary>
        /// On press the control's own handler runs before the IMouseEvents object; on release the
        /// order is reversed.
        /// </summary>
        public void DisplayControlBase_MouseDown(object sender, MouseEventArgs e)
        {
            mousepositon.X = e.X;
            mousepositon.Y = e.Y;
            (this as IDisplayControlBase).OnDisplayMouseDown(mousepositon, e.Button);
            if (m_MouseEvtObj != null)
            {
                m_MouseEvtObj.OnButtonDown(mousepositon, e.Button);
            }
        }
        public void DisplayControlBase_MouseUp(object sender, MouseEventArgs e)
        {
            mousepositon.X = e.X;
            mousepositon.Y = e.Y;
            if (m_MouseEvtObj != null)
            {
                m_MouseEvtObj.OnButtonUp(mousepositon, e.Button);
            }
            (this as IDisplayControlBase).OnDisplayMouseUp(mousepositon, e.Button);
            
        }
        public void DisplayControlBase_MouseMove(object sender, MouseEventArgs e)
        {
            // Events with an unchanged position are dropped. Moves reach only the IMouseEvents
            // object, not IDisplayControlBase.
            if (e.X != mousepositon.X || e.Y != mousepositon.Y)
            {
                mousepositon.X = e.X;
                mousepositon.Y = e.Y;
                if (m_MouseEvtObj != null)
                {
                    m_MouseEvtObj.OnMouseMove(mousepositon, e.Button);
                }
            }
        }
        public void DisplayControlBase_MouseWheel(object sender, MouseEventArgs e)
        {
            Point MouseScreenPoint = new Point(e.X, e.Y);
            // Positions outside the control's client size are ignored.
            if (MouseScreenPoint.X < 0 || MouseScreenPoint.Y < 0)
                return;
            if (this.Size.Height < MouseScreenPoint.Y || this.Size.Width < MouseScreenPoint.X)
                return;
            // Scales the wheel delta by the system's lines per notch, at 120 per notch. Delta -240
            // with 3 lines gives -6, and integer division turns Delta 30 with 3 lines into 0.
            int wheelDir = e.Delta * SystemInformation.MouseWheelScrollLines / 120;
            (this as IDisplayControlBase).ZoomWheel(wheelDir , MouseScreenPoint);
        }
        #endregion EventHandlers of dispplay RegionCapture

        private void InitializeUI()
        {            
        }

        #region function that returns Control list
        public System.Collections.ArrayList SharedControls
        {
            get
            {
                return m_sharedCtrlsList;
            }

        }
        #endregion

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DisplayControlBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Arial", 10F);
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "DisplayControlBase";
            this.Size = new System.Drawing.Size(175, 184);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
