/*
 * Checks how the launcher loads, shows and saves options: the title, the options file read from
 * remote storage before the local folder, defaults kept on failed or partial loads, options
 * written back on exit, and French key defaults. WriteOptions puts a JSON options file into the
 * Remote or Local folder that Stage exports as STEAM_REMOTE_STORAGE and STEAM_USER_DATA, and
 * Options pulls the private optionCtrl_ out of a Launcher to read the result.
 */
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Launcher.Tests
{
	public class LauncherTests : Stage
	{
		static readonly string OptionFile = Properties.Resources.kLauncherOptionFileName;

		static void WriteOptions(string folder, string json)
		{
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, OptionFile), json);
		}

		/// <summary>
		/// Builds JSON carrying only the mouse sensitivity, e.g. 7 gives
		/// {"ConfigurationByLauncher":{"MouseSensitivity":7}}.
		/// </summary>
		static string Sensitivity(int value) => "{\"ConfigurationByLauncher\":{\"MouseSensitivity\":" + value + "}}";

		static OptionCtrl Options(Launcher launcher) => Field<OptionCtrl>(launcher, "optionCtrl_");

		[Fact]
		public void Start_ShowsVersionTitleAndLoadsRemoteOptions()
		{
			System.Environment.SetEnvironmentVariable("LAUNCHER_VERSION", "1.2.3.4");
			WriteOptions(Remote, Sensitivity(7));
			using (Launcher launcher = new Launcher())
			{
				Assert.Equal(Properties.Resources.kApplicationName + " ver.1.3.2", launcher.Text);
				// Constructing the launcher is enough to load the remote options; it need not be
				// shown.
				Assert.Equal(7, Options(launcher).GetMouseSensitivity());
			}
		}

		[Fact]
		public void Start_PrefersRemoteStorageAndFallsBackToLocalFile()
		{
			WriteOptions(Remote, Sensitivity(7));
			WriteOptions(Local, Sensitivity(3));
			using (Launcher launcher = new Launcher())
				Assert.Equal(7, Options(launcher).GetMouseSensitivity());

			// With the remote file gone, the next launcher falls back to the local value 3.
			File.Delete(Path.Combine(Remote, OptionFile));
			using (Launcher launcher = new Launcher())
				Assert.Equal(3, Options(launcher).GetMouseSensitivity());
		}

		[Fact]
		public void Start_WithCorruptOptions_ShowsMessageAndKeepsDefaults()
		{
			WriteOptions(Remote, "{corrupt");
			Launcher launcher = null;
			// The constructor itself raises the modal error, so it has to run inside WhileModal.
			Assert.Equal(Properties.Resources.kErrorTitle, WhileModal(() => launcher = new Launcher(), dialog => dialog.Close()));
			Assert.Equal(int.Parse(Properties.Resources.kMouseSensitivityDefaultValue), Options(launcher).GetMouseSensitivity());
			// Built outside a using block, so it is disposed by hand.
			launcher.Dispose();
		}

		[Fact]
		public void Exit_WritesOptionsToRemoteStorageAndCloses()
		{
			Launcher launcher = new Launcher();
			Options(launcher).SetMouseSensitivity(8);
			launcher.Show();
			// Exit saves the options and disposes the form before the assertions run.
			Find<Button>(launcher, "buttonExit_").PerformClick();

			Assert.True(launcher.IsDisposed);
			OptionInfo saved = JsonSupport<OptionInfo>.Decode(File.ReadAllText(Path.Combine(Remote, OptionFile)));
			Assert.Equal(8, saved.GetConfig().mouseSensitivity_);
		}

		[Fact]
		public void FailedLoad_KeepsCurrentSettings()
		{
			OptionCtrl optionCtrl = new OptionCtrl();
			optionCtrl.SetMouseSensitivity(9);
			// Both folders are empty at the start of each test, so both loads fail; a non-JSON
			// file fails too, and the value set before stays 9.
			Assert.False(optionCtrl.LoadFromRemoteStorage(OptionFile));
			Assert.False(optionCtrl.LoadFromLocalDisk(OptionFile));
			WriteOptions(Remote, "not json");
			Assert.False(optionCtrl.LoadFromRemoteStorage(OptionFile));
			Assert.Equal(9, optionCtrl.GetMouseSensitivity());
		}

		[Fact]
		public void Decode_KeepsDefaultsOfMissingMembers()
		{
			// Only MoveLeft and Width are given; every other member keeps its default.
			OptionInfo optionInfo = JsonSupport<OptionInfo>.Decode("{\"ConfigurationByLauncher\":{\"KeyConf\":{\"MoveLeft\":81},\"DisplayMode\":{\"Width\":1920}}}");
			ConfigurationByLauncher config = optionInfo.GetConfig();
			Assert.Equal(81, config.GetKeyConfData().moveLeft_);
			Assert.Equal('W', config.GetKeyConfData().moveFront_);
			Assert.Equal(1920, config.GetDisplayMode().width_);
			Assert.Equal(int.Parse(Properties.Resources.kResolutionDefaultHeight), config.GetDisplayMode().height_);
			Assert.Equal(int.Parse(Properties.Resources.kMouseSensitivityDefaultValue), config.mouseSensitivity_);
			// Text that is not JSON decodes to null.
			Assert.Null(JsonSupport<OptionInfo>.Decode("UserID: 1_2"));
		}

		[Fact]
		public void FrenchLanguage_GivesFrenchKeyDefaults()
		{
			// The UI culture is restored in finally so later tests keep the default key layout.
			System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
			try
			{
				Assert.True(Program.SetUICulture("french"));
				KeyConfData keyConfData = new KeyConfData();
				// Under French the move keys default to Z, Q, S and D.
				Assert.Equal(new[] { 'Z', 'Q', 'S', 'D' }, new[] { (char)keyConfData.moveFront_, (char)keyConfData.moveLeft_, (char)keyConfData.moveBack_, (char)keyConfData.moveRight_ });
			}
			finally
			{
				Thread.CurrentThread.CurrentUICulture = culture;
			}
		}
	}
}
