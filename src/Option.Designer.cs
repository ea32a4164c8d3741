using System.Collections.Generic;
using System.Windows.Forms;

namespace Launcher
{
    partial class Option
    {
        /// <summary>
        /// 必要なデザイナー変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The caption of each key binding; the two camera zooms have none, and no button.
        /// </summary>
        private static readonly Dictionary<ControllableAction, string> actionCaptions_ = new Dictionary<ControllableAction, string>()
        {
            { ControllableAction.kMoveLeft, "Move left" },
            { ControllableAction.kMoveFront, "Move forward" },
            { ControllableAction.kMoveRight, "Move right" },
            { ControllableAction.kMoveBack, "Move back" },
            { ControllableAction.kAttack, "Attack" },
            { ControllableAction.kSuperAttack, "Super attack" },
            { ControllableAction.kSkillA, "Skill A" },
            { ControllableAction.kSkillB, "Skill B" },
            { ControllableAction.kSkillY, "Skill Y" },
            { ControllableAction.kChangeSkill, "Change skill" },
            { ControllableAction.kChangeSkillA1, "Skill A 1" },
            { ControllableAction.kChangeSkillA2, "Skill A 2" },
            { ControllableAction.kChangeSkillA3, "Skill A 3" },
            { ControllableAction.kChangeSkillB1, "Skill B 1" },
            { ControllableAction.kChangeSkillB2, "Skill B 2" },
            { ControllableAction.kChangeSkillB3, "Skill B 3" },
            { ControllableAction.kChangeSkillY1, "Skill Y 1" },
            { ControllableAction.kChangeSkillY2, "Skill Y 2" },
            { ControllableAction.kChangeSkillY3, "Skill Y 3" },
            { ControllableAction.kGuardShot, "Guard shot" },
            { ControllableAction.kSpAction, "Special action" },
            { ControllableAction.kCameraReset, "Camera reset" },
            { ControllableAction.kGameMenu, "Game menu" },
            { ControllableAction.kMapMenu, "Map menu" },
            { ControllableAction.kVoiceMacro, "Voice" },
            { ControllableAction.kVoiceMacroTop, "Voice up" },
            { ControllableAction.kVoiceMacroLeft, "Voice left" },
            { ControllableAction.kVoiceMacroRight, "Voice right" },
            { ControllableAction.kVoiceMacroBottom, "Voice down" },
            { ControllableAction.kBatteryShot, "Battery shot" },
            { ControllableAction.kBatteryReload, "Battery reload" },
            { ControllableAction.kBatteryChange, "Battery change" },
            { ControllableAction.kSkillChangeMouse, "Change skill (mouse)" },
        };

        /// <summary>
        /// Captions of the keys that ToUnicode gives no character for.
        /// </summary>
        private static readonly Dictionary<Keys, string> keyCaptions_ = new Dictionary<Keys, string>()
        {
            { Keys.Escape, "Esc" }, { Keys.Space, "Space" }, { Keys.Tab, "Tab" }, { Keys.Enter, "Enter" },
            { Keys.Back, "Back" }, { Keys.CapsLock, "Caps" }, { Keys.Insert, "Ins" }, { Keys.Delete, "Del" },
            { Keys.Home, "Home" }, { Keys.End, "End" }, { Keys.PageUp, "PgUp" }, { Keys.PageDown, "PgDn" },
            { Keys.Up, "Up" }, { Keys.Down, "Down" }, { Keys.Left, "Left" }, { Keys.Right, "Right" },
            { Keys.F1, "F1" }, { Keys.F2, "F2" }, { Keys.F3, "F3" }, { Keys.F4, "F4" },
            { Keys.F5, "F5" }, { Keys.F6, "F6" }, { Keys.F7, "F7" }, { Keys.F8, "F8" },
            { Keys.F9, "F9" }, { Keys.F10, "F10" }, { Keys.F11, "F11" }, { Keys.F12, "F12" },
            { Keys.ShiftKey, "Shift" }, { Keys.LShiftKey, "L Shift" }, { Keys.RShiftKey, "R Shift" },
            { Keys.ControlKey, "Ctrl" }, { Keys.LControlKey, "L Ctrl" }, { Keys.RControlKey, "R Ctrl" },
            { Keys.Menu, "Alt" }, { Keys.LMenu, "L Alt" }, { Keys.RMenu, "R Alt" },
            { Keys.NumPad0, "Num 0" }, { Keys.NumPad1, "Num 1" }, { Keys.NumPad2, "Num 2" }, { Keys.NumPad3, "Num 3" },
            { Keys.NumPad4, "Num 4" }, { Keys.NumPad5, "Num 5" }, { Keys.NumPad6, "Num 6" }, { Keys.NumPad7, "Num 7" },
            { Keys.NumPad8, "Num 8" }, { Keys.NumPad9, "Num 9" }, { Keys.Multiply, "Num *" }, { Keys.Add, "Num +" },
            { Keys.Subtract, "Num -" }, { Keys.Decimal, "Num ." }, { Keys.Divide, "Num /" }, { Keys.NumLock, "NumLock" },
        };

        private static readonly Dictionary<ExtendKeys, string> extendKeyCaptions_ = new Dictionary<ExtendKeys, string>()
        {
            { ExtendKeys.kMouseLButton, "Left click" },
            { ExtendKeys.kMouseRButton, "Right click" },
            { ExtendKeys.kMouseMButton, "Wheel click" },
            { ExtendKeys.kMouseX1Button, "Mouse X1" },
            { ExtendKeys.kMouseX2Button, "Mouse X2" },
            { ExtendKeys.kMouseWheelUp, "Wheel up" },
            { ExtendKeys.kMouseWheelDown, "Wheel down" },
        };

        private const string kUnassignedKeyMessage = "Every action needs a key.";

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.videoConfig_ = new VideoConfig();
            this.labelMouseSensitivity_ = new System.Windows.Forms.Label();
            this.trackBarMouseSensitivity_ = new System.Windows.Forms.TrackBar();
            this.checkBoxGamePadInfo_ = new System.Windows.Forms.CheckBox();
            this.buttonOk_ = new System.Windows.Forms.Button();
            this.buttonCancel_ = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMouseSensitivity_)).BeginInit();
            this.SuspendLayout();
            // 
            // videoConfig_
            // 
            this.videoConfig_.Location = new System.Drawing.Point(12, 12);
            this.videoConfig_.Name = "videoConfig_";
            this.videoConfig_.Size = new System.Drawing.Size(470, 310);
            this.videoConfig_.TabIndex = 0;
            // 
            // labelMouseSensitivity_
            // 
            this.labelMouseSensitivity_.Location = new System.Drawing.Point(15, 325);
            this.labelMouseSensitivity_.Name = "labelMouseSensitivity_";
            this.labelMouseSensitivity_.Size = new System.Drawing.Size(383, 15);
            this.labelMouseSensitivity_.TabIndex = 1;
            this.labelMouseSensitivity_.Text = "Mouse sensitivity";
            // 
            // trackBarMouseSensitivity_
            // 
            this.trackBarMouseSensitivity_.LargeChange = 1;
            this.trackBarMouseSensitivity_.Location = new System.Drawing.Point(15, 343);
            this.trackBarMouseSensitivity_.Minimum = 1;
            this.trackBarMouseSensitivity_.Maximum = 10;
            this.trackBarMouseSensitivity_.Name = "trackBarMouseSensitivity_";
            this.trackBarMouseSensitivity_.Size = new System.Drawing.Size(385, 45);
            this.trackBarMouseSensitivity_.TabIndex = 2;
            // 
            // checkBoxGamePadInfo_
            // 
            this.checkBoxGamePadInfo_.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBoxGamePadInfo_.Location = new System.Drawing.Point(15, 395);
            this.checkBoxGamePadInfo_.Name = "checkBoxGamePadInfo_";
            this.checkBoxGamePadInfo_.Size = new System.Drawing.Size(383, 20);
            this.checkBoxGamePadInfo_.TabIndex = 3;
            this.checkBoxGamePadInfo_.Text = "Show game pad info";
            // 
            // buttonOk_
            // 
            this.buttonOk_.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.buttonOk_.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(63, 63, 63);
            this.buttonOk_.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(63, 63, 63);
            this.buttonOk_.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonOk_.Location = new System.Drawing.Point(800, 420);
            this.buttonOk_.Name = "buttonOk_";
            this.buttonOk_.Size = new System.Drawing.Size(120, 27);
            this.buttonOk_.TabIndex = 4;
            this.buttonOk_.Text = "OK";
            this.buttonOk_.UseVisualStyleBackColor = true;
            this.buttonOk_.Click += new System.EventHandler(this.buttonOk__Click);
            // 
            // buttonCancel_
            // 
            this.buttonCancel_.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.buttonCancel_.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(63, 63, 63);
            this.buttonCancel_.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(63, 63, 63);
            this.buttonCancel_.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel_.Location = new System.Drawing.Point(925, 420);
            this.buttonCancel_.Name = "buttonCancel_";
            this.buttonCancel_.Size = new System.Drawing.Size(120, 27);
            this.buttonCancel_.TabIndex = 5;
            this.buttonCancel_.Text = "Cancel";
            this.buttonCancel_.UseVisualStyleBackColor = true;
            this.buttonCancel_.Click += new System.EventHandler(this.buttonCancel__Click);
            // 
            // Option
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(37, 37, 37);
            this.ClientSize = new System.Drawing.Size(1210, 460);
            this.Controls.Add(this.buttonCancel_);
            this.Controls.Add(this.buttonOk_);
            this.Controls.Add(this.checkBoxGamePadInfo_);
            this.Controls.Add(this.trackBarMouseSensitivity_);
            this.Controls.Add(this.labelMouseSensitivity_);
            this.Controls.Add(this.videoConfig_);
            this.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Option";
            this.Text = "Option";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Option_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.keyButton__MouseDown);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.keyButton__MouseWheel);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMouseSensitivity_)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private VideoConfig videoConfig_;
        private System.Windows.Forms.Label labelMouseSensitivity_;
        private System.Windows.Forms.TrackBar trackBarMouseSensitivity_;
        private System.Windows.Forms.CheckBox checkBoxGamePadInfo_;
        private System.Windows.Forms.Button buttonOk_;
        private System.Windows.Forms.Button buttonCancel_;
    }
}
