//------------------------------------------------------------------------------
// Strongly typed access to Resources.resx: one property per key.
//------------------------------------------------------------------------------
namespace Launcher.Properties {
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;
		private static global::System.Globalization.CultureInfo resourceCulture;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new global::System.Resources.ResourceManager("Launcher.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static global::System.Globalization.CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static string XXXXX00001 => ResourceManager.GetString("XXXXX00001", resourceCulture);
		internal static string XXXXX00002 => ResourceManager.GetString("XXXXX00002", resourceCulture);
		internal static string XXXXX00003 => ResourceManager.GetString("XXXXX00003", resourceCulture);
		internal static string XXXXX00023 => ResourceManager.GetString("XXXXX00023", resourceCulture);
		internal static string XXXXX00024 => ResourceManager.GetString("XXXXX00024", resourceCulture);
		internal static string XXXXX00169 => ResourceManager.GetString("XXXXX00169", resourceCulture);
		internal static string XXXXX00170 => ResourceManager.GetString("XXXXX00170", resourceCulture);
		internal static string XXXXX00171 => ResourceManager.GetString("XXXXX00171", resourceCulture);
		internal static string XXXXX00172 => ResourceManager.GetString("XXXXX00172", resourceCulture);
		internal static string XXXXX00174 => ResourceManager.GetString("XXXXX00174", resourceCulture);
		internal static string XXXXX00175 => ResourceManager.GetString("XXXXX00175", resourceCulture);
		internal static string XXXXX00176 => ResourceManager.GetString("XXXXX00176", resourceCulture);
		internal static string XXXXX00177 => ResourceManager.GetString("XXXXX00177", resourceCulture);
		internal static string XXXXX00181 => ResourceManager.GetString("XXXXX00181", resourceCulture);
		internal static string XXXXX00182 => ResourceManager.GetString("XXXXX00182", resourceCulture);
		internal static string XXXXX00190 => ResourceManager.GetString("XXXXX00190", resourceCulture);
		internal static string XXXXX00192 => ResourceManager.GetString("XXXXX00192", resourceCulture);
		internal static string XXXXX00193 => ResourceManager.GetString("XXXXX00193", resourceCulture);
		internal static string XXXXX00194 => ResourceManager.GetString("XXXXX00194", resourceCulture);
		internal static string XXXXX00196 => ResourceManager.GetString("XXXXX00196", resourceCulture);
		internal static string XXXXX00238 => ResourceManager.GetString("XXXXX00238", resourceCulture);
		internal static string XXXXX00239 => ResourceManager.GetString("XXXXX00239", resourceCulture);
		internal static string XXXXX00246 => ResourceManager.GetString("XXXXX00246", resourceCulture);
		internal static string XXXXX00254 => ResourceManager.GetString("XXXXX00254", resourceCulture);
		internal static string XXXXX00256 => ResourceManager.GetString("XXXXX00256", resourceCulture);
		internal static string XXXXX00257 => ResourceManager.GetString("XXXXX00257", resourceCulture);
		internal static string kApplicationName => ResourceManager.GetString("kApplicationName", resourceCulture);
		internal static string kErrorTitle => ResourceManager.GetString("kErrorTitle", resourceCulture);
		internal static string kLauncherOptionFileName => ResourceManager.GetString("kLauncherOptionFileName", resourceCulture);
		internal static string kLauncherRefreshTokenFileName => ResourceManager.GetString("kLauncherRefreshTokenFileName", resourceCulture);
		internal static string kExeFilePath => ResourceManager.GetString("kExeFilePath", resourceCulture);
		internal static string kErrorNotFoundExeFormat => ResourceManager.GetString("kErrorNotFoundExeFormat", resourceCulture);
		internal static string kBackbufferFormat => ResourceManager.GetString("kBackbufferFormat", resourceCulture);
		internal static string kResolutionDefaultWidth => ResourceManager.GetString("kResolutionDefaultWidth", resourceCulture);
		internal static string kResolutionDefaultHeight => ResourceManager.GetString("kResolutionDefaultHeight", resourceCulture);
		internal static string kResolutionLowerWidth => ResourceManager.GetString("kResolutionLowerWidth", resourceCulture);
		internal static string kResolutionLowerHeight => ResourceManager.GetString("kResolutionLowerHeight", resourceCulture);
		internal static string kResolutionUpperWidth => ResourceManager.GetString("kResolutionUpperWidth", resourceCulture);
		internal static string kResolutionUpperHeight => ResourceManager.GetString("kResolutionUpperHeight", resourceCulture);
		internal static string kDisplayDefaultRefreshRate => ResourceManager.GetString("kDisplayDefaultRefreshRate", resourceCulture);
		internal static string kGraphicsQualityMinimum => ResourceManager.GetString("kGraphicsQualityMinimum", resourceCulture);
		internal static string kGraphicsQualityMaximum => ResourceManager.GetString("kGraphicsQualityMaximum", resourceCulture);
		internal static string kGraphicsQualityDefaultValue => ResourceManager.GetString("kGraphicsQualityDefaultValue", resourceCulture);
		internal static string kGraphicsQualityTickFrequency => ResourceManager.GetString("kGraphicsQualityTickFrequency", resourceCulture);
		internal static string kDefaultAutoSignin => ResourceManager.GetString("kDefaultAutoSignin", resourceCulture);
		internal static string kDefaultWindowMode => ResourceManager.GetString("kDefaultWindowMode", resourceCulture);
		internal static string kDefaultVsyncMode => ResourceManager.GetString("kDefaultVsyncMode", resourceCulture);
		internal static string kDefaultHideGamePad => ResourceManager.GetString("kDefaultHideGamePad", resourceCulture);
		internal static string kMouseSensitivityDefaultValue => ResourceManager.GetString("kMouseSensitivityDefaultValue", resourceCulture);
		internal static string kCultureZoneJapanese => ResourceManager.GetString("kCultureZoneJapanese", resourceCulture);
		internal static string kCultureZoneEnglish => ResourceManager.GetString("kCultureZoneEnglish", resourceCulture);
		internal static string kCultureZoneItalian => ResourceManager.GetString("kCultureZoneItalian", resourceCulture);
		internal static string kCultureZoneFrench => ResourceManager.GetString("kCultureZoneFrench", resourceCulture);
		internal static string kCultureZoneGerman => ResourceManager.GetString("kCultureZoneGerman", resourceCulture);
		internal static string kCultureZoneSpanish => ResourceManager.GetString("kCultureZoneSpanish", resourceCulture);
		internal static string kCultureZonekoreana => ResourceManager.GetString("kCultureZonekoreana", resourceCulture);
		internal static string kCultureZoneTchinese => ResourceManager.GetString("kCultureZoneTchinese", resourceCulture);
		internal static string kSteamGameID => ResourceManager.GetString("kSteamGameID", resourceCulture);
		internal static string kMaxServicePointIdleTime => ResourceManager.GetString("kMaxServicePointIdleTime", resourceCulture);
		internal static string kDefaultConnectionLimit => ResourceManager.GetString("kDefaultConnectionLimit", resourceCulture);
		internal static global::System.Drawing.Bitmap pict_title => (global::System.Drawing.Bitmap)ResourceManager.GetObject("pict_title", resourceCulture);
		internal static global::System.Drawing.Icon icon_title => (global::System.Drawing.Icon)ResourceManager.GetObject("icon_title", resourceCulture);
	}
}
