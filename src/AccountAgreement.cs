/*
 * A modal yes/no dialog with a dark theme. It shows one of two resource messages, chosen by Mode,
 * along with the Steam persona name in a read-only box. Each button stores its answer in result_
 * and closes the form. Closing it any other way keeps the default No, so callers read result_
 * after ShowDialog returns.
 */
using System;
using System.Windows.Forms;

namespace Launcher
{
/// <summary>
/// 保存データの引き継ぎ確認
/// </summary>
	public class AccountAgreement : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonYes_;
		private System.Windows.Forms.Button buttonNo_;
		private System.Windows.Forms.Label labelMainText_;
		private System.Windows.Forms.Label labelSteamAccount_;
		private System.Windows.Forms.TextBox textSteamAccount_;

		/// 動作の種別
		public enum Mode
		{
			/// 続けますかダイアログ
			kCreateNewUser = 0,
			/// すり替えダイアログ
			kChangeXUID,
		};
		
		/// <summary>
		/// 結果が入っている
		/// </summary>
		public DialogResult result_ { get; private set; }

		private Mode mode_;
		
		public AccountAgreement(Mode mode)
		{
			// InitializeComponent must run first so the controls exist before the designer
			// placeholder texts are replaced with resource strings.
			InitializeComponent();

			// form
			result_ = DialogResult.No;
			mode_ = mode;
			
			// constants
			switch(mode)
			{
			// A Mode value outside these two cases leaves the placeholder message text in place.
			case Mode.kCreateNewUser:
				labelMainText_.Text =  Properties.Resources.XXXXX00238;
				break;
			case Mode.kChangeXUID:
				labelMainText_.Text =  Properties.Resources.XXXXX00190;
				break;
			}
			labelSteamAccount_.Text = Properties.Resources.XXXXX00254;
			buttonNo_.Text  = Properties.Resources.XXXXX00193;
			buttonYes_.Text = Properties.Resources.XXXXX00192;
			
			// get data
			string steamAccount;
			// The persona name arrives through an out parameter and is shown unchanged.
			LauncherDll.SteamAPI_GetPersonaName(out steamAccount);
			textSteamAccount_.Text = steamAccount;
		}

		private void buttonYes__Click(object sender, EventArgs e)
		{
			result_ = DialogResult.Yes;
			
			Close();
		}

		private void buttonNo__Click(object sender, EventArgs e)
		{
			result_ = DialogResult.No;
			
			Close();
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			buttonYes_ = new Button();
			buttonNo_ = new Button();
			labelMainText_ = new Label();
			labelSteamAccount_ = new Label();
			textSteamAccount_ = new TextBox();
			SuspendLayout();
			// 
			// buttonYes_
			// 
			buttonYes_.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
			buttonYes_.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(63, 63, 63);
			buttonYes_.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(63, 63, 63);
			buttonYes_.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonYes_.Location = new System.Drawing.Point(51, 311);
			buttonYes_.Name = "buttonYes_";
			buttonYes_.Size = new System.Drawing.Size(120, 27);
			buttonYes_.TabIndex = 0;
			buttonYes_.Text = "Yes";
			buttonYes_.UseVisualStyleBackColor = true;
			buttonYes_.Click += new System.EventHandler(this.buttonYes__Click);
			// 
			// buttonNo_
			// 
			buttonNo_.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
			buttonNo_.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(63, 63, 63);
			buttonNo_.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(63, 63, 63);
			buttonNo_.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonNo_.Location = new System.Drawing.Point(251, 311);
			buttonNo_.Name = "buttonNo_";
			buttonNo_.Size = new System.Drawing.Size(120, 27);
			buttonNo_.TabIndex = 1;
			buttonNo_.Text = "No";
			buttonNo_.UseVisualStyleBackColor = true;
			buttonNo_.Click += new System.EventHandler(this.buttonNo__Click);
			// 
			// labelMainText_
			// 
			labelMainText_.Location = new System.Drawing.Point(12, 10);
			labelMainText_.Name = "labelMainText_";
			labelMainText_.Size = new System.Drawing.Size(402, 117);
			labelMainText_.TabIndex = 2;
			labelMainText_.Text = "message(dummy)";
			// 
			// labelSteamAccount_
			// 
			labelSteamAccount_.Location = new System.Drawing.Point(12, 153);
			labelSteamAccount_.Name = "labelSteamAccount_";
			labelSteamAccount_.Size = new System.Drawing.Size(402, 21);
			labelSteamAccount_.TabIndex = 3;
			labelSteamAccount_.Text = "Steam account(dummy)";
			// 
			// textSteamAccount_
			// 
			textSteamAccount_.BackColor = System.Drawing.Color.FromArgb(37, 37, 37);
			textSteamAccount_.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
			textSteamAccount_.Location = new System.Drawing.Point(12, 177);
			textSteamAccount_.Name = "textSteamAccount_";
			textSteamAccount_.ReadOnly = true;
			textSteamAccount_.Size = new System.Drawing.Size(402, 20);
			textSteamAccount_.TabIndex = 5;
			// 
			// AccountAgreement
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.FromArgb(37, 37, 37);
			BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			ClientSize = new System.Drawing.Size(426, 356);
			Controls.Add(textSteamAccount_);
			Controls.Add(labelSteamAccount_);
			Controls.Add(labelMainText_);
			Controls.Add(buttonNo_);
			Controls.Add(buttonYes_);
			Cursor = System.Windows.Forms.Cursors.Default;
			ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
			Name = "AccountAgreement";
			Text = "AccountAgreement";
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
