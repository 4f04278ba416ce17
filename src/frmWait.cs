using System;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace BaseManager
{
    /// <summary>
    /// This frame is used to show the progress of the configurations of the GPS receiver.
    /// </summary>
    public partial class frmWait : Form
    {
        #region variables

        private readonly Controller controller;
        private readonly BackgroundWorker baseWorker;
        private readonly int selectedBaseId;
        private readonly float baseline;
        private bool continueWorker = true;
        private bool baseConnection = false;
        private AutoResetEvent resetEvent = new AutoResetEvent( false );

        #endregion

        /// <summary>
        /// Constructor of this frmWait.
        /// </summary>
        /// <param name="selectedBaseId">The Base Id that should be selected after 
        /// the changes are accepted.</param>
        public frmWait( Controller controller, int selectedBaseId, float baseline )
        {
            InitializeComponent();
            setLanguageResources();

            this.controller = controller;
            this.selectedBaseId = selectedBaseId;
            this.baseline = baseline;

            // OK stays disabled until ready() runs, on success or after the timeout.
            btnOK.Enabled = false;

            // This must run before RunWorkerAsync. Without a handle, InvokeRequired is false and
            // the worker would set the controls from its own thread.
            CreateHandle(); // so that the worker hands its updates to this window's thread
            FormClosed += new FormClosedEventHandler( frmWait_FormClosed );
            baseWorker = new BackgroundWorker();
            baseWorker.DoWork += new DoWorkEventHandler( worker_DoWork );
            // The worker starts last so that the fields and handle it reads are already set.
            baseWorker.RunWorkerAsync();
        }


        #region worker

        /// <summary>
        /// This method is used from another thread. It polls the GPS receiver until the
        /// OK button is pressed or all checks pass.
        /// This method checks if the Base Id is the same as selected. Then the distance between the Base and Rover and checks the quality.
        /// </summary>
        private void worker_DoWork( object sender, DoWorkEventArgs e )
        {
            DateTime starttime = DateTime.Now;
            while( continueWorker )
            {
                
                int receivedBaseId = controller.myGpsReceiver.Base.BaseID;
                float baselineValue = controller.myGpsReceiver.Base.BaseLine;

                #region Show the information in the progress bar

                // base id
                setImage( pcbBaseId,          
                    receivedBaseId == this.selectedBaseId ? 
                    Properties.Resources.allowed : 
                    Properties.Resources.denied );

                // baseline
                setImage( pcbBaseLine, 
                    Math.Abs( this.baseline - baselineValue ) < 100 ? 
                    Properties.Resources.allowed : 
                    Properties.Resources.denied );

                // quality
                setImage( pcbGpsQuality, 
                    controller.myGpsReceiver.Main.Mode == Sbg.Common.SolutionType.SBG_SOLUTION_TYPE_RTK_FIXED 
                    || controller.myGpsReceiver.Main.Mode == Sbg.Common.SolutionType.SBG_SOLUTION_TYPE_RTK_FLOAT ? 
                    Properties.Resources.allowed : 
                    Properties.Resources.denied );

                #endregion

                // if no correct base id or quality is found after 25 seconds than ready.
                if( ( DateTime.Now - starttime ).TotalSeconds > 25)
                {
                    // After 25 s this runs on every poll, but polling goes on until OK; repeated
                    // calls only re-enable the button.
                    ready();
                }

                // These are the same three checks that set the images above; all must pass in the
                // same poll.
                if( receivedBaseId == this.selectedBaseId
                    && Math.Abs( this.baseline - baselineValue ) < 100
                    && ( controller.myGpsReceiver.Main.Mode == Sbg.Common.SolutionType.SBG_SOLUTION_TYPE_RTK_FIXED
                    || controller.myGpsReceiver.Main.Mode == Sbg.Common.SolutionType.SBG_SOLUTION_TYPE_RTK_FLOAT ))
                {
                    ready();
                    // Set before the loop ends, so btnOK_Click reads it after WaitOne returns.
                    baseConnection = true;
                    continueWorker = false;
                    tmrWaitbar.Enabled = false;

                }
                Thread.Sleep( 500 );
            }
            // This releases btnOK_Click's wait, and only after the loop has ended.
            resetEvent.Set();
        }

        #endregion

        #region set progressbar

        private delegate void setpictureInvoke( PictureBox pcbPicture, Image image );
        private void setImage( PictureBox pcbPicture, Image image )
        {
            // BeginInvoke does not wait for the UI thread, which may be blocked in btnOK_Click's
            // WaitOne; a blocking Invoke here could deadlock.
            if( this.InvokeRequired )
            { this.BeginInvoke( new setpictureInvoke( setImage ), new object[] { pcbPicture, image } );}
            else { pcbPicture.Image = image; }
        }


        #endregion

        #region enable OK button and progressbar

        private delegate void enableBtnOkInvoke();
        private void ready()
        {
            if( this.InvokeRequired )
            { this.BeginInvoke( new enableBtnOkInvoke( ready ) ); }
            else
            {
                btnOK.Enabled = true;
                pgbStatus.Value = 100;
            }
        }

        #endregion

        #region language resource

        /// <summary>
        /// Gets all the resource strings for this gui from Controller and sets the content.
        /// </summary>
        private void setLanguageResources()
        {
            lblBaseId.Text = Controller.GetResourceString( "lblBaseIdText" );
            lblDistance.Text = Controller.GetResourceString( "lblBaselineText" );
            lblGpsQuality.Text = Controller.GetResourceString( "lblQuality" );
            lblMakeSettings.Text = Controller.GetResourceString( "lblApplyChanges" );
        }

        #endregion

        #region GUI Events

        /// <summary>
        /// Creates a Blue gradient on the title panel.
        /// </summary>
        private void panel1_Paint( object sender, PaintEventArgs e )
        {
            using( LinearGradientBrush brush = new LinearGradientBrush( new RectangleF( 0, 0, panel1.Width, panel1.Height ),
                Color.DodgerBlue, Color.MidnightBlue, LinearGradientMode.Vertical ) )
                e.Graphics.FillRectangle( brush, new RectangleF( 0, 0, panel1.Width, panel1.Height ) );
        }

        /// <summary>
        /// Shuts down the background worker.
        /// </summary>
        /// <remarks>New settings are worked out.</remarks>
        private void btnOK_Click( object sender, EventArgs e )
        {
            continueWorker = false;
            // This blocks the UI thread until the worker leaves its loop, at most one 500 ms sleep
            // plus one poll.
            resetEvent.WaitOne();
            // Ignore means OK was pressed after the timeout without all checks passing.
            if( baseConnection )
            { DialogResult = DialogResult.OK; }
            else
            { DialogResult = DialogResult.Ignore; }
        }

        /// <summary>
        /// Sets the background color to White.
        /// </summary>
        private void frmWait_Load( object sender, EventArgs e )
        {
            this.BackColor = Color.White;
        }

        /// <summary>
        /// Stops the background worker when the window closes without OK.
        /// </summary>
        private void frmWait_FormClosed( object sender, FormClosedEventArgs e )
        {
            // Closing without OK only flags the worker; nothing waits for it to finish.
            continueWorker = false;
        }

        private void tmrWaitbar_Tick( object sender, EventArgs e )
        {
            if (pgbStatus.Value > 99)
            {
                tmrWaitbar.Enabled = false;
              
            }
            else
            {
                // With a 1000 ms interval, 25 ticks of 4 go from 0 to 100, the same 25 s as the
                // worker's timeout.
                pgbStatus.Value += 4;
            }

        }
        #endregion

    }
}
