/*
 * Builds the video settings panel. The constructor loads label texts and the quality slider range
 * from resources. EnumResolution fills displayModeList_ through LauncherDll and narrows it to the
 * modes of a single refresh rate. The Set/Get pairs move stored settings into and out of the combo
 * boxes and the track bar. EnumResolution must run before SetResolution, because SetResolution
 * lists that same array and GetResolution indexes into it by the box's selected index.
 */
using System;
using System.Windows.Forms;

namespace Launcher
{
    //****************************************************************************
    ///<summary>
    ///	ビデオ設定画面
    ///</summary>
    //****************************************************************************
    public partial class VideoConfig : UserControl
    {
        //----- member -----

	    /** ディスプレイモードリスト */
        private DisplayModeList displayModeList_;

        //----- method -----
        //////////////////////////////////////////////////
        /** コンストラクタ
        @param  なし
        @retval なし
        */
        public VideoConfig()
        {
            // InitializeComponent creates every control field, so it has to run before anything
            // below touches them; the texts and slider range set afterwards replace the designer's
            // placeholder text and its Maximum of 4.
            InitializeComponent();

            // 各テキストの設定
            displayModeList_ = new DisplayModeList();

            labelWindowMode_.Text = global::Launcher.Properties.Resources.XXXXX00170;
            labelWindowModeRemark_.Text = global::Launcher.Properties.Resources.XXXXX00256;
            labelResolution_.Text = global::Launcher.Properties.Resources.XXXXX00169;
            labelVSyncMode_.Text = global::Launcher.Properties.Resources.XXXXX00171;

			// Minimum and Maximum are assigned before Value so the default is checked against the
			// resource range, since TrackBar rejects a Value outside Minimum..Maximum; int.Parse
			// throws if any of these resource strings is not an integer.
			trackBarGraphicsQuality_.Minimum = int.Parse(global::Launcher.Properties.Resources.kGraphicsQualityMinimum);
			trackBarGraphicsQuality_.Maximum = int.Parse(global::Launcher.Properties.Resources.kGraphicsQualityMaximum);
			trackBarGraphicsQuality_.Value = int.Parse(global::Launcher.Properties.Resources.kGraphicsQualityDefaultValue);
			trackBarGraphicsQuality_.TickFrequency = int.Parse(global::Launcher.Properties.Resources.kGraphicsQualityTickFrequency);

            labelGraphicsQuality_.Text = global::Launcher.Properties.Resources.XXXXX00172;
			labelGraphicsQualityHigh_.Text = global::Launcher.Properties.Resources.XXXXX00175;
			labelGraphicsQualityLow_.Text = global::Launcher.Properties.Resources.XXXXX00174;
		}


		//////////////////////////////////////////////////
		/** リフレッシュレートが 60Hz のものに限定した配列を返す */
		private DisplayMode[] EnumResolution60(DisplayMode[] sourceDisplayMode)
		{
			// 60HzのものがあるかどうかとBaseHZを取得
			Boolean isHz60 = false;
			// This scan only checks whether some mode has exactly the base rate, ignoring the size
			// bounds, so null means no mode at that rate while an empty array means every such
			// mode fell outside the bounds.
			int BaseHz = int.Parse(global::Launcher.Properties.Resources.kDisplayDefaultRefreshRate);
			foreach (DisplayMode displayMode in sourceDisplayMode) {
				if (BaseHz == displayMode.hz_) isHz60 = true;
			}
			if (isHz60 == false) {
				return null;
			}

			// 60Hzのものに限定した配列を返す
			return Array.FindAll(sourceDisplayMode,
				delegate(DisplayMode value) {
					// Keeps modes at exactly the base rate whose width and height lie within the
					// inclusive resource bounds; the bound strings are parsed again for each
					// element tested.
					return ( ( BaseHz == value.hz_ ) &&
							( int.Parse(global::Launcher.Properties.Resources.kResolutionLowerWidth) <= value.width_ ) &&
							( int.Parse(global::Launcher.Properties.Resources.kResolutionUpperWidth) >= value.width_ ) &&
							( int.Parse(global::Launcher.Properties.Resources.kResolutionLowerHeight) <= value.height_ ) &&
							( int.Parse(global::Launcher.Properties.Resources.kResolutionUpperHeight) >= value.height_ )
							);
				}
			);
		}

		//////////////////////////////////////////////////
		/** リフレッシュレートが 60Hz より大きいものに限定した配列を返す */
		private DisplayMode[] EnumResolutionOver60(DisplayMode[] sourceDisplayMode)
		{
			// 60Hzより大きくて、最も60Hzに近いのがあるかどうかとBasHzを取得
			Boolean isHzOver60 = false;
			int BaseHz = int.Parse(global::Launcher.Properties.Resources.kDisplayDefaultRefreshRate);
			int nearHz = Int32.MaxValue;
			foreach (DisplayMode displayMode in sourceDisplayMode) {
				// Keeps the smallest rate above the base rate that has a mode within the size bounds;
				// nearHz starts at Int32.MaxValue so the first such rate always wins. Example: base 60
				// with modes at 59, 75 and 144 Hz gives 75.
				if ((BaseHz < displayMode.hz_) && (displayMode.hz_ < nearHz) &&
						( int.Parse(global::Launcher.Properties.Resources.kResolutionLowerWidth) <= displayMode.width_ ) &&
						( int.Parse(global::Launcher.Properties.Resources.kResolutionUpperWidth) >= displayMode.width_ ) &&
						( int.Parse(global::Launcher.Properties.Resources.kResolutionLowerHeight) <= displayMode.height_ ) &&
						( int.Parse(global::Launcher.Properties.Resources.kResolutionUpperHeight) >= displayMode.height_ ) ) {
					nearHz = displayMode.hz_;
					isHzOver60 = true;
				}
			}
			// A rate is only recorded when a mode at it passes the size bounds, so a non-null
			// result here is never empty, which is why EnumResolution tests this result only for
			// null.
			if (isHzOver60 == false) {
				return null;
			}

			// 60Hzより大きくて、最も60Hzに近いもので限定した配列を返す
			return Array.FindAll(sourceDisplayMode,
				delegate(DisplayMode value) {
					// This second pass keeps every in-bounds mode at the chosen rate, so the list
					// offers all sizes available at that one rate.
					return ( ( nearHz == value.hz_ ) &&
							( int.Parse(global::Launcher.Properties.Resources.kResolutionLowerWidth) <= value.width_ ) &&
							( int.Parse(global::Launcher.Properties.Resources.kResolutionUpperWidth) >= value.width_ ) &&
							( int.Parse(global::Launcher.Properties.Resources.kResolutionLowerHeight) <= value.height_ ) &&
							( int.Parse(global::Launcher.Properties.Resources.kResolutionUpperHeight) >= value.height_ )
							);
				}
			);
		}


		//////////////////////////////////////////////////
		/** リフレッシュレートが 60Hz より小さいものに限定した配列を返す */
		private DisplayMode[] EnumResolutionUnder60(DisplayMode[] sourceDisplayMode)
		{
			// 60Hzより小さくて、最も60Hzに近いのがあるかどうかとBasHzを取得
			Boolean isHzUnder60 = false;
			int BaseHz = int.Parse(global::Launcher.Properties.Resources.kDisplayDefaultRefreshRate);
			int nearHz = Int32.MinValue;
			foreach (DisplayMode displayMode in sourceDisplayMode) {
				// Keeps the largest rate below the base rate that has a mode within the size bounds,
				// starting from Int32.MinValue. Example: base 60 with modes at 50 and 59 Hz gives 59.
				if ((nearHz < displayMode.hz_) && (displayMode.hz_ < BaseHz) &&
						( int.Parse(global::Launcher.Properties.Resources.kResolutionLowerWidth) <= displayMode.width_ ) &&
						( int.Parse(global::Launcher.Properties.Resources.kResolutionUpperWidth) >= displayMode.width_ ) &&
						( int.Parse(global::Launcher.Properties.Resources.kResolutionLowerHeight) <= displayMode.height_ ) &&
						( int.Parse(global::Launcher.Properties.Resources.kResolutionUpperHeight) >= displayMode.height_ ) ) {
					nearHz = displayMode.hz_;
					isHzUnder60 = true;
				}
			}
			// As above, reaching the filter guarantees at least one in-bounds mode at nearHz, so
			// the returned array is non-null and non-empty.
			if (isHzUnder60 == false) {
				return null;
			}

			// 60Hzより小さくて、最も60Hzに近いもので限定した配列を返す
			return Array.FindAll(sourceDisplayMode,
				delegate(DisplayMode value) {
					// Same size bounds as the other two filters, applied to the nearest rate below
					// the base.
					return ( ( nearHz == value.hz_ ) &&
							( int.Parse(global::Launcher.Properties.Resources.kResolutionLowerWidth) <= value.width_ ) &&
							( int.Parse(global::Launcher.Properties.Resources.kResolutionUpperWidth) >= value.width_ ) &&
							( int.Parse(global::Launcher.Properties.Resources.kResolutionLowerHeight) <= value.height_ ) &&
							( int.Parse(global::Launcher.Properties.Resources.kResolutionUpperHeight) >= value.height_ )
							);
				}
			);
		}

        //////////////////////////////////////////////////
        /** 解像度列挙
        @param  なし
        @retval なし
        */
        public void EnumResolution()
        {
            // On a repeat call this array is the filtered one from the previous call; its entries
            // are reset to default before the DLL enumerates again.
            if( displayModeList_.displayMode_ != null )
            {
                Array.Clear( displayModeList_.displayMode_, 0, displayModeList_.displayMode_.Length );
            }
	
	
            // The list is passed by reference for the DLL to fill; a failure only shows a message
            // and does not return, so the null check below decides whether any filtering happens.
            if( !LauncherDll.EnumDisplayMode( ref displayModeList_ ))
            {
                MessageBox.Show( "DirectX is bad", global::Launcher.Properties.Resources.kErrorTitle );
            }

			if( displayModeList_.displayMode_ != null ) {
				// 60hzのResolutionリストを作成する
				DisplayMode[] array60 = EnumResolution60( displayModeList_.displayMode_ );
				// Null when no mode has the base rate, and empty when none of them fits the size
				// range; either way the other rates are tried.
				if ((array60 != null) && (array60.Length > 0)) {
					// The filtered array replaces the full list, so SetResolution and
					// GetResolution only ever see modes of one rate, chosen in the order: exact
					// base rate, nearest above, nearest below.
					displayModeList_.displayMode_ = array60;
				}
				else {
					// 60Hzより大きくて、最も60Hzに近いResolutionリストを作成する
					DisplayMode[] arrayOver60 = EnumResolutionOver60( displayModeList_.displayMode_ );
					if (arrayOver60 != null) {
						displayModeList_.displayMode_ = arrayOver60;
					}
					// 60Hzより小さくて、最も60Hzに近いResolutionリストを作成する
					else {
						// If no rate below fits either, this stores null; SetResolution then
						// leaves the box empty and GetResolution returns a new DisplayMode.
						displayModeList_.displayMode_ = EnumResolutionUnder60( displayModeList_.displayMode_ );
					}
				}
			}
        }


        //////////////////////////////////////////////////
        /**	ウインドウーモード設定
		@param	isWindowMode	[I]	ウインドウモードならtrue
		@retval	なし
		*/
        public void SetWindowMode( Boolean isWindowMode )
        {
			// The items are rebuilt on every call so repeated calls do not add duplicates; index 0
			// stands for window mode, which GetWindowMode relies on.
			videoWindowModeBox_.Items.Clear();
			videoWindowModeBox_.Items.Add( global::Launcher.Properties.Resources.XXXXX00177 );
			videoWindowModeBox_.Items.Add( global::Launcher.Properties.Resources.XXXXX00176 );
			videoWindowModeBox_.SelectedIndex = ( isWindowMode ? 0 : 1 );
		}


        //////////////////////////////////////////////////
        /**	ウインドウーモード取得
		@param	なし
		@retval	ウインドウモードならtrue
		*/
        public Boolean GetWindowMode()
        {
			// With no selection (-1) this reports fullscreen.
			return ( videoWindowModeBox_.SelectedIndex == 0 );
		}


        //////////////////////////////////////////////////
        /**	解像度設定
		@param	displayMode	[I]	ディスプレイモード
		@retval 常にfalse
		*/
        public Boolean SetResolution( DisplayMode displayMode )
        {
			// The box is cleared first, so when the list is null or empty the method leaves it
			// with no items and no selection.
			videoResolutionBox_.Items.Clear();

			// ディスプレイモードマネージャ確認
			if( ( displayModeList_ == null ) || ( displayModeList_.displayMode_ == null ) || ( displayModeList_.displayMode_.Length == 0 ) )
			{
				return false;
			}

			// 解像度登録
			Boolean isFind = false;
			int i = 0;
			// Items are added in array order, so a box index equals the array index GetResolution
			// reads back; a mode of 1920, 1080 and 60 shows as "1920 x 1080 (60Hz)". If several
			// entries match, the last one stays selected.
			foreach( DisplayMode check in displayModeList_.displayMode_ ) {
				videoResolutionBox_.Items.Add( check.width_.ToString() + " x " + check.height_.ToString() + " (" + check.hz_.ToString() + "Hz)" );
				if( ( displayMode.width_ == check.width_ ) && ( displayMode.height_ == check.height_ ) ) {
					videoResolutionBox_.SelectedIndex = i;
					isFind = true;
				}
				++i;
			}

			// 解像度変更(横幅が一致するもの)
			if( isFind == false )
			{
				// The fallbacks run in a fixed order (same width, then same height, then narrower
				// width), and each keeps the last index that matches. Example: a saved 1366 x 768
				// against 1024x768, 1280x720 and 1920x1080 finds no exact or width match, but the
				// height matches index 0, so 1024 x 768 is chosen.
				i = 0;
				foreach( DisplayMode check in displayModeList_.displayMode_ ) {
					if( ( displayMode.width_ == check.width_ ) ) {
						videoResolutionBox_.SelectedIndex = i;
						isFind = true;
					}
					++i;
				}
			}

			// 解像度変更(縦幅が一致するもの)
			if( isFind == false )
			{
				i = 0;
				foreach( DisplayMode check in displayModeList_.displayMode_ ) {
					if( ( displayMode.height_ == check.height_ ) ) {
						videoResolutionBox_.SelectedIndex = i;
						isFind = true;
					}
					++i;
				}
			}

			// 解像度変更(横幅が小さいもの)
			if( isFind == false )
			{
				i = 0;
				foreach( DisplayMode check in displayModeList_.displayMode_ ) {
					// This picks the last narrower entry in array order, which is the widest
					// narrower mode only if the list is sorted by width.
					if( ( check.width_ < displayMode.width_ ) ) {
						videoResolutionBox_.SelectedIndex = i;
						isFind = true;
					}
					++i;
				}
			}
			
			// 解像度変更(一致しないのでインデックス0にする)
			if( isFind == false )
			{
				// The check above leaves at least one mode in the box.
				videoResolutionBox_.SelectedIndex = 0;
			}
			// False is returned whether or not a match was found, so callers cannot use the result
			// to tell a match from a fallback.
			return false;
		}


        //////////////////////////////////////////////////
        /**	解像度取得
		@param	なし
		@retval	解像度情報
		*/
        public DisplayMode GetResolution()
        {
			// The bounds check covers an empty box (-1) and a list replaced after the box was
			// filled.
			if ((displayModeList_ != null) && (displayModeList_.displayMode_ != null) && (0 <= videoResolutionBox_.SelectedIndex) && (videoResolutionBox_.SelectedIndex < displayModeList_.displayMode_.Length) ) {
				return displayModeList_.displayMode_[videoResolutionBox_.SelectedIndex];
			}
			// A new DisplayMode is returned when there is no valid selection, so callers always
			// get an object, never null.
			return new DisplayMode();
		}

        //////////////////////////////////////////////////
        /**	VSync設定
		@param	on	[I]	VSync有効ならtrue
		@retval	なし
		*/
        public void SetVSync( Boolean on )
        {
			// Rebuilt each call like the window-mode box; index 0 means VSync on.
			videoVsyncModeBox_.Items.Clear();
			videoVsyncModeBox_.Items.Add( global::Launcher.Properties.Resources.XXXXX00181 );
			videoVsyncModeBox_.Items.Add( global::Launcher.Properties.Resources.XXXXX00182 );
			videoVsyncModeBox_.SelectedIndex = ( on ? 0 : 1 );
		}


        //////////////////////////////////////////////////
        /**	VSync取得
		@param	なし
		@retval	VSync情報
		*/
        public Boolean GetVSyncMode()
        {
			// Returns false when nothing is selected (-1).
			return ( 0 == videoVsyncModeBox_.SelectedIndex );
		}

        //////////////////////////////////////////////////
        /**	グラフィック品質設定
		@param	level	[i]	グラフィック設定値
		@retval	なし
		*/
		public void SetGraphicsQuality(int level)
		{
			// Clamps the level into the slider range instead of letting TrackBar throw; with a
			// range of 0 to 4, a level of 7 becomes 4 and -2 becomes 0.
			trackBarGraphicsQuality_.Value = Math.Max(trackBarGraphicsQuality_.Minimum, Math.Min(level, trackBarGraphicsQuality_.Maximum));
		}


        //////////////////////////////////////////////////
        /**	グラフィック品質取得
		@param	なし
		@retval	グラフィック設定値
		*/
		public int GetGraphicsQuality()
		{
			// TrackBar keeps Value within Minimum..Maximum, so the result is always in the range
			// loaded from resources.
			return trackBarGraphicsQuality_.Value;
		}
	}
}
