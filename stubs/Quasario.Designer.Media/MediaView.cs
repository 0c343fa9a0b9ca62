// Stand-in for the maker's media view (Quasario.Designer.Media.dll); its media editor is not rebuilt,
// so the view only names the Director whose media it sets up.
using System.Windows.Forms;

namespace Quasario.Designer.Media
{
	public class MediaView : UserControl
	{
		public MediaView()
		{
			Label label = new Label();
			string address = DesignerApp.Controller;
			Text = "Media";
			label.Text = address != null ? "Media on Director " + address : "Connect to a Director to set up its media.";
			label.Dock = DockStyle.Fill;
			Controls.Add(label);
		}
	}
}
