/*
 * Starts the launcher. A named mutex stops a second instance, then HTTP connection settings are
 * applied, the OS version and the Steam client are checked, and the UI culture is set from Steam's
 * game language before the main form runs. Each failed check shows a resource message and exits
 * the process with code 0. Steam is shut down only after Application.Run returns.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using ExpressUtils;
using System.Threading;
using System.Net;
using System.Net.Security;
namespace Launcher {
	internal static class Program
	{
		/// <summary>
		/// Held in a static field so the mutex stays reachable, and owned, for the whole run.
		/// </summary>
		static Mutex mutex_;
		[STAThread]
		static void Main() {
			mutex_ = new Mutex(false, Properties.Resources.kApplicationName);
			// A zero timeout makes WaitOne return at once; false means another process holds the
			// mutex of this name.
			if (mutex_.WaitOne(0, false) == false) {
				MessageBox.Show(Properties.Resources.XXXXX00194, Properties.Resources.kErrorTitle);
				Environment.Exit(0);
			}
			//ServicePointManager
			ServicePointManager.ServerCertificateValidationCallback
				= new RemoteCertificateValidationCallback(CertificateSupport.OnRemoteCertificateValidationCallback);
			// Set before the main form exists, so these process-wide defaults are in place for
			// every connection the launcher opens later.
			ServicePointManager.MaxServicePointIdleTime = int.Parse(Properties.Resources.kMaxServicePointIdleTime);
			ServicePointManager.DefaultConnectionLimit = int.Parse(Properties.Resources.kDefaultConnectionLimit);
			if (!IsSafeVersionOS()) {
				MessageBox.Show(Properties.Resources.XXXXX00239, Properties.Resources.kErrorTitle);
				Environment.Exit(0);
			}
			if (!LauncherDll.SteamAPI_IsSteamRunning()) 
			{
				MessageBox.Show(Properties.Resources.XXXXX00196, Properties.Resources.kErrorTitle);
				Environment.Exit(0);
	        }
			if (!LauncherDll.SteamAPI_Init())
			{
				MessageBox.Show(Properties.Resources.XXXXX00023, Properties.Resources.kErrorTitle);
				Environment.Exit(0);
			}
			LauncherDll.SteamAPI_RestartAppIfNecessary(uint.Parse(Properties.Resources.kSteamGameID));
			if (!LauncherDll.SteamAPI_IsLoggedOn()) 
			{
				MessageBox.Show(Properties.Resources.XXXXX00023, Properties.Resources.kErrorTitle);
				Environment.Exit(0);
			}
			string language;
			if (!LauncherDll.SteamAPI_GetCurrentGameLanguage(out language))
			{
				MessageBox.Show(Properties.Resources.XXXXX00023, Properties.Resources.kErrorTitle);
				Environment.Exit(0);
			}
			else 
			{
				// The return value is ignored, so an unmapped language leaves the UI culture
				// unchanged.
				SetUICulture(language);
			}
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			Launcher launcher = new Launcher();

			launcher.Icon = Properties.Resources.icon_title;
			Application.Run(launcher);

			LauncherDll.SteamAPI_Shutdown();
		}
		public static bool SetUICulture(string language) 
		{
			// StringDictionary lowercases keys, so the lookup below is case-insensitive, and
			// "English" maps the same as "english".
			StringDictionary cultureZone = new StringDictionary() {
				{ "japanese",  Properties.Resources.kCultureZoneJapanese },
				{ "english",   Properties.Resources.kCultureZoneEnglish },
				{ "italian",   Properties.Resources.kCultureZoneItalian },
				{ "french",    Properties.Resources.kCultureZoneFrench },
				{ "german",    Properties.Resources.kCultureZoneGerman },
				{ "spanish",   Properties.Resources.kCultureZoneSpanish },
				{ "koreana",   Properties.Resources.kCultureZonekoreana },
				{ "tchinese",  Properties.Resources.kCultureZoneTchinese },
			};
			if (!cultureZone.ContainsKey(language))
				return false;
			System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(cultureZone[language]);
			try
			{
				System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);
				return false;
			}
			return true;
		}
		private static bool IsSafeVersionOS()
		{
			Kernel32Dll.OSVERSIONINFOEXA osvi = new Kernel32Dll.OSVERSIONINFOEXA();
			// The first call passes size 156; if GetVersionExA rejects it, the call is retried
			// with 148, and if both fail the method returns false.
			osvi.dwOSVersionInfoSize = 156u;
			if (Kernel32Dll.GetVersionExA(ref osvi) == 0)
			{
				osvi.dwOSVersionInfoSize = 148u;
				if (Kernel32Dll.GetVersionExA(ref osvi) == 0)
				{
					return false;
				}
			}

			// Only the NT platform with major version 6 or higher passes; every other platform id
			// fails.
			switch (osvi.dwPlatformId)
			{
				case (uint)Kernel32Dll.PlatformID.VER_PLATFORM_WIN32_NT:
					if (osvi.dwMajorVersion >= 6)
						// MEMO:「.NETアプリケーションを異なるOS環境間でも動作させる方法」によると Windows Vista正式版 以降のバージョンは不明。
						return true;
					return false;
				case (uint)Kernel32Dll.PlatformID.VER_PLATFORM_WIN32_WINDOWS:
				default:
					return false;
			}
		}
	}
}
