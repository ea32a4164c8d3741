/*
 * Drives the Option dialog and VideoConfig directly and checks what reaches OptionCtrl. Key
 * buttons are found by the KeyConfInfo in their Tag; a click puts that key into editing, and the
 * next key press on the form or mouse press on the button binds it, raised through Stage.Raise
 * because those handlers are protected. OK copies every setting into the OptionCtrl and closes,
 * while Cancel closes and leaves it as it was. Resolutions sets LAUNCHER_DISPLAY_MODES to "width x
 * height @ rate" entries, then reads back the combo items and the mode SetResolution picks.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Launcher.Tests
{
	public class OptionTests : Stage
	{
		static Button KeyButton(Option option, ControllableAction action)
			=> option.Controls.OfType<Button>().First(button => (button.Tag as KeyConfInfo)?.GetAction() == action);

		static KeyConfInfo Info(Option option, ControllableAction action) => (KeyConfInfo)KeyButton(option, action).Tag;

		static Option Open(OptionCtrl optionCtrl)
		{
			Option option = new Option(optionCtrl);
			option.Show();
			return option;
		}

		[Fact]
		public void Ok_WritesEverySettingIntoOptionCtrl()
		{
			OptionCtrl optionCtrl = new OptionCtrl();
			Option option = Open(optionCtrl);
			ComboBox resolution = Find<ComboBox>(option, "videoResolutionBox_");
			// Items read as "width x height (rateHz)".
			resolution.SelectedIndex = resolution.Items.IndexOf("1920 x 1080 (60Hz)");
			// Index 1 in both boxes ends up as false for window mode and vsync, as asserted below.
			Find<ComboBox>(option, "videoWindowModeBox_").SelectedIndex = 1;
			Find<ComboBox>(option, "videoVsyncModeBox_").SelectedIndex = 1;
			Find<TrackBar>(option, "trackBarGraphicsQuality_").Value = 4;
			Find<TrackBar>(option, "trackBarMouseSensitivity_").Value = 9;
			Find<CheckBox>(option, "checkBoxGamePadInfo_").Checked = false;
			KeyButton(option, ControllableAction.kMoveLeft).PerformClick();
			// While move-left is editing, a key press on the form binds it to J.
			Raise(option, "OnKeyDown", new KeyEventArgs(Keys.J));
			KeyButton(option, ControllableAction.kAttack).PerformClick();
			// An X1 mouse press on the editing attack button binds it to kMouseX1Button.
			Raise(KeyButton(option, ControllableAction.kAttack), "OnMouseDown", new MouseEventArgs(MouseButtons.XButton1, 1, 0, 0, 0));
			Find<Button>(option, "buttonOk_").PerformClick();

			Assert.True(option.IsDisposed);
			Assert.Equal(1920, optionCtrl.GetDisplayMode().width_);
			Assert.False(optionCtrl.IsWindowMode());
			Assert.False(optionCtrl.IsVSync());
			Assert.Equal(4, optionCtrl.GetGraphicsQuality());
			Assert.Equal(9, optionCtrl.GetMouseSensitivity());
			Assert.False(optionCtrl.IsVisibleGamePadInfo());
			Assert.Equal((int)Keys.J, optionCtrl.GetKeyConfData().moveLeft_);
			Assert.Equal((int)ExtendKeys.kMouseX1Button, optionCtrl.GetKeyConfData().attack_);
		}

		[Fact]
		public void TakenKey_UnbindsOnlyItsGroup_OkRefusesWhileUnbound_CancelKeepsOptions()
		{
			OptionCtrl optionCtrl = new OptionCtrl();
			KeyConfData keyConfData = optionCtrl.GetKeyConfData();
			Option option = Open(optionCtrl);
			Button moveLeft = KeyButton(option, ControllableAction.kMoveLeft);
			moveLeft.PerformClick();
			Assert.Equal(KeyConfInfo.Status.kEditting, Info(option, ControllableAction.kMoveLeft).GetState());
			// The left mouse button is taken from attack, which held it.
			Raise(moveLeft, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

			Assert.Equal((int)ExtendKeys.kMouseLButton, Info(option, ControllableAction.kMoveLeft).GetVirtualKey());
			// Attack stays active with key 0, while BatteryShot keeps the left button: only
			// bindings in move-left's group are freed.
			Assert.Equal(KeyConfInfo.Status.kActive, Info(option, ControllableAction.kAttack).GetState());
			Assert.Equal(0, Info(option, ControllableAction.kAttack).GetVirtualKey());
			Assert.Equal((int)ExtendKeys.kMouseLButton, Info(option, ControllableAction.kBatteryShot).GetVirtualKey());

			// OK is refused with a message while attack has no key, and the dialog stays open.
			Assert.Equal(Properties.Resources.kApplicationName, WhileModal(() => Find<Button>(option, "buttonOk_").PerformClick(), dialog => dialog.Close()));
			Assert.False(option.IsDisposed);
			Find<Button>(option, "buttonCancel_").PerformClick();
			Assert.True(option.IsDisposed);
			// Cancel leaves the very same KeyConfData in OptionCtrl, still with 'A' for move-left.
			Assert.Same(keyConfData, optionCtrl.GetKeyConfData());
			Assert.Equal('A', keyConfData.moveLeft_);
		}

		static (string[] items, string chosen) Resolutions(string modes, int width, int height)
		{
			// Set before EnumResolution, which reads the modes from it.
			System.Environment.SetEnvironmentVariable("LAUNCHER_DISPLAY_MODES", modes);
			VideoConfig videoConfig = new VideoConfig();
			videoConfig.EnumResolution();
			videoConfig.SetResolution(new DisplayMode() { width_ = width, height_ = height });
			DisplayMode chosen = videoConfig.GetResolution();
			return (Find<ComboBox>(videoConfig, "videoResolutionBox_").Items.Cast<string>().ToArray(), chosen.width_ + "x" + chosen.height_);
		}

		/// <summary>
		/// The expected lists keep one rate: 60 Hz if any mode has it, else the lowest above 60,
		/// else the highest below. In the second row no mode runs at 60, so 75 is kept, leaving
		/// 1280 x 720 and 1024 x 768 at 75 Hz and dropping 1920 x 1080 at 144 Hz. 640 x 480 never
		/// appears in any list.
		/// </summary>
		[Theory]
		[InlineData("1920x1080@60,1280x720@75,640x480@60,1024x768@60", "1920 x 1080 (60Hz)|1024 x 768 (60Hz)")]
		[InlineData("1920x1080@144,1280x720@75,1024x768@50,1024x768@75", "1280 x 720 (75Hz)|1024 x 768 (75Hz)")]
		[InlineData("1920x1080@50,1280x720@30,1024x768@59", "1024 x 768 (59Hz)")]
		[InlineData("640x480@60,640x480@75,1280x720@144", "1280 x 720 (144Hz)")]
		[InlineData("640x480@60,640x480@75,640x480@59,1024x768@50", "1024 x 768 (50Hz)")]
		[InlineData("640x480@50", "")]
		public void EnumResolution_KeepsSixtyHertzElseNearestAboveElseBelow(string modes, string expected)
		{
			Assert.Equal(expected.Split(new[] { '|' }, System.StringSplitOptions.RemoveEmptyEntries), Resolutions(modes, 1, 1).items);
		}

		/// <summary>
		/// The rows trace the order: an exact match, then the same width (1280 x 1000 gets 1280 x
		/// 720), then the same height (1000 x 900 gets 1600 x 900), then a narrower mode (1500 gets
		/// 1024 x 768), and with nothing narrower than 500, the first mode, 1920 x 1080.
		/// </summary>
		[Theory]
		[InlineData(1280, 720, "1280x720")]
		[InlineData(1280, 1000, "1280x720")]
		[InlineData(1000, 900, "1600x900")]
		[InlineData(1500, 1, "1024x768")]
		[InlineData(500, 1, "1920x1080")]
		public void SetResolution_FallsBackToWidthHeightNarrowerThenFirst(int width, int height, string expected)
		{
			Assert.Equal(expected, Resolutions("1920x1080@60,1600x900@60,1280x720@60,1024x768@60", width, height).chosen);
		}
	}
}
