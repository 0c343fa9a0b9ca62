/*
 * Runs the main form on an STA thread after routing UI-thread exceptions to a handler and loading
 * log4net configuration.
 */
using System;
using System.Windows.Forms;
using Quasario.Client;
using Quasario.Designer;
using log4net;
using log4net.Config;

namespace Quasario.ComposerME
{
	public class ComposerMEApp : DesignerApp
	{
		[STAThread]
		static void Main()
		{
			Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

			XmlConfigurator.Configure();
			
			m_mainForm = new MainForm();
			Application.Run(m_mainForm);

			// Reached only once the main form closes.
			SSDP.Stop();
			StopController();
			StopBrokerServer();
		}
	}
}
