// Stand-in for the maker's designer application: the UI exception handler and the Director
// connection (the controller), which here is only the Director's address.
using System.Threading;
using System.Windows.Forms;
using log4net;

namespace Quasario.Designer
{
	public class DesignerApp
	{
		private static readonly ILog m_log = LogManager.GetLogger(typeof(DesignerApp));
		private static string m_controller;
		protected static DesignerForm m_mainForm;

		// The connected Director's address, or null while not connected.
		public static string Controller
		{
			get { return m_controller; }
		}

		public static void StartController(string address)
		{
			m_controller = address;
			m_log.Info("Connected to Director " + address);
		}

		public static void StopController()
		{
			if (m_controller != null)
			{
				m_log.Info("Disconnected from Director " + m_controller);
				m_controller = null;
			}
		}

		protected static void StopBrokerServer()
		{
			// This stand-in runs no broker server, so there is nothing to stop.
		}

		protected static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			m_log.Error("Unhandled exception", e.Exception);
			MessageBox.Show(m_mainForm, e.Exception.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
