/*
 * The main launcher window. At construction it loads options from Steam remote storage, or from
 * the local file if there is no remote one. It also gets a Steam auth ticket, deletes a remote
 * refresh-token file if one exists, and fits the display resolution to the options. Play saves the
 * options and asks AccountCtrl whether the user exists; it may then confirm with AccountAgreement
 * and create or restart save data before starting the executable with the ticket and user ID. Exit
 * saves the options and closes.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Launcher
{
/// <summary>
/// メインフォーム(Launcher)
/// </summary>
	public class Launcher : Form
	{
		// fields
		private OptionCtrl optionCtrl_;
		/// <summary>
		/// Both fields are reassigned by AccountCtrl through ref/out in CheckUserOnGameServer, so
		/// LaunchApplication uses whatever values the latest check left.
		/// </summary>
		private SteamAuthTicket steamAuthTicket_;
		private PolluxUserID polluxUserID_;
		
/// <summary>
/// 必要なデザイナー変数
/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictureBox_;
		private System.Windows.Forms.Button buttonPlay_;
		private System.Windows.Forms.Button buttonOption_;
		private System.Windows.Forms.Button buttonExit_;
        
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Launcher()
		{
			InitializeComponent();
			
			// constants
			buttonPlay_.Text		= Properties.Resources.XXXXX00001;
			buttonOption_.Text		= Properties.Resources.XXXXX00002;
			buttonExit_.Text		= Properties.Resources.XXXXX00003;

			// インスタンス作成
			optionCtrl_ = new OptionCtrl();

			// オプション読込(Steamから)
			if(LauncherDll.SteamAPI_RemoteStorageFileExist(Properties.Resources.kLauncherOptionFileName))
			{
				// The remote copy wins when both files exist. A load failure only shows a message,
				// and startup continues with whatever optionCtrl_ holds.
				if(!optionCtrl_.LoadFromRemoteStorage(Properties.Resources.kLauncherOptionFileName))
				{
					MessageBox.Show(Properties.Resources.XXXXX00024, Properties.Resources.kErrorTitle, MessageBoxButtons.OK);
				}
			}
			// オプション読込(ローカルから)
			else if(LauncherDll.SteamAPI_IsFileExist(Properties.Resources.kLauncherOptionFileName))
			{
				if(!optionCtrl_.LoadFromLocalDisk(Properties.Resources.kLauncherOptionFileName))
				{
					MessageBox.Show(Properties.Resources.XXXXX00024, Properties.Resources.kErrorTitle, MessageBoxButtons.OK);
				}
			}

			// SteamAuthTicket取得
			string steamAuthTicket;
			LauncherDll.SteamAPI_GetSteamAuthTicket(out steamAuthTicket);
			steamAuthTicket_ = new SteamAuthTicket(steamAuthTicket);

			// PolluxUserID初期化
			if(LauncherDll.SteamAPI_RemoteStorageFileExist(Properties.Resources.kLauncherRefreshTokenFileName))
			{
				// An existing remote refresh-token file is removed before the user ID object is
				// built.
				LauncherDll.SteamAPI_RemoteStorageFileDelete(Properties.Resources.kLauncherRefreshTokenFileName);
			}
			else
			{
				LauncherDll.SteamAPI_IsFileExist(Properties.Resources.kLauncherRefreshTokenFileName);
			}
			polluxUserID_ = new PolluxUserID("");
			
			// Form
			pictureBox_.Image = Properties.Resources.pict_title;
            SetTitle();
			// This must follow option loading, because it reads the stored display mode.
			AdjustResolution();
		}

		/// <summary>
		/// アプリケーション名とバージョンをタイトルにセットする
		/// </summary>
		private void SetTitle()
		{
			LauncherDll.HW_SystemInformation systemInformation = LauncherDll.GetSystemInformation();
			// For example, versionMajor 1, versionTitleUpdate 2 and versionMinor 3 give the
			// application name followed by " ver.1.2.3"; the middle number is versionTitleUpdate.
			this.Text = Properties.Resources.kApplicationName + string.Format(" ver.{0}.{1}.{2}", 
				systemInformation.versionMajor, systemInformation.versionTitleUpdate, systemInformation.versionMinor);
		}

		// ディスプレイ解像度調整
		private void AdjustResolution()
		{
			VideoConfig videoConfig = new VideoConfig();
			// SetResolution receives the option's display mode after enumeration, and the
			// resolution VideoConfig ends with is written back into the options.
			videoConfig.EnumResolution();

			// オプションより、design解像度を取得し、フィットした解像度を設定してもらう。
			videoConfig.SetResolution(optionCtrl_.GetDisplayMode());

			// オプションに反映する。
			optionCtrl_.SetDisplayMode(videoConfig.GetResolution());
		}
		
		/// <summary>
		/// .resxから取ってくる
		/// </summary>
		public static string GetStringFromResource(string label)
		{
			string response;

			// GetString returns null for an unknown label, so only exceptions, such as one for a
			// null label, reach the catch and yield the fixed text.
			try
			{
				// find
				response = Properties.Resources.ResourceManager.GetString(label, Properties.Resources.Culture);
			}
			catch
			{
				response = "resource not found.";
			}

			return response;
		}
		
		/// <summary>
		/// オプション画面を表示する
		/// </summary>
		private void optionButton__Click(object sender, EventArgs e)
		{
			// Optionフォームを表示
			Option option = new Option(optionCtrl_);
			// ShowDialog blocks until the option form closes. That form is handed the shared
			// optionCtrl_, which Play and Exit later save. Modal forms are not disposed on close,
			// hence the explicit Dispose.
			option.ShowDialog();
			option.Dispose();
		}
		
		/// <summary>
		/// オプション保存
		/// </summary>
		private void SaveOption()
		{
			// nop
			if(null == optionCtrl_ || optionCtrl_.SaveToRemoteStorage(Properties.Resources.kLauncherOptionFileName)) { return;}

			// error
			MessageBox.Show(Properties.Resources.XXXXX00257, Properties.Resources.kApplicationName);
		}
		
		/// <summary>
		/// ゲーム開始
		/// </summary>
		private void LaunchApplication()
		{
			DisplayMode displayMode = optionCtrl_.GetDisplayMode();
			// A display mode that LauncherDll rejects shows a message, and nothing is started.
			if(!LauncherDll.CheckDisplayMode((UInt32)displayMode.width_, (UInt32)displayMode.height_, (UInt32)displayMode.hz_))
			{
				MessageBox.Show(Properties.Resources.XXXXX00246, Properties.Resources.kApplicationName);
				return;
			}
			
			// .exeがない
			if(File.Exists(Properties.Resources.kExeFilePath) == false)
			{
				MessageBox.Show(string.Format(Properties.Resources.kErrorNotFoundExeFormat, Properties.Resources.kExeFilePath), Properties.Resources.kApplicationName);
				return;
			}
			
			// 起動データを渡してゲームを起動する
			if(!LauncherDll.CreateProcessWithBlowfish(Properties.Resources.kExeFilePath, new GameStartupData(steamAuthTicket_, polluxUserID_).GetBytes()))
			{
				MessageBox.Show(string.Format(Properties.Resources.kErrorNotFoundExeFormat, Properties.Resources.kExeFilePath), Properties.Resources.kApplicationName);
			}
		}
		
		/// <summary>
		/// ゲームサーバー上でユーザーが存在するかどうかのチェック
		/// </summary>
		public bool CheckUserOnGameServer(LaunchApplicationDelegate launch)
		{
			// kCorrect launches directly. Both mismatch results ask for confirmation, then restart
			// or create save data, and launch only if that returns kCorrect. Any other result
			// returns false. A confirmed restart or creation that does not return kCorrect still
			// returns true without launching.
			switch(AccountCtrl.UserExistence(ref steamAuthTicket_, out polluxUserID_))
			{
			case AccountCtrl.ResultCoreSaveData.kCorrect:
				// 正常
				if(launch != null){launch();}
				break;
			case AccountCtrl.ResultCoreSaveData.kUnmatchXUID:
				// XUIDが一致しない
				{
					// display change confirmation popup
					AccountAgreement accountAgreement = new AccountAgreement(AccountAgreement.Mode.kChangeXUID);
					accountAgreement.ShowDialog();
					// result_ is a plain auto-property, so it can still be read after Dispose.
					accountAgreement.Dispose();

					// 確認
					// 取り消しなら
					if(DialogResult.No == accountAgreement.result_){return false;}
					// 取り替え工事
					if(AccountCtrl.ResultCoreSaveData.kCorrect == AccountCtrl.RestartSaveData(ref steamAuthTicket_, out polluxUserID_))
					{
						// オプション入ってるフォルダを削除する
						string folder;
						// The folder removal and the re-save run only after a successful restart
						// with the folder path obtained.
						if(LauncherDll.SteamAPI_GetUserDataFolder(out folder))
						{
							LauncherDll.RemoveDirectory(folder, true);
							// 再度オプションを保存する
							SaveOption();
						}
						// ゲーム開始
						if(launch != null){launch();}
					}
				}
				break;
			case AccountCtrl.ResultCoreSaveData.kUnmatchSteamIDxXUID:
				// Steam IDに対応したアカウントが無い
				{
					// display change confirmation popup
					AccountAgreement accountAgreement = new AccountAgreement(AccountAgreement.Mode.kCreateNewUser);
					accountAgreement.ShowDialog();
					accountAgreement.Dispose();
					
					// 確認
					// 取り消しなら
					if(DialogResult.No == accountAgreement.result_){return false;}
					// 新規ユーザー作成
					if(AccountCtrl.ResultCoreSaveData.kCorrect == AccountCtrl.CreateSaveData(ref steamAuthTicket_, out polluxUserID_))
					{
						// ゲーム開始
						if(launch != null){launch();}
					}
				}
				break;
			default:
				// error
				return false;
			}
			
			return true;
		}
		
		private void playButton__Click(object sender, EventArgs e)
		{
			// オプション保存
			SaveOption();
			
			// Options are saved before the server check, so they persist even if the check or
			// launch fails.
			CheckUserOnGameServer(LaunchApplication);
		}
		
		private void exitButton__Click(object sender, EventArgs e)
		{
			// オプション保存
			SaveOption();
			
			// アプリケーション終了
			Close();
		}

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

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			pictureBox_ = new PictureBox();
			buttonPlay_ = new Button();
			buttonOption_ = new Button();
			buttonExit_ = new Button();
			((System.ComponentModel.ISupportInitialize)pictureBox_).BeginInit();
			SuspendLayout();
			// 
			// pictureBox_
			// 
			pictureBox_.BackColor = System.Drawing.SystemColors.ControlLightLight;
			pictureBox_.Location = new System.Drawing.Point(12, 13);
			pictureBox_.Name = "pictureBox_";
			pictureBox_.Size = new System.Drawing.Size(427, 260);
			pictureBox_.TabIndex = 0;
			pictureBox_.TabStop = false;
			// 
			// buttonPlay_
			// 
			buttonPlay_.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
			buttonPlay_.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(63, 63, 63);
			buttonPlay_.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(63, 63, 63);
			buttonPlay_.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonPlay_.Location = new System.Drawing.Point(12, 280);
			buttonPlay_.Name = "buttonPlay_";
			buttonPlay_.Size = new System.Drawing.Size(426, 39);
			buttonPlay_.TabIndex = 1;
			buttonPlay_.Text = "Play";
			buttonPlay_.UseVisualStyleBackColor = false;
			buttonPlay_.Click += new System.EventHandler(playButton__Click);
			// 
			// buttonOption_
			// 
			buttonOption_.BackColor = System.Drawing.Color.FromArgb(37, 37, 37);
			buttonOption_.Cursor = System.Windows.Forms.Cursors.Default;
			buttonOption_.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
			buttonOption_.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(63, 63, 63);
			buttonOption_.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(63, 63, 63);
			buttonOption_.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonOption_.Location = new System.Drawing.Point(13, 325);
			buttonOption_.Name = "buttonOption_";
			buttonOption_.Size = new System.Drawing.Size(426, 39);
			buttonOption_.TabIndex = 2;
			buttonOption_.Text = "Option";
			buttonOption_.UseVisualStyleBackColor = false;
			buttonOption_.Click += new System.EventHandler(optionButton__Click);
			// 
			// buttonExit_
			// 
			buttonExit_.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 102, 0);
			buttonExit_.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(63, 63, 63);
			buttonExit_.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(63, 63, 63);
			buttonExit_.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			buttonExit_.Location = new System.Drawing.Point(13, 370);
			buttonExit_.Name = "buttonExit_";
			buttonExit_.Size = new System.Drawing.Size(426, 39);
			buttonExit_.TabIndex = 3;
			buttonExit_.Text = "Exit";
			buttonExit_.UseVisualStyleBackColor = true;
			buttonExit_.Click += new System.EventHandler(this.exitButton__Click);
			// 
			// Launcher
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.Color.FromArgb(37, 37, 37);
			ClientSize = new System.Drawing.Size(450, 424);
			Controls.Add(buttonExit_);
			Controls.Add(buttonOption_);
			Controls.Add(buttonPlay_);
			Controls.Add(pictureBox_);
			ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			Name = "Launcher";
			Text = "HappyWars";
			((System.ComponentModel.ISupportInitialize)pictureBox_).EndInit();
			ResumeLayout(false);

		}
		#endregion
    }
}
