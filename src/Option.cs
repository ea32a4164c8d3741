/*
 * Option dialog that edits the launcher settings held by an OptionCtrl. The constructor copies the
 * video, mouse and game pad settings into the designer controls. It then adds a label and a button
 * for each captioned action, reading each binding from KeyConfData by reflection. Clicking a key
 * button puts it into kEditting. The next key, mouse button or wheel turn is then bound to it
 * through Bind. OK assembles a new KeyConfData and saves every setting. Cancel closes without
 * writing anything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Launcher
{
/// <summary>
/// オプション画面
/// </summary>
	public partial class Option : Form
	{
		private OptionCtrl optionCtrl_;
		/// <summary>
		/// One entry per key button, in creation order; the count so far sets each button's grid
		/// cell.
		/// </summary>
		private List<KeyConfInfo> keyConfInfos_ = new List<KeyConfInfo>();
		/// <summary>
		/// Set when a left press was bound, so the click that ends it does not start editing.
		/// </summary>
		private bool captured_;

		/// <summary>
		/// Mouse buttons missing here, such as MouseButtons.None, are ignored by
		/// keyButton__MouseDown.
		/// </summary>
		private static readonly Dictionary<MouseButtons, ExtendKeys> mouseKeys_ = new Dictionary<MouseButtons, ExtendKeys>()
		{
			{ MouseButtons.Left, ExtendKeys.kMouseLButton },
			{ MouseButtons.Right, ExtendKeys.kMouseRButton },
			{ MouseButtons.Middle, ExtendKeys.kMouseMButton },
			{ MouseButtons.XButton1, ExtendKeys.kMouseX1Button },
			{ MouseButtons.XButton2, ExtendKeys.kMouseX2Button },
		};

		/// <summary>
		/// The settings shown are read from optionCtrl, and written back only by OK.
		/// </summary>
		public Option(OptionCtrl optionCtrl)
		{
			InitializeComponent();
			optionCtrl_ = optionCtrl;

			videoConfig_.EnumResolution();
			videoConfig_.SetResolution(optionCtrl_.GetDisplayMode());
			videoConfig_.SetWindowMode(optionCtrl_.IsWindowMode());
			videoConfig_.SetVSync(optionCtrl_.IsVSync());
			videoConfig_.SetGraphicsQuality(optionCtrl_.GetGraphicsQuality());
			// TrackBar.Value throws outside Minimum..Maximum (1..10), so a stored 15 shows as 10
			// and 0 shows as 1.
			trackBarMouseSensitivity_.Value = Math.Max(trackBarMouseSensitivity_.Minimum, Math.Min(optionCtrl_.GetMouseSensitivity(), trackBarMouseSensitivity_.Maximum));
			checkBoxGamePadInfo_.Checked = optionCtrl_.IsVisibleGamePadInfo();

			// One button for each binding, in three columns right of the video settings.
			KeyConfData keyConfData = optionCtrl_.GetKeyConfData();
			// Buttons follow the order of the enum values, and actions without a caption are
			// skipped.
			foreach (ControllableAction action in Enum.GetValues(typeof(ControllableAction)))
			{
				string caption;
				if (!actionCaptions_.TryGetValue(action, out caption))
					continue;
				// There are 11 rows per column. The twelfth button (Count 11) goes to x
				// 490+240=730, y 14, and the thirteenth to y 14+27=41.
				Point location = new Point(490 + keyConfInfos_.Count / 11 * 240, 14 + keyConfInfos_.Count % 11 * 27);
				Controls.Add(new Label() { Text = caption, Location = location, Size = new Size(140, 20) });
				Button button = new Button() { Location = location + new Size(142, -3), Size = new Size(90, 23), FlatStyle = FlatStyle.Flat, BackColor = BackColor };
				button.FlatAppearance.BorderColor = ForeColor;
				button.Click += keyButton__Click;
				button.MouseDown += keyButton__MouseDown;
				// Any mouse release clears captured_, so only the Click from the binding left
				// press is skipped.
				button.MouseUp += (sender, e) => captured_ = false;
				button.MouseWheel += keyButton__MouseWheel;
				Controls.Add(button);

				// This assumes the battery actions are consecutive in the enum from kBatteryShot
				// to kBatteryChange. The group decides which bindings Bind treats as clashing.
				bool battery = ControllableAction.kBatteryShot <= action && action <= ControllableAction.kBatteryChange;
				KeyConfInfo keyConfInfo = new KeyConfInfo(action, button, battery ? ControllableActionGroup.kBattery : ControllableActionGroup.kBattle);
				keyConfInfo.SetVirtualKey((int)GetField(action).GetValue(keyConfData));
				button.Tag = keyConfInfo;
				keyConfInfos_.Add(keyConfInfo);
			}
			UpdateKeys();
		}

		/// <summary>
		/// The KeyConfData field of an action: kMoveLeft is moveLeft_.
		/// </summary>
		private static FieldInfo GetField(ControllableAction action)
		{
			string name = action.ToString();
			// This skips the leading character of the name and lowercases the next one, so
			// kBatteryShot becomes batteryShot_. Every captioned action needs a field named this
			// way.
			return typeof(KeyConfData).GetField(char.ToLower(name[1]) + name.Substring(2) + "_");
		}

		private void UpdateKeys()
		{
			foreach (KeyConfInfo keyConfInfo in keyConfInfos_)
				keyConfInfo.Update(keyCaptions_, extendKeyCaptions_);
		}

		/// <summary>
		/// If several buttons were clicked into kEditting, the first in list order gets the input.
		/// </summary>
		private KeyConfInfo GetEditting()
			=> keyConfInfos_.Find(keyConfInfo => KeyConfInfo.Status.kEditting == keyConfInfo.GetState());

		/// <summary>
		/// Binds the code to the binding being edited. Another binding of its group that holds the
		/// code loses it and is shown as kActive until it is bound again.
		/// </summary>
		private void Bind(KeyConfInfo editting, int virtualKey)
		{
			foreach (KeyConfInfo keyConfInfo in keyConfInfos_)
			{
				// Clashes are only checked within one group, so an action in the battle group and
				// one in the battery group may share a key.
				if (keyConfInfo != editting && keyConfInfo.GetGroup() == editting.GetGroup() && keyConfInfo.GetVirtualKey() == virtualKey)
				{
					keyConfInfo.SetVirtualKey((int)ExtendKeys.kNone);
					keyConfInfo.SetState(KeyConfInfo.Status.kActive);
				}
			}
			editting.SetVirtualKey(virtualKey);
			// kWait ends editing; later input does nothing until the button is clicked again.
			editting.SetState(KeyConfInfo.Status.kWait);
			UpdateKeys();
		}

		private void keyButton__Click(object sender, EventArgs e)
		{
			// The left press that was just bound also raises Click on release; without this check,
			// the button would go back into editing.
			if (captured_)
				return;
			((KeyConfInfo)((Button)sender).Tag).SetState(KeyConfInfo.Status.kEditting);
			UpdateKeys();
		}

		private void Option_KeyDown(object sender, KeyEventArgs e)
		{
			KeyConfInfo editting = GetEditting();
			if (editting == null)
				return;
			// KeyPreview on the form lets this see keys before the focused button. Suppressing the
			// key keeps Space or Enter from also pressing that button.
			Bind(editting, (int)e.KeyCode);
			e.Handled = true;
			e.SuppressKeyPress = true;
		}

		private void keyButton__MouseDown(object sender, MouseEventArgs e)
		{
			KeyConfInfo editting = GetEditting();
			ExtendKeys extendKey;
			if (editting == null || !mouseKeys_.TryGetValue(e.Button, out extendKey))
				return;
			Bind(editting, (int)extendKey);
			// Only a left press is followed by a Click on the button, so only it sets captured_.
			captured_ = MouseButtons.Left == e.Button;
		}

		private void keyButton__MouseWheel(object sender, MouseEventArgs e)
		{
			KeyConfInfo editting = GetEditting();
			if (editting != null)
				Bind(editting, (int)(0 < e.Delta ? ExtendKeys.kMouseWheelUp : ExtendKeys.kMouseWheelDown));
		}

		private void buttonOk__Click(object sender, EventArgs e)
		{
			// Only fields of shown bindings are set; any others keep the values of a new
			// KeyConfData.
			KeyConfData keyConfData = new KeyConfData();
			foreach (KeyConfInfo keyConfInfo in keyConfInfos_)
				GetField(keyConfInfo.GetAction()).SetValue(keyConfData, keyConfInfo.GetVirtualKey());
			// The dialog stays open and nothing is saved while any action has no key.
			if (keyConfData.HasUnassignedKey())
			{
				MessageBox.Show(kUnassignedKeyMessage, Properties.Resources.kApplicationName);
				return;
			}

			optionCtrl_.SetDisplayMode(videoConfig_.GetResolution());
			optionCtrl_.SetWindowMode(videoConfig_.GetWindowMode());
			optionCtrl_.SetVSyncMode(videoConfig_.GetVSyncMode());
			optionCtrl_.SetGraphicsQuality(videoConfig_.GetGraphicsQuality());
			optionCtrl_.SetMouseSensitivity(trackBarMouseSensitivity_.Value);
			optionCtrl_.SetVisibleGamePadInfo(checkBoxGamePadInfo_.Checked);
			optionCtrl_.SetKeyConfData(keyConfData);
			// DialogResult is set before Close so the caller can tell OK from Cancel.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCancel__Click(object sender, EventArgs e)
		{
			// Nothing is written back, so the edits made in the dialog are dropped.
			Close();
		}
	}
}
