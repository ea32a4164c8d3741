/*
 * Holds the launcher's user settings as data-contract types, nested as OptionInfo, then
 * ConfigurationByLauncher, then DisplayMode and KeyConfData, with OptionCtrl as the accessor the
 * rest of the program uses. Defaults come from string resources, parsed both at construction and
 * in each OnDeserializing callback, because data-contract deserialization does not run
 * constructors; members missing from a loaded file therefore keep their resource defaults.
 * OptionCtrl reads and writes through its current OptionInfo. Its load methods swap in a freshly
 * deserialized OptionInfo, and its save methods serialize the current one through JsonSupport.
 */
namespace Launcher {
	[System.Runtime.Serialization.DataContractAttribute]
	public class DisplayMode
	{
		/// <summary>
		/// The Name values set the keys written to and read from the file, so the C# property names
		/// never appear there.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name="Width")]
		public int width_ { get; set; }
		[System.Runtime.Serialization.DataMemberAttribute(Name="Height")]
		public int height_ { get; set; }
		[System.Runtime.Serialization.DataMemberAttribute(Name="Hz")]
		public int hz_ { get; set; }

		public DisplayMode() => SetDefaultValue();

		[System.Runtime.Serialization.OnDeserializing]
		public void OnDeserializingAttribute(System.Runtime.Serialization.StreamingContext sc) => SetDefaultValue();

		/// <summary>
		/// Parses the defaults from string resources; int.Parse throws FormatException if a
		/// resource is not an integer, so a bad resource breaks construction and loading alike.
		/// </summary>
		private void SetDefaultValue() 
		{
			width_ = int.Parse(Properties.Resources.kResolutionDefaultWidth);
			height_ = int.Parse(Properties.Resources.kResolutionDefaultHeight);
			hz_ = int.Parse(Properties.Resources.kDisplayDefaultRefreshRate);
		}
	}

	[System.Runtime.Serialization.DataContractAttribute]
	public class DisplayModeList
	{
		[System.Runtime.Serialization.DataMemberAttribute(Name="DisplayMode")]
		public DisplayMode[] displayMode_ { get; set; }

		/// <summary>
		/// Runs before the members are read: displayMode_ becomes a one-element array holding null,
		/// and it is replaced whole if the input has a DisplayMode key.
		/// </summary>
		[System.Runtime.Serialization.OnDeserializing]
		public void OnDeserializingAttribute(System.Runtime.Serialization.StreamingContext sc) 
			=> displayMode_ = new DisplayMode[1];
	}

	[System.Runtime.Serialization.DataContractAttribute]
	public class ConfigurationByLauncher
	{
		[System.Runtime.Serialization.DataMemberAttribute(Name="AutoSignin")]
		public bool autoSignin_;
		[System.Runtime.Serialization.DataMemberAttribute(Name="WindowMode")]
		public bool windowMode_;
		/// <summary>
		/// DataMember works on private fields too, so displayMode_ and keyConfData_ are written and
		/// read even though only the Get and Set methods expose them.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name="DisplayMode")]
		private DisplayMode displayMode_;
		[System.Runtime.Serialization.DataMemberAttribute(Name="VsyncMode")]
		public bool vsyncMode_;
		[System.Runtime.Serialization.DataMemberAttribute(Name="GraphicsQuality")]
		public int graphicsQuality_;
		[System.Runtime.Serialization.DataMemberAttribute(Name="HideGamePadInfo")]
		public bool hideGamePadInfo_;
		[System.Runtime.Serialization.DataMemberAttribute(Name="MouseSensitivity")]
		public int mouseSensitivity_;
		[System.Runtime.Serialization.DataMemberAttribute(Name="KeyConf")]
		private KeyConfData keyConfData_;

		public ConfigurationByLauncher() => SetDefaultValue();

		[System.Runtime.Serialization.OnDeserializing]
		public void OnDeserializingAttribute(System.Runtime.Serialization.StreamingContext sc) => SetDefaultValue();

		private void SetDefaultValue()
		{
			autoSignin_ = bool.Parse(Properties.Resources.kDefaultAutoSignin);
			windowMode_ = bool.Parse(Properties.Resources.kDefaultWindowMode);
			displayMode_ = new DisplayMode();
			vsyncMode_ = bool.Parse(Properties.Resources.kDefaultVsyncMode);
			graphicsQuality_ = int.Parse(Properties.Resources.kGraphicsQualityDefaultValue);
			hideGamePadInfo_ = bool.Parse(Properties.Resources.kDefaultHideGamePad);
			mouseSensitivity_ = int.Parse(Properties.Resources.kMouseSensitivityDefaultValue);
			keyConfData_ = new KeyConfData();
		}

		public DisplayMode GetDisplayMode() => displayMode_;
		/// <summary>
		/// Stores the caller's reference rather than a copy, so later changes to that DisplayMode
		/// object change these settings too; null is accepted as is.
		/// </summary>
		public void SetDisplayMode(DisplayMode displayMode) => displayMode_ = displayMode;
		public KeyConfData GetKeyConfData() => keyConfData_;
		public void SetKeyConfData(KeyConfData keyConfData) => keyConfData_ = keyConfData;
	}

	[System.Runtime.Serialization.DataContractAttribute]
	public class OptionInfo
	{
		[System.Runtime.Serialization.DataMemberAttribute(Name="ConfigurationByLauncher")]
		public ConfigurationByLauncher config_;

		public OptionInfo() => SetDefaultValue();

		[System.Runtime.Serialization.OnDeserializing]
		public void OnDeserializingAttribute(System.Runtime.Serialization.StreamingContext sc) => SetDefaultValue();

		private void SetDefaultValue() => config_ = new ConfigurationByLauncher();

		public ConfigurationByLauncher GetConfig() => config_;
	}

	public class OptionCtrl
	{
		/// <summary>
		/// Never null: it is created in the constructor and replaced only by a load that returned
		/// an object.
		/// </summary>
		private OptionInfo optionInfo_;

		public OptionCtrl() => SetDefaultValue();

		[System.Runtime.Serialization.OnDeserializing]
		public void OnDeserializingAttribute(System.Runtime.Serialization.StreamingContext sc) => SetDefaultValue();

		private void SetDefaultValue() => optionInfo_ = new OptionInfo();

		private void SetOptionInfo(OptionInfo optionInfo) => optionInfo_ = optionInfo;

		private OptionInfo GetOptionInfo() => optionInfo_;

		public bool IsAutoSignin() => GetOptionInfo().GetConfig().autoSignin_;
		public bool IsWindowMode() => GetOptionInfo().GetConfig().windowMode_;
		public void SetWindowMode(bool windowMode) 
			=> GetOptionInfo().GetConfig().windowMode_ = windowMode;
		public DisplayMode GetDisplayMode() => GetOptionInfo().GetConfig().GetDisplayMode();
		public void SetDisplayMode(DisplayMode displayMode) 
			=> GetOptionInfo().GetConfig().SetDisplayMode(displayMode);
		public bool IsVSync() => GetOptionInfo().GetConfig().vsyncMode_;
		public void SetVSyncMode(bool enable) => GetOptionInfo().GetConfig().vsyncMode_ = enable;
		public int GetGraphicsQuality() => GetOptionInfo().GetConfig().graphicsQuality_;
		public void SetGraphicsQuality(int value) 
			=> GetOptionInfo().GetConfig().graphicsQuality_ = value;
		/// <summary>
		/// The file stores a hide flag, so visibility is its negation; SetVisibleGamePadInfo(true)
		/// stores false under HideGamePadInfo.
		/// </summary>
		public bool IsVisibleGamePadInfo() => !GetOptionInfo().GetConfig().hideGamePadInfo_;
		public void SetVisibleGamePadInfo(bool visible) 
			=> GetOptionInfo().GetConfig().hideGamePadInfo_ = !visible;
		public void SetMouseSensitivity(int value) 
			=> GetOptionInfo().GetConfig().mouseSensitivity_ = value;
		public int GetMouseSensitivity() => GetOptionInfo().GetConfig().mouseSensitivity_;
		public KeyConfData GetKeyConfData() => GetOptionInfo().GetConfig().GetKeyConfData();
		public void SetKeyConfData(KeyConfData keyConfData) 
			=> GetOptionInfo().GetConfig().SetKeyConfData(keyConfData);
		/// <summary>
		/// A null result from JsonSupport leaves the current settings untouched and returns false;
		/// otherwise the loaded OptionInfo replaces them whole, including any members that took
		/// resource defaults.
		/// </summary>
		public bool LoadFromLocalDisk(string filepath) 
		{
			OptionInfo optionInfo = JsonSupport<OptionInfo>.LoadFromLocalDisk(filepath);
			if(null == optionInfo) return false;
			SetOptionInfo(optionInfo);
			return true;
		}
		public bool LoadFromRemoteStorage(string filepath)
		{
			OptionInfo optionInfo = JsonSupport<OptionInfo>.LoadFromRemoteStorage(filepath);
			if(null == optionInfo) return false;
			SetOptionInfo(optionInfo);
			return true;
		}
		/// <summary>
		/// Serializes the current OptionInfo as is; the returned flag is the one JsonSupport
		/// reports.
		/// </summary>
		public bool SaveToLocalDisk(string filepath) 
			=> JsonSupport<OptionInfo>.SaveToLocalDisk(filepath, GetOptionInfo());
		public bool SaveToRemoteStorage(string filepath)
			=> JsonSupport<OptionInfo>.SaveToRemoteStorage(filepath, GetOptionInfo());
	}
}
