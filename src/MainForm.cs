/*
 * Main window of the designer app: it names its help file, loads one media view from a separate
 * assembly and builds the File and Help menus. BuildMenus creates the menu items, registers named
 * commands with execute and, for some, update handlers in the inherited command manager, then
 * binds each menu item to its command by name. It also swaps in its own startup form and an About
 * dialog carrying support text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Quasario.Client;
using Quasario.Designer;
using log4net;

namespace Quasario.ComposerME
{
	public class MainForm : DesignerForm
	{
		public MainForm()
		{
		}

		protected override string GetHelpFileName()
		{
			// Name of the compiled HTML Help file handed back to the base form.
			return "ComposerME.chm";
		}

		protected override void LoadViews()
		{
			// Passes the assembly file name and the full type name of the view inside it.
			LoadView("Quasario.Designer.Media.dll",
					 "Quasario.Designer.Media.MediaView");
		}

		protected override void BuildMenus()
		{
			// In WinForms menu text the ampersand marks the access-key letter.
			MenuItem fileMenu = new MenuItem("&File");
			MenuItem fileConnect = new MenuItem("&Connect to Director...");
			MenuItem fileDisconnect = new MenuItem("&Disconnect from Director");
			MenuItem fileRefresh = new MenuItem("Refresh");
			// F5 refreshes; Shift+F5 refreshes the navigators.
			fileRefresh.Shortcut = Shortcut.F5;
            MenuItem fileRefreshNav = new MenuItem("Refresh Navigators");
            fileRefreshNav.Shortcut = Shortcut.ShiftF5;
            MenuItem fileExit = new MenuItem("E&xit");
			// A menu item whose text is a single hyphen is drawn as a separator line.
			fileMenu.MenuItems.AddRange(
				new MenuItem[] {
								   fileConnect,
								   fileDisconnect,
								   new MenuItem("-"),
								   fileRefresh,fileRefreshNav,
								   new MenuItem("-"),
								   fileExit});

			MenuItem helpMenu = new MenuItem("&Help");
			MenuItem helpGuide = new MenuItem("User Guide");
			MenuItem helpLibrary = new MenuItem("Documentation Library");
			// ProductName comes from the assembly's product attribute, so the caption follows the
			// build's product name.
			MenuItem helpAbout = new MenuItem(String.Format("&About {0}", Application.ProductName));
			helpMenu.MenuItems.AddRange(
				new MenuItem[] {
								   helpGuide,
								   helpLibrary,
								   new MenuItem("-"),
								   helpAbout});

			m_mainMenu.MenuItems.AddRange(
				new MenuItem[] {
								   fileMenu,
								   helpMenu});


			// Connect, Exit and the help commands pass no update handler, while Disconnect and
			// both refresh commands get one.
			m_commandManager.Commands.Add(new Command("File.Connect", new Command.ExecuteHandler(OnFileConnect), null));
			m_commandManager.Commands.Add(new Command("File.Disconnect", new Command.ExecuteHandler(OnFileDisconnect), new Command.UpdateHandler(OnUpdateFileDisconnect)));
			m_commandManager.Commands.Add(new Command("File.Refresh", new Command.ExecuteHandler(OnFileRefresh), new Command.UpdateHandler(OnUpdateFileRefresh)));
			m_commandManager.Commands.Add(new Command("File.RefreshNav", new Command.ExecuteHandler(OnFileRefreshNav), new Command.UpdateHandler(OnUpdateFileRefreshNav)));
			m_commandManager.Commands.Add(new Command("File.Exit", new Command.ExecuteHandler(OnFileExit), null));
			m_commandManager.Commands.Add(new Command("Help.GettingStartedGuide", new Command.ExecuteHandler(OnHelpGettingStartedGuide), null));
			m_commandManager.Commands.Add(new Command("Help.UserGuide", new Command.ExecuteHandler(OnHelpUserGuide), null));
			m_commandManager.Commands.Add(new Command("Help.DocumentationLibrary", new Command.ExecuteHandler(OnHelpDocumentationLibrary), null));
			m_commandManager.Commands.Add(new Command("Help.About", new Command.ExecuteHandler(OnHelpAbout), null));

            // Commands are looked up by the same name strings registered above, so every name here
            // must match one of those registrations exactly.
            m_commandManager.Commands["File.Connect"].CommandInstances.Add(fileConnect);
            m_commandManager.Commands["File.Disconnect"].CommandInstances.Add(fileDisconnect);
            m_commandManager.Commands["File.Refresh"].CommandInstances.Add(fileRefresh);
            m_commandManager.Commands["File.RefreshNav"].CommandInstances.Add(fileRefreshNav);
            m_commandManager.Commands["File.Exit"].CommandInstances.Add(fileExit);
            m_commandManager.Commands["Help.UserGuide"].CommandInstances.Add(helpGuide);
            m_commandManager.Commands["Help.DocumentationLibrary"].CommandInstances.Add(helpLibrary);
            m_commandManager.Commands["Help.About"].CommandInstances.Add(helpAbout);
        }

		protected override StartupForm GetStartupForm()
		{
			return new StartupFormME();
		}

		protected override void OnHelpAbout(Command cmd)
		{
			AboutForm about = new AboutForm();
			about.SupportText = "Publisher: Quasario \nPublisher information: http://www.publisher.example \nSupport information: Please contact your Quasario dealer for support\n";
			// A form shown with ShowDialog is not disposed when closed, so it is disposed
			// explicitly once the modal call returns.
			about.ShowDialog(this);
			about.Dispose();
		}
	}
}
