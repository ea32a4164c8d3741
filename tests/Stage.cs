/*
 * Gives every test class that derives from it a fresh environment. The static fields run once:
 * they pick the temp root, find the stubs folder, reserve a port and start server.py there. The
 * constructor then wipes Root, makes it the current directory and exports the Steam, server and
 * launcher variables each test starts from, clearing the two that some tests set. Dispose closes
 * any form a test left open. The helpers reach into Windows Forms: WhileModal answers modal
 * dialogs from a timer, Find looks up named child controls, and Field and Raise use reflection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The stand-ins read their settings from the process environment, which all tests share.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Launcher.Tests
{
	/// <summary>
	/// Each test starts with empty Steam folders and accounts, and the stand-in game server running.
	/// </summary>
	public class Stage : IDisposable
	{
		protected const string SteamID = "1234567890";
		protected const string Ticket = "ticket-1";
		/// <summary>
		/// The process ID in the folder name keeps separate test runs out of each other's folders.
		/// </summary>
		protected static readonly string Root = Path.Combine(Path.GetTempPath(), "launcher-tests-" + Process.GetCurrentProcess().Id);
		protected static readonly string Remote = Path.Combine(Root, "remote");
		protected static readonly string Local = Path.Combine(Root, "userdata");
		protected static readonly string Accounts = Path.Combine(Root, "accounts.json");
		protected static readonly string Stubs = FindStubs(AppDomain.CurrentDomain.BaseDirectory);
		/// <summary>
		/// Static initializers run in textual order, so ServerPort, Stubs and Accounts are set
		/// before StartServer reads them.
		/// </summary>
		protected static readonly string ServerPort = FreePort();
		static readonly Process server = StartServer();

		public Stage()
		{
			// The recursive delete removes the accounts, options and startup files left by the
			// previous test.
			if (Directory.Exists(Root))
				Directory.Delete(Root, true);
			Directory.CreateDirectory(Root);
			Environment.CurrentDirectory = Root;
			Environment.SetEnvironmentVariable("STEAM_REMOTE_STORAGE", Remote);
			Environment.SetEnvironmentVariable("STEAM_USER_DATA", Local);
			Environment.SetEnvironmentVariable("STEAM_ID", SteamID);
			Environment.SetEnvironmentVariable("STEAM_AUTH_TICKET", Ticket);
			Environment.SetEnvironmentVariable("GAME_SERVER_PORT", ServerPort);
			// Setting null removes the variable, so those tests' values do not leak into later
			// ones.
			Environment.SetEnvironmentVariable("LAUNCHER_DISPLAY_MODES", null);
			Environment.SetEnvironmentVariable("LAUNCHER_VERSION", null);
		}

		public void Dispose()
		{
			// ToArray takes a copy first because disposing a form removes it from OpenForms.
			foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
				form.Dispose();
		}

		/// <summary>
		/// Climbs parent folders until one holds stubs/server.py; TrimEnd drops a trailing slash so
		/// GetDirectoryName returns the parent rather than the same folder.
		/// </summary>
		static string FindStubs(string folder)
			=> File.Exists(Path.Combine(folder, "stubs", "server.py")) ? Path.Combine(folder, "stubs") : FindStubs(Path.GetDirectoryName(folder.TrimEnd('/')));

		protected static string FreePort()
		{
			// Port 0 lets the system choose a free port, which is released again for the caller to
			// use.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port.ToString();
		}

		static Process StartServer()
		{
			// The shell stops the server once the test host ends and closes the shell's input.
			ProcessStartInfo start = new ProcessStartInfo("sh", "-c 'python3 server.py 2>/dev/null & read x; kill $!'") { UseShellExecute = false, RedirectStandardInput = true, WorkingDirectory = Stubs };
			// The server gets its port and the accounts file path through its environment.
			start.EnvironmentVariables["GAME_SERVER_PORT"] = ServerPort;
			start.EnvironmentVariables["GAME_SERVER_ACCOUNTS"] = Accounts;
			Process process = Process.Start(start);
			// Tries to connect for up to 100 × 100 ms, then returns the process whether or not the
			// server answered.
			for (int i = 0; i < 100; ++i)
			{
				try { new TcpClient("127.0.0.1", int.Parse(ServerPort)).Close(); break; }
				catch (SocketException) { System.Threading.Thread.Sleep(100); }
			}
			return process;
		}

		/// <summary>
		/// Runs action; when it waits in a modal dialog, hands that dialog to answer. Gives the
		/// dialog's caption.
		/// </summary>
		protected static string WhileModal(Action action, Action<Form> answer)
		{
			string caption = null;
			// A Windows Forms timer ticks on the UI thread, which keeps handling messages while a
			// modal dialog is open, so the tick fires while action waits in that dialog.
			using (Timer timer = new Timer() { Interval = 50 })
			{
				timer.Tick += (sender, e) =>
				{
					Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
					if (dialog == null) return;
					// Stopped before answering so a later dialog is not answered too.
					timer.Stop();
					caption = dialog.Text;
					answer(dialog);
				};
				timer.Start();
				action();
			}
			// Stays null when no modal dialog appeared.
			return caption;
		}

		/// <summary>
		/// Searches all nested controls; with no match, the [0] index throws.
		/// </summary>
		protected static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

		protected static T Field<T>(object owner, string name)
			=> (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

		/// <summary>
		/// Calls a protected Control handler such as OnMouseDown, as real input would.
		/// </summary>
		protected static void Raise(Control control, string method, EventArgs e)
			=> typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
	}
}
