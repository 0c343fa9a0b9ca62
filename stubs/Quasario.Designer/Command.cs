// Stand-in for the maker's command framework: named commands bound to menu items, whose update
// handlers run whenever the application is idle.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Quasario.Designer
{
	public class Command
	{
		public delegate void ExecuteHandler(Command cmd);
		public delegate void UpdateHandler(Command cmd);

		private string m_name;
		private ExecuteHandler m_execute;
		private UpdateHandler m_update;
		private Collection<MenuItem> m_instances;

		public Command(string name, ExecuteHandler execute, UpdateHandler update)
		{
			m_name = name;
			m_execute = execute;
			m_update = update;
			m_instances = new InstanceCollection(this);
		}

		public string Name
		{
			get { return m_name; }
		}

		public Collection<MenuItem> CommandInstances
		{
			get { return m_instances; }
		}

		public bool Enabled
		{
			set
			{
				foreach (MenuItem item in m_instances)
				{
					item.Enabled = value;
				}
			}
		}

		internal void Update()
		{
			if (m_update != null)
			{
				m_update(this);
			}
		}

		private class InstanceCollection : Collection<MenuItem>
		{
			private Command m_command;

			public InstanceCollection(Command command)
			{
				m_command = command;
			}

			protected override void InsertItem(int index, MenuItem item)
			{
				item.Click += new EventHandler(OnClick);
				base.InsertItem(index, item);
			}

			private void OnClick(object sender, EventArgs e)
			{
				m_command.m_execute(m_command);
			}
		}
	}

	public class CommandManager
	{
		private CommandCollection m_commands = new CommandCollection();

		public CommandManager()
		{
			Application.Idle += new EventHandler(OnIdle);
		}

		public KeyedCollection<string, Command> Commands
		{
			get { return m_commands; }
		}

		private void OnIdle(object sender, EventArgs e)
		{
			foreach (Command cmd in m_commands)
			{
				cmd.Update();
			}
		}

		private class CommandCollection : KeyedCollection<string, Command>
		{
			protected override string GetKeyForItem(Command cmd)
			{
				return cmd.Name;
			}
		}
	}
}
