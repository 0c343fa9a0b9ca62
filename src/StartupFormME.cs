/*
 * Startup form variant with its own background image and a 640 by 480 client area that hides the
 * inherited remote and virtual buttons.
 */
using System.Drawing;
using System.Windows.Forms;
using Quasario.Designer;
using Quasario.ComposerME.Properties;

namespace Quasario.ComposerME
{
	public class StartupFormME : StartupForm
	{
        private System.ComponentModel.IContainer components;

        public StartupFormME()
		{
            InitializeComponent();
            // Set after InitializeComponent, once this class's designer setup has run.
            m_remoteButton.Visible = false;
            m_virtualButton.Visible = false;
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartupFormME));
            this.SuspendLayout();
            // 
            // StartupFormME
            // 
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Name = "StartupFormME";
            this.ResumeLayout(false);
        }
    }
}
