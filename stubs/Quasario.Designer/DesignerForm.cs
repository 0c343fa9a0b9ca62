// Stand-in for the maker's designer main window: menus bound to commands, a navigator beside the
// loaded views, the Director connection and the help file.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Quasario.Designer
{
	public abstract class DesignerForm : Form
	{
		protected MainMenu m_mainMenu = new MainMenu();
		protected CommandManager m_commandManager = new CommandManager();
		private TreeView m_navigator = new TreeView();
		private List<Control> m_views = new List<Control>();

		protected DesignerForm()
		{
			Text = Application.ProductName;
			ClientSize = new Size(800, 560);
			Menu = m_mainMenu;
			m_navigator.Dock = DockStyle.Left;
			Controls.Add(m_navigator);
			BuildMenus();
			LoadViews();
			OnFileRefreshNav(null);
		}

		protected abstract string GetHelpFileName();
		protected abstract void LoadViews();
		protected abstract void BuildMenus();
		protected abstract StartupForm GetStartupForm();
		protected abstract void OnHelpAbout(Command cmd);

		protected void LoadView(string assemblyFile, string typeName)
		{
			Assembly assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, assemblyFile));
			Control view = (Control)assembly.CreateInstance(typeName);
			view.Dock = DockStyle.Fill;
			Controls.Add(view);
			view.BringToFront();
			m_views.Add(view);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			OnFileConnect(null);
		}

		protected void OnFileConnect(Command cmd)
		{
			StartupForm startup = GetStartupForm();
			if (startup.ShowDialog(this) == DialogResult.OK)
			{
				DesignerApp.StartController(startup.Address);
				OnFileRefresh(cmd);
			}
			startup.Dispose();
		}

		protected void OnFileDisconnect(Command cmd)
		{
			DesignerApp.StopController();
			OnFileRefresh(cmd);
		}

		protected void OnFileRefresh(Command cmd)
		{
			foreach (Control view in m_views)
			{
				view.Dispose();
			}
			m_views.Clear();
			LoadViews();
			OnFileRefreshNav(cmd);
		}

		protected void OnFileRefreshNav(Command cmd)
		{
			string address = DesignerApp.Controller;
			TreeNode root = new TreeNode(address != null ? address : "Not connected");
			foreach (Control view in m_views)
			{
				root.Nodes.Add(view.Text);
			}
			m_navigator.Nodes.Clear();
			m_navigator.Nodes.Add(root);
			root.ExpandAll();
			Text = address != null ? Application.ProductName + " - " + address : Application.ProductName;
		}

		protected void OnUpdateFileDisconnect(Command cmd)
		{
			cmd.Enabled = DesignerApp.Controller != null;
		}

		protected void OnUpdateFileRefresh(Command cmd)
		{
			cmd.Enabled = DesignerApp.Controller != null;
		}

		protected void OnUpdateFileRefreshNav(Command cmd)
		{
			cmd.Enabled = DesignerApp.Controller != null;
		}

		protected void OnFileExit(Command cmd)
		{
			Close();
		}

		// Mono opens a help file only without a HelpNavigator, so every help command opens the guide
		// at its start.
		protected void OnHelpGettingStartedGuide(Command cmd)
		{
			OnHelpUserGuide(cmd);
		}

		protected void OnHelpUserGuide(Command cmd)
		{
			Help.ShowHelp(this, HelpPath);
		}

		protected void OnHelpDocumentationLibrary(Command cmd)
		{
			OnHelpUserGuide(cmd);
		}

		private string HelpPath
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, GetHelpFileName()); }
		}
	}
}
