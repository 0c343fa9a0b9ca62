// Stand-in for the maker's About box: product name and version over the support text.
using System.Drawing;
using System.Windows.Forms;

namespace Quasario.Designer
{
	public class AboutForm : Form
	{
		private Label m_supportLabel = new Label();

		public AboutForm()
		{
			Label product = new Label();
			Button ok = new Button();
			Text = "About " + Application.ProductName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(440, 150);
			product.Text = Application.ProductName + " " + Application.ProductVersion;
			product.Bounds = new Rectangle(12, 12, 416, 20);
			m_supportLabel.Bounds = new Rectangle(12, 40, 416, 64);
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Bounds = new Rectangle(353, 114, 75, 24);
			Controls.AddRange(new Control[] { product, m_supportLabel, ok });
			AcceptButton = ok;
			CancelButton = ok;
		}

		public string SupportText
		{
			get { return m_supportLabel.Text; }
			set { m_supportLabel.Text = value; }
		}
	}
}
