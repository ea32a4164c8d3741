namespace Launcher
{
    partial class VideoConfig : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelResolution_ = new System.Windows.Forms.Label();
            this.labelWindowMode_ = new System.Windows.Forms.Label();
            this.videoResolutionBox_ = new System.Windows.Forms.ComboBox();
            this.videoWindowModeBox_ = new System.Windows.Forms.ComboBox();
            this.videoVsyncModeBox_ = new System.Windows.Forms.ComboBox();
            this.labelVSyncMode_ = new System.Windows.Forms.Label();
            this.labelWindowModeRemark_ = new System.Windows.Forms.Label();
            this.trackBarGraphicsQuality_ = new System.Windows.Forms.TrackBar();
            this.labelGraphicsQualityHigh_ = new System.Windows.Forms.Label();
            this.labelGraphicsQualityLow_ = new System.Windows.Forms.Label();
            this.labelGraphicsQuality_ = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGraphicsQuality_)).BeginInit();
            this.SuspendLayout();
            // 
            // labelResolution_
            // 
            this.labelResolution_.Location = new System.Drawing.Point(3, 17);
            this.labelResolution_.Name = "labelResolution_";
            this.labelResolution_.Size = new System.Drawing.Size(183, 12);
            this.labelResolution_.TabIndex = 0;
            this.labelResolution_.Text = "*Resolution";
            // 
            // labelWindowMode_
            // 
            this.labelWindowMode_.Location = new System.Drawing.Point(204, 17);
            this.labelWindowMode_.Name = "labelWindowMode_";
            this.labelWindowMode_.Size = new System.Drawing.Size(185, 12);
            this.labelWindowMode_.TabIndex = 1;
            this.labelWindowMode_.Text = "*Window mode";
            // 
            // videoResolutionBox_
            // 
            this.videoResolutionBox_.BackColor = System.Drawing.Color.FromArgb(37, 37, 37);
            this.videoResolutionBox_.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.videoResolutionBox_.FormattingEnabled = true;
            this.videoResolutionBox_.Location = new System.Drawing.Point(3, 32);
            this.videoResolutionBox_.Name = "videoResolutionBox_";
            this.videoResolutionBox_.Size = new System.Drawing.Size(183, 20);
            this.videoResolutionBox_.TabIndex = 2;
            // 
            // videoWindowModeBox_
            // 
            this.videoWindowModeBox_.BackColor = System.Drawing.Color.FromArgb(37, 37, 37);
            this.videoWindowModeBox_.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.videoWindowModeBox_.FormattingEnabled = true;
            this.videoWindowModeBox_.Location = new System.Drawing.Point(206, 32);
            this.videoWindowModeBox_.Name = "videoWindowModeBox_";
            this.videoWindowModeBox_.Size = new System.Drawing.Size(183, 20);
            this.videoWindowModeBox_.TabIndex = 3;
            // 
            // videoVsyncModeBox_
            // 
            this.videoVsyncModeBox_.BackColor = System.Drawing.Color.FromArgb(37, 37, 37);
            this.videoVsyncModeBox_.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.videoVsyncModeBox_.FormattingEnabled = true;
            this.videoVsyncModeBox_.Location = new System.Drawing.Point(3, 131);
            this.videoVsyncModeBox_.Name = "videoVsyncModeBox_";
            this.videoVsyncModeBox_.Size = new System.Drawing.Size(183, 20);
            this.videoVsyncModeBox_.TabIndex = 4;
            // 
            // labelVSyncMode_
            // 
            this.labelVSyncMode_.Location = new System.Drawing.Point(3, 116);
            this.labelVSyncMode_.Name = "labelVSyncMode_";
            this.labelVSyncMode_.Size = new System.Drawing.Size(183, 12);
            this.labelVSyncMode_.TabIndex = 5;
            this.labelVSyncMode_.Text = "*VSync";
            // 
            // labelWindowModeRemark_
            // 
            this.labelWindowModeRemark_.Location = new System.Drawing.Point(206, 70);
            this.labelWindowModeRemark_.Name = "labelWindowModeRemark_";
            this.labelWindowModeRemark_.Size = new System.Drawing.Size(182, 136);
            this.labelWindowModeRemark_.TabIndex = 6;
            this.labelWindowModeRemark_.Text = "*Window mode remark";
            // 
            // trackBarGraphicsQuality_
            // 
            this.trackBarGraphicsQuality_.LargeChange = 1;
            this.trackBarGraphicsQuality_.Location = new System.Drawing.Point(4, 236);
            this.trackBarGraphicsQuality_.Maximum = 4;
            this.trackBarGraphicsQuality_.Name = "trackBarGraphicsQuality_";
            this.trackBarGraphicsQuality_.Size = new System.Drawing.Size(385, 45);
            this.trackBarGraphicsQuality_.TabIndex = 7;
            // 
            // labelGraphicsQualityHigh_
            // 
            this.labelGraphicsQualityHigh_.Location = new System.Drawing.Point(314, 284);
            this.labelGraphicsQualityHigh_.Name = "labelGraphicsQualityHigh_";
            this.labelGraphicsQualityHigh_.Size = new System.Drawing.Size(78, 19);
            this.labelGraphicsQualityHigh_.TabIndex = 8;
            this.labelGraphicsQualityHigh_.Text = "*High";
            this.labelGraphicsQualityHigh_.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelGraphicsQualityLow_
            // 
            this.labelGraphicsQualityLow_.Location = new System.Drawing.Point(3, 284);
            this.labelGraphicsQualityLow_.Name = "labelGraphicsQualityLow_";
            this.labelGraphicsQualityLow_.Size = new System.Drawing.Size(104, 19);
            this.labelGraphicsQualityLow_.TabIndex = 9;
            this.labelGraphicsQualityLow_.Text = "*Low";
            // 
            // labelGraphicsQuality_
            // 
            this.labelGraphicsQuality_.Location = new System.Drawing.Point(1, 206);
            this.labelGraphicsQuality_.Name = "labelGraphicsQuality_";
            this.labelGraphicsQuality_.Size = new System.Drawing.Size(383, 27);
            this.labelGraphicsQuality_.TabIndex = 10;
            this.labelGraphicsQuality_.Text = "*Graphics quality settings";
            // 
            // VideoConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(37, 37, 37);
            this.Controls.Add(this.labelGraphicsQuality_);
            this.Controls.Add(this.labelGraphicsQualityLow_);
            this.Controls.Add(this.labelGraphicsQualityHigh_);
            this.Controls.Add(this.trackBarGraphicsQuality_);
            this.Controls.Add(this.labelWindowModeRemark_);
            this.Controls.Add(this.labelVSyncMode_);
            this.Controls.Add(this.videoVsyncModeBox_);
            this.Controls.Add(this.videoWindowModeBox_);
            this.Controls.Add(this.videoResolutionBox_);
            this.Controls.Add(this.labelWindowMode_);
            this.Controls.Add(this.labelResolution_);
            this.ForeColor = System.Drawing.Color.FromArgb(255, 102, 0);
            this.Name = "VideoConfig";
            this.Size = new System.Drawing.Size(392, 393);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarGraphicsQuality_)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelResolution_;
        private System.Windows.Forms.Label labelWindowMode_;
        private System.Windows.Forms.ComboBox videoResolutionBox_;
        private System.Windows.Forms.ComboBox videoWindowModeBox_;
        private System.Windows.Forms.ComboBox videoVsyncModeBox_;
        private System.Windows.Forms.Label labelVSyncMode_;
        private System.Windows.Forms.Label labelWindowModeRemark_;
        private System.Windows.Forms.TrackBar trackBarGraphicsQuality_;
        private System.Windows.Forms.Label labelGraphicsQualityHigh_;
        private System.Windows.Forms.Label labelGraphicsQualityLow_;
        private System.Windows.Forms.Label labelGraphicsQuality_;
    }
}
