/*
 * A base wizard dialog places a tab control of pages on the right and Prev, Next and Finish
 * buttons along the bottom. Each change of the selected tab resets which buttons show and what the
 * Finish button reads. An Escape press, caught at form level, first raises EscapePressed and then
 * cancels and closes the dialog. The constructor loads an optional background image from the
 * application's Images folder.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace DRARINIX.EnSuiteUIUtility
{
	/// <summary>
	/// Base dialog for wizards. Derived forms add their pages to drarinixTabControl1 and override
	/// the Next and Finish click handlers to act on them.
	/// </summary>
	public class DRARINIXTabbedForm : System.Windows.Forms.Form
	{
		#region Declarations ---------------------------

		public Infragistics.Win.Misc.UltraLabel drarinixLabel1;
		/// <summary>
		/// The ratio of the screen's horizontal DPI to 96, set once in the constructor.
		/// </summary>
		private double aspectRatio;
		protected Infragistics.Win.Misc.UltraButton drarinixButtonNext;
		protected Infragistics.Win.Misc.UltraButton drarinixButtonFinish;
		public Infragistics.Win.UltraWinTabControl.UltraTabControl drarinixTabControl1;
		public Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		protected Infragistics.Win.Misc.UltraButton drarinixButtonPrev;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Listeners receive the original KeyEventArgs of the Escape press.
		/// </summary>
		public event EscapeHandler EscapePressed;

		public delegate void EscapeHandler(object sender, KeyEventArgs e);

		/// <summary>
		/// Backs ShowSeperator and starts as true.
		/// </summary>
		private bool mIsSeperator = true;
	
		#endregion


		public DRARINIXTabbedForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Float division by 96: 1.0 at 96 DPI, 1.25 at 120 DPI.
			this.aspectRatio = CreateGraphics().DpiX / 96;

			// With KeyPreview the form sees Escape before the focused child control does, so
			// Escape cancels from any page.
			this.KeyPreview = true;
			// Turning off application styling lets the tab control keep its own transparent
			// Appearance.
			drarinixTabControl1.UseAppStyling = false;
			this.Disposed += DRARINIXTabbedForm_Disposed;
			this.KeyDown += DRARINIXTabbedForm_KeyDown;
			// The path is joined with a literal backslash under the startup folder. Image.FromFile
			// keeps the file open while the image is in use.
			var wizardImagePath = Application.StartupPath + @"\Images\WizardBackGround.png";
			// A missing image leaves the form with no background instead of throwing during
			// construction.
			this.BackgroundImage = File.Exists(wizardImagePath) ? Image.FromFile(wizardImagePath) : null;
		}

		#region Properties -----------------------------

		/// <summary>
		/// Hidden from the property grid and from designer serialization, so these values are set
		/// only by code at run time.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string WizardText
		{
			get { return Text; }
			set { Text = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string NextText
		{
			get { return drarinixButtonNext.Text; }
			set { drarinixButtonNext.Text = value; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string PrevText
		{
			get { return drarinixButtonPrev.Text; }
			set { drarinixButtonPrev.Text = value; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string FinishText
		{
			get { return drarinixButtonFinish.Text; }
			set { drarinixButtonFinish.Text = value; }
		}

		public bool ShowSeperator
		{
			get
			{ return mIsSeperator; }
			set
			{
				mIsSeperator = value;
				// Repaints so the new setting shows at once.
				Invalidate();
			}
		}
		#endregion

		#region Methods --------------------------------

		/// <summary>
		/// Returns a count, not an index: with three tabs it returns 3, while the last index is 2.
		/// </summary>
		public int GetTotalTabIndex()
		{
			return drarinixTabControl1.Tabs.Count;
		}

		/// <summary>
		/// The index is zero-based, the same as the indexes compared in SelectedTabChanged.
		/// </summary>
		public int GetCurrentTabIndex()
		{
			return drarinixTabControl1.SelectedTab.Index;
		}

		public string GetCurrentTabText()
		{
			return drarinixTabControl1.SelectedTab.Text;
		}

		#endregion

		#region Events ---------------------------------

		/// <summary>
		/// This handler is private and not virtual, so derived forms cannot override it the way
		/// they can Next and Finish.
		/// </summary>
		private void drarinixButtonPrev_Click(object sender, System.EventArgs e)
		{
		}

		protected virtual void drarinixButtonNext_Click(object sender, System.EventArgs e)
		{
		}

		protected virtual void drarinixButtonFinish_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Listeners run first. Afterwards the result is always set to Cancel and Close is called,
		/// whatever the listeners did with e.
		/// </summary>
		private void DRARINIXTabbedForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				if (this.EscapePressed != null)
					this.EscapePressed(sender, e);

				this.DialogResult = DialogResult.Cancel;
				this.Close();
			}
		}

		private void DRARINIXTabbedForm_Disposed(object sender, System.EventArgs e)
		{
			// Runs a full blocking collection and waits for pending finalizers each time a form of
			// this type is disposed.
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		/// <summary>
		/// On the last tab, Next is disabled and hidden and Finish reads "Finish". On any earlier
		/// tab it reads "Close". Prev is hidden only on the first tab. With three tabs, index 2 is
		/// the last one.
		/// </summary>
		protected virtual void drarinixTabControl1_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			this.drarinixButtonNext.Enabled = e.Tab.Index < e.Tab.TabControl.Tabs.Count - 1;
			this.drarinixButtonNext.Visible = this.drarinixButtonNext.Enabled;
			this.drarinixButtonPrev.Visible = e.Tab.Index > 0;

			if (this.drarinixButtonNext.Enabled == false)
			{
				this.drarinixButtonFinish.Text = "Finish";
			}
			else
			{
				this.drarinixButtonFinish.Text = "Close";
			}
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// The designer's components container is disposed only on an explicit Dispose. The base
		/// class then disposes the child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		/// <summary>
		/// The layout is drawn for 96 DPI, and AutoScaleMode.Dpi rescales it on other displays. The
		/// buttons are anchored bottom-right so they keep their place at the bottom edge.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			this.drarinixTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.drarinixLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.drarinixButtonPrev = new Infragistics.Win.Misc.UltraButton();
			this.drarinixButtonNext = new Infragistics.Win.Misc.UltraButton();
			this.drarinixButtonFinish = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).BeginInit();
			this.drarinixTabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// drarinixTabControl1
			// 
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			appearance1.BackColor = System.Drawing.Color.Transparent;
			this.drarinixTabControl1.Appearance = appearance1;
			this.drarinixTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.drarinixTabControl1.Location = new System.Drawing.Point(165, 0);
			this.drarinixTabControl1.Name = "drarinixTabControl1";
			this.drarinixTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.drarinixTabControl1.Size = new System.Drawing.Size(369, 320);
			this.drarinixTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisioOffice;
			this.drarinixTabControl1.TabIndex = 0;
			this.drarinixTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.drarinixTabControl1_SelectedTabChanged);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(0, 0);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(369, 320);
			// 
			// drarinixLabel1
			// 
			appearance4.BackColor = System.Drawing.Color.Transparent;
			this.drarinixLabel1.Appearance = appearance4;
			this.drarinixLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.drarinixLabel1.Location = new System.Drawing.Point(0, 311);
			this.drarinixLabel1.Name = "drarinixLabel1";
			this.drarinixLabel1.Size = new System.Drawing.Size(522, 50);
			this.drarinixLabel1.TabIndex = 1;
			// 
			// drarinixButtonPrev
			// 
			appearance5.BackColor = System.Drawing.Color.Transparent;
			this.drarinixButtonPrev.Appearance = appearance5;
			this.drarinixButtonPrev.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
			this.drarinixButtonPrev.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixButtonPrev.Location = new System.Drawing.Point(269, 336);
			this.drarinixButtonPrev.Name = "drarinixButtonPrev";
			this.drarinixButtonPrev.Size = new System.Drawing.Size(80, 24);
			this.drarinixButtonPrev.TabIndex = 4;
			this.drarinixButtonPrev.Text = "<< Prev";
			this.drarinixButtonPrev.Click += new System.EventHandler(this.drarinixButtonPrev_Click);
			// 
			// drarinixButtonNext
			// 
			appearance6.BackColor = System.Drawing.Color.Transparent;
			this.drarinixButtonNext.Appearance = appearance6;
			this.drarinixButtonNext.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
			this.drarinixButtonNext.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixButtonNext.Location = new System.Drawing.Point(355, 336);
			this.drarinixButtonNext.Name = "drarinixButtonNext";
			this.drarinixButtonNext.Size = new System.Drawing.Size(80, 24);
			this.drarinixButtonNext.TabIndex = 5;
			this.drarinixButtonNext.Text = "Next >>";
			this.drarinixButtonNext.Click += new System.EventHandler(this.drarinixButtonNext_Click);
			// 
			// drarinixButtonFinish
			// 
			appearance7.BackColor = System.Drawing.Color.Transparent;
			this.drarinixButtonFinish.Appearance = appearance7;
			this.drarinixButtonFinish.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
			this.drarinixButtonFinish.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.drarinixButtonFinish.Location = new System.Drawing.Point(441, 336);
			this.drarinixButtonFinish.Name = "drarinixButtonFinish";
			this.drarinixButtonFinish.Size = new System.Drawing.Size(80, 24);
			this.drarinixButtonFinish.TabIndex = 6;
			this.drarinixButtonFinish.Text = "Close";
			this.drarinixButtonFinish.Click += new System.EventHandler(this.drarinixButtonFinish_Click);
			// 
			// DRARINIXTabbedForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.ClientSize = new System.Drawing.Size(522, 361);
			this.ControlBox = false;
			this.Controls.Add(this.drarinixButtonFinish);
			this.Controls.Add(this.drarinixButtonNext);
			this.Controls.Add(this.drarinixButtonPrev);
			this.Controls.Add(this.drarinixLabel1);
			this.Controls.Add(this.drarinixTabControl1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DRARINIXTabbedForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Compare";
			((System.ComponentModel.ISupportInitialize)(this.drarinixTabControl1)).EndInit();
			this.drarinixTabControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
