/*
 * Exercises the designer's main window and startup screen without ever showing the main form, so
 * OnLoad never opens the connect dialog by itself. A menu click that opens a modal dialog blocks
 * in ShowDialog, so Answer is hooked up first and replies from inside that dialog's own loop.
 * Application.RaiseIdle runs the command update handlers that set the menu items' Enabled state.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quasario.Designer;
using Xunit;

namespace Quasario.ComposerME.Tests
{
	public class MainFormTests
	{
		// Answers the modal dialog of type T once the Idle loop finds it shown.
		private static void Answer<T>(Action<T> answer) where T : Form
		{
			// Declared before it is assigned so that the delegate can remove itself from
			// Application.Idle.
			EventHandler handler = null;
			handler = delegate
			{
				T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal);
				if (dialog != null)
				{
					// Unhooked before answering, so the handler replies to one dialog only, even
					// if later idle passes still find it open.
					Application.Idle -= handler;
					answer(dialog);
				}
			};
			Application.Idle += handler;
		}

		[Fact]
		public void MainWindowHasMenusMediaViewAndHelpAndExitCloses()
		{
			MainForm form = new MainForm();
			Menu.MenuItemCollection menus = form.Menu.MenuItems;
			Assert.Equal(new[] { "&File", "&Help" }, menus.Cast<MenuItem>().Select(m => m.Text));
			Assert.Contains(form.Controls.Cast<Control>(), c => c.GetType().FullName == "Quasario.Designer.Media.MediaView");
			Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ComposerME.chm")));
			menus[0].MenuItems[6].PerformClick();
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void ConnectEnablesDirectorCommandsAndDisconnectDisablesThem()
		{
			MainForm form = new MainForm();
			Menu.MenuItemCollection file = form.Menu.MenuItems[0].MenuItems;
			TreeView navigator = form.Controls.OfType<TreeView>().Single();
			Answer<StartupFormME>(startup =>
			{
				// The spaces check that Address trims the name. Setting the text also enables the
				// connect button, and PerformClick does nothing on a disabled button.
				startup.Controls.OfType<TextBox>().Single().Text = " director1 ";
				startup.AcceptButton.PerformClick();
			});
			file[0].PerformClick();
			// No message loop runs here, so the update handlers that set Enabled from
			// DesignerApp.Controller run only when Idle is raised.
			Application.RaiseIdle(EventArgs.Empty);
			Assert.True(file[1].Enabled && file[3].Enabled && file[4].Enabled);
			Assert.Equal("director1", navigator.Nodes[0].Text);
			Assert.Equal("Media", navigator.Nodes[0].Nodes[0].Text);
			file[1].PerformClick();
			Application.RaiseIdle(EventArgs.Empty);
			Assert.False(file[1].Enabled || file[3].Enabled || file[4].Enabled);
			Assert.Equal("Not connected", navigator.Nodes[0].Text);
			form.Dispose();
		}

		[Fact]
		public void StartupScreenShowsBackgroundAndConnectsOnlyWithAnAddress()
		{
			StartupFormME startup = new StartupFormME();
			startup.Show();
			Assert.NotNull(startup.BackgroundImage);
			Assert.Equal(new[] { "Connect to Director", "Work Offline" }, startup.Controls.OfType<Button>().Where(b => b.Visible).Select(b => b.Text));
			TextBox address = startup.Controls.OfType<TextBox>().Single();
			Button connect = (Button)startup.AcceptButton;
			Assert.False(connect.Enabled);
			// Whitespace alone trims to an empty address, so the button stays off.
			address.Text = "  ";
			Assert.False(connect.Enabled);
			address.Text = "director1";
			Assert.True(connect.Enabled);
			startup.Dispose();
		}

		[Fact]
		public void AboutShowsSupportTextOnThreeLines()
		{
			MainForm form = new MainForm();
			string text = null;
			Answer<AboutForm>(about =>
			{
				text = about.SupportText;
				about.AcceptButton.PerformClick();
			});
			form.Menu.MenuItems[1].MenuItems[3].PerformClick();
			// Splitting on '\n' alone with empty entries removed counts the lines whether they end
			// in \n or \r\n and skips blank lines: three lines joined by \r\n give 3.
			Assert.Equal(3, text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length);
			form.Dispose();
		}
	}
}
