// Stand-in for the maker's startup screen: connect to a Director by its address, or work offline.
// Remote access and the Virtual Director are not rebuilt, so their buttons do nothing.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Quasario.Designer
{
	public class StartupForm : Form
	{
		protected Button m_remoteButton = new Button();
		protected Button m_virtualButton = new Button();
		private TextBox m_addressBox = new TextBox();
		private Button m_connectButton = new Button();
		private Button m_offlineButton = new Button();

		public StartupForm()
		{
			Text = Application.ProductName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(640, 480);
			Place(new Label(), "Director address:", 170, 300, 300);
			Place(m_addressBox, "", 170, 325, 300);
			Place(m_connectButton, "Connect to Director", 170, 360, 145);
			Place(m_offlineButton, "Work Offline", 325, 360, 145);
			Place(m_remoteButton, "Remote Access", 170, 395, 145);
			Place(m_virtualButton, "Virtual Director", 325, 395, 145);
			m_addressBox.TextChanged += new EventHandler(OnAddressChanged);
			m_connectButton.Enabled = false;
			m_connectButton.DialogResult = DialogResult.OK;
			m_offlineButton.DialogResult = DialogResult.Cancel;
			AcceptButton = m_connectButton;
			CancelButton = m_offlineButton;
		}

		public string Address
		{
			get { return m_addressBox.Text.Trim(); }
		}

		private void Place(Control control, string text, int x, int y, int width)
		{
			control.Text = text;
			control.Bounds = new Rectangle(x, y, width, 24);
			Controls.Add(control);
		}

		private void OnAddressChanged(object sender, EventArgs e)
		{
			m_connectButton.Enabled = Address.Length > 0;
		}
	}
}
