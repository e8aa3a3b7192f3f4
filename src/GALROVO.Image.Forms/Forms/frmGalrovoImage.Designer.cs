namespace GALROVO.Image.Forms
{
    partial class frmGalrovoImage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGalrovoImage));
            this.webcamGroupBox = new System.Windows.Forms.GroupBox();
            this.txtFocus = new System.Windows.Forms.TextBox();
            this.txtTilt = new System.Windows.Forms.TextBox();
            this.txtIris = new System.Windows.Forms.TextBox();
            this.txtZoom = new System.Windows.Forms.TextBox();
            this.lblTilt = new System.Windows.Forms.Label();
            this.lblIris = new System.Windows.Forms.Label();
            this.lblZoom = new System.Windows.Forms.Label();
            this.lblFocus = new System.Windows.Forms.Label();
            this.btnStopCapture = new System.Windows.Forms.Button();
            this.btnStartCapture = new System.Windows.Forms.Button();
            this.btnCapture = new System.Windows.Forms.Button();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.cboResolutions = new System.Windows.Forms.ComboBox();
            this.lblResolutions = new System.Windows.Forms.Label();
            this.cboDevices = new System.Windows.Forms.ComboBox();
            this.lblDevices = new System.Windows.Forms.Label();
            this.picture = new System.Windows.Forms.PictureBox();
            this.imageGroupBox = new System.Windows.Forms.GroupBox();
            this.txtSimilarity = new System.Windows.Forms.TextBox();
            this.lblSimilarity = new System.Windows.Forms.Label();
            this.txtOCR = new System.Windows.Forms.TextBox();
            this.txtThreshold = new System.Windows.Forms.TextBox();
            this.lblThreshold = new System.Windows.Forms.Label();
            this.btnOCR = new System.Windows.Forms.Button();
            this.txtIgnoredWords = new System.Windows.Forms.TextBox();
            this.lblIgnoredWords = new System.Windows.Forms.Label();
            this.txtExpectedWords = new System.Windows.Forms.TextBox();
            this.lblExpectedResult = new System.Windows.Forms.Label();
            this.btnCutImage = new System.Windows.Forms.Button();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.lblHeight = new System.Windows.Forms.Label();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.lblWidth = new System.Windows.Forms.Label();
            this.txtTop = new System.Windows.Forms.TextBox();
            this.lblTop = new System.Windows.Forms.Label();
            this.txtLeft = new System.Windows.Forms.TextBox();
            this.lblLeft = new System.Windows.Forms.Label();
            this.btnLoadImage = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnConfigDevice = new System.Windows.Forms.Button();
            this.webcamGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture)).BeginInit();
            this.imageGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // webcamGroupBox
            // 
            this.webcamGroupBox.Controls.Add(this.btnConfigDevice);
            this.webcamGroupBox.Controls.Add(this.txtFocus);
            this.webcamGroupBox.Controls.Add(this.txtTilt);
            this.webcamGroupBox.Controls.Add(this.txtIris);
            this.webcamGroupBox.Controls.Add(this.txtZoom);
            this.webcamGroupBox.Controls.Add(this.lblTilt);
            this.webcamGroupBox.Controls.Add(this.lblIris);
            this.webcamGroupBox.Controls.Add(this.lblZoom);
            this.webcamGroupBox.Controls.Add(this.lblFocus);
            this.webcamGroupBox.Controls.Add(this.btnStopCapture);
            this.webcamGroupBox.Controls.Add(this.btnStartCapture);
            this.webcamGroupBox.Controls.Add(this.btnCapture);
            this.webcamGroupBox.Controls.Add(this.txtFilePath);
            this.webcamGroupBox.Controls.Add(this.lblFilePath);
            this.webcamGroupBox.Controls.Add(this.cboResolutions);
            this.webcamGroupBox.Controls.Add(this.lblResolutions);
            this.webcamGroupBox.Controls.Add(this.cboDevices);
            this.webcamGroupBox.Controls.Add(this.lblDevices);
            this.webcamGroupBox.Location = new System.Drawing.Point(12, 12);
            this.webcamGroupBox.Name = "webcamGroupBox";
            this.webcamGroupBox.Size = new System.Drawing.Size(415, 171);
            this.webcamGroupBox.TabIndex = 0;
            this.webcamGroupBox.TabStop = false;
            this.webcamGroupBox.Text = "Web Cam";
            // 
            // txtFocus
            // 
            this.txtFocus.Location = new System.Drawing.Point(12, 140);
            this.txtFocus.Name = "txtFocus";
            this.txtFocus.Size = new System.Drawing.Size(45, 20);
            this.txtFocus.TabIndex = 16;
            this.txtFocus.Text = "6";
            // 
            // txtTilt
            // 
            this.txtTilt.Location = new System.Drawing.Point(203, 140);
            this.txtTilt.Name = "txtTilt";
            this.txtTilt.Size = new System.Drawing.Size(45, 20);
            this.txtTilt.TabIndex = 15;
            this.txtTilt.Text = "1";
            // 
            // txtIris
            // 
            this.txtIris.Location = new System.Drawing.Point(136, 140);
            this.txtIris.Name = "txtIris";
            this.txtIris.Size = new System.Drawing.Size(45, 20);
            this.txtIris.TabIndex = 14;
            this.txtIris.Text = "5";
            // 
            // txtZoom
            // 
            this.txtZoom.Location = new System.Drawing.Point(71, 140);
            this.txtZoom.Name = "txtZoom";
            this.txtZoom.Size = new System.Drawing.Size(45, 20);
            this.txtZoom.TabIndex = 13;
            this.txtZoom.Text = "3";
            // 
            // lblTilt
            // 
            this.lblTilt.AutoSize = true;
            this.lblTilt.Location = new System.Drawing.Point(200, 125);
            this.lblTilt.Name = "lblTilt";
            this.lblTilt.Size = new System.Drawing.Size(24, 13);
            this.lblTilt.TabIndex = 12;
            this.lblTilt.Text = "Tilt:";
            // 
            // lblIris
            // 
            this.lblIris.AutoSize = true;
            this.lblIris.Location = new System.Drawing.Point(135, 125);
            this.lblIris.Name = "lblIris";
            this.lblIris.Size = new System.Drawing.Size(23, 13);
            this.lblIris.TabIndex = 11;
            this.lblIris.Text = "Iris:";
            // 
            // lblZoom
            // 
            this.lblZoom.AutoSize = true;
            this.lblZoom.Location = new System.Drawing.Point(69, 125);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(37, 13);
            this.lblZoom.TabIndex = 10;
            this.lblZoom.Text = "Zoom:";
            // 
            // lblFocus
            // 
            this.lblFocus.AutoSize = true;
            this.lblFocus.CausesValidation = false;
            this.lblFocus.Location = new System.Drawing.Point(9, 125);
            this.lblFocus.Name = "lblFocus";
            this.lblFocus.Size = new System.Drawing.Size(39, 13);
            this.lblFocus.TabIndex = 8;
            this.lblFocus.Text = "Focus:";
            // 
            // btnStopCapture
            // 
            this.btnStopCapture.Location = new System.Drawing.Point(317, 68);
            this.btnStopCapture.Name = "btnStopCapture";
            this.btnStopCapture.Size = new System.Drawing.Size(90, 23);
            this.btnStopCapture.TabIndex = 4;
            this.btnStopCapture.Text = "Stop Capture";
            this.btnStopCapture.UseVisualStyleBackColor = true;
            this.btnStopCapture.Click += new System.EventHandler(this.btnStopCapture_Click);
            // 
            // btnStartCapture
            // 
            this.btnStartCapture.Location = new System.Drawing.Point(221, 68);
            this.btnStartCapture.Name = "btnStartCapture";
            this.btnStartCapture.Size = new System.Drawing.Size(90, 23);
            this.btnStartCapture.TabIndex = 3;
            this.btnStartCapture.Text = "Start Capture";
            this.btnStartCapture.UseVisualStyleBackColor = true;
            this.btnStartCapture.Click += new System.EventHandler(this.btnStartCapture_Click);
            // 
            // btnCapture
            // 
            this.btnCapture.Location = new System.Drawing.Point(317, 98);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new System.Drawing.Size(90, 23);
            this.btnCapture.TabIndex = 6;
            this.btnCapture.Text = "Capture Image";
            this.btnCapture.UseVisualStyleBackColor = true;
            this.btnCapture.Click += new System.EventHandler(this.btnCapture_Click);
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(9, 100);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new System.Drawing.Size(302, 20);
            this.txtFilePath.TabIndex = 5;
            this.txtFilePath.Text = "c:\\GALROVO\\WebCam\\GALROVO_WEBCAM.jpg";
            this.txtFilePath.Leave += new System.EventHandler(this.txtFilePath_Leave);
            // 
            // lblFilePath
            // 
            this.lblFilePath.AutoSize = true;
            this.lblFilePath.Location = new System.Drawing.Point(6, 98);
            this.lblFilePath.Name = "lblFilePath";
            this.lblFilePath.Size = new System.Drawing.Size(51, 13);
            this.lblFilePath.TabIndex = 7;
            this.lblFilePath.Text = "File Path:";
            // 
            // cboResolutions
            // 
            this.cboResolutions.FormattingEnabled = true;
            this.cboResolutions.Location = new System.Drawing.Point(317, 41);
            this.cboResolutions.Name = "cboResolutions";
            this.cboResolutions.Size = new System.Drawing.Size(90, 21);
            this.cboResolutions.TabIndex = 2;
            this.cboResolutions.SelectedIndexChanged += new System.EventHandler(this.cboResolutions_SelectedIndexChanged);
            // 
            // lblResolutions
            // 
            this.lblResolutions.AutoSize = true;
            this.lblResolutions.Location = new System.Drawing.Point(314, 25);
            this.lblResolutions.Name = "lblResolutions";
            this.lblResolutions.Size = new System.Drawing.Size(60, 13);
            this.lblResolutions.TabIndex = 2;
            this.lblResolutions.Text = "Resolution:";
            // 
            // cboDevices
            // 
            this.cboDevices.FormattingEnabled = true;
            this.cboDevices.Location = new System.Drawing.Point(9, 41);
            this.cboDevices.Name = "cboDevices";
            this.cboDevices.Size = new System.Drawing.Size(302, 21);
            this.cboDevices.TabIndex = 1;
            this.cboDevices.SelectedIndexChanged += new System.EventHandler(this.cboDevices_SelectedIndexChanged);
            // 
            // lblDevices
            // 
            this.lblDevices.AutoSize = true;
            this.lblDevices.Location = new System.Drawing.Point(6, 25);
            this.lblDevices.Name = "lblDevices";
            this.lblDevices.Size = new System.Drawing.Size(49, 13);
            this.lblDevices.TabIndex = 0;
            this.lblDevices.Text = "Devices:";
            // 
            // picture
            // 
            this.picture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picture.Location = new System.Drawing.Point(12, 189);
            this.picture.Name = "picture";
            this.picture.Size = new System.Drawing.Size(100, 50);
            this.picture.TabIndex = 1;
            this.picture.TabStop = false;
            this.picture.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picture_MouseDown);
            this.picture.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picture_MouseMove);
            this.picture.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picture_MouseUp);
            // 
            // imageGroupBox
            // 
            this.imageGroupBox.Controls.Add(this.txtSimilarity);
            this.imageGroupBox.Controls.Add(this.lblSimilarity);
            this.imageGroupBox.Controls.Add(this.txtOCR);
            this.imageGroupBox.Controls.Add(this.txtThreshold);
            this.imageGroupBox.Controls.Add(this.lblThreshold);
            this.imageGroupBox.Controls.Add(this.btnOCR);
            this.imageGroupBox.Controls.Add(this.txtIgnoredWords);
            this.imageGroupBox.Controls.Add(this.lblIgnoredWords);
            this.imageGroupBox.Controls.Add(this.txtExpectedWords);
            this.imageGroupBox.Controls.Add(this.lblExpectedResult);
            this.imageGroupBox.Controls.Add(this.btnCutImage);
            this.imageGroupBox.Controls.Add(this.txtHeight);
            this.imageGroupBox.Controls.Add(this.lblHeight);
            this.imageGroupBox.Controls.Add(this.txtWidth);
            this.imageGroupBox.Controls.Add(this.lblWidth);
            this.imageGroupBox.Controls.Add(this.txtTop);
            this.imageGroupBox.Controls.Add(this.lblTop);
            this.imageGroupBox.Controls.Add(this.txtLeft);
            this.imageGroupBox.Controls.Add(this.lblLeft);
            this.imageGroupBox.Controls.Add(this.btnLoadImage);
            this.imageGroupBox.Location = new System.Drawing.Point(433, 13);
            this.imageGroupBox.Name = "imageGroupBox";
            this.imageGroupBox.Size = new System.Drawing.Size(767, 170);
            this.imageGroupBox.TabIndex = 2;
            this.imageGroupBox.TabStop = false;
            this.imageGroupBox.Text = "Image And OCR";
            // 
            // txtSimilarity
            // 
            this.txtSimilarity.Location = new System.Drawing.Point(709, 59);
            this.txtSimilarity.Name = "txtSimilarity";
            this.txtSimilarity.Size = new System.Drawing.Size(52, 20);
            this.txtSimilarity.TabIndex = 22;
            this.txtSimilarity.Text = "80";
            this.txtSimilarity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSimilarity
            // 
            this.lblSimilarity.AutoSize = true;
            this.lblSimilarity.Location = new System.Drawing.Point(591, 63);
            this.lblSimilarity.Name = "lblSimilarity";
            this.lblSimilarity.Size = new System.Drawing.Size(98, 13);
            this.lblSimilarity.TabIndex = 21;
            this.lblSimilarity.Text = "Expected Similarity:";
            // 
            // txtOCR
            // 
            this.txtOCR.Location = new System.Drawing.Point(594, 113);
            this.txtOCR.Multiline = true;
            this.txtOCR.Name = "txtOCR";
            this.txtOCR.Size = new System.Drawing.Size(167, 49);
            this.txtOCR.TabIndex = 19;
            // 
            // txtThreshold
            // 
            this.txtThreshold.Location = new System.Drawing.Point(709, 33);
            this.txtThreshold.Name = "txtThreshold";
            this.txtThreshold.Size = new System.Drawing.Size(52, 20);
            this.txtThreshold.TabIndex = 20;
            this.txtThreshold.Text = "80";
            this.txtThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblThreshold
            // 
            this.lblThreshold.AutoSize = true;
            this.lblThreshold.Location = new System.Drawing.Point(591, 37);
            this.lblThreshold.Name = "lblThreshold";
            this.lblThreshold.Size = new System.Drawing.Size(105, 13);
            this.lblThreshold.TabIndex = 19;
            this.lblThreshold.Text = "Threshold (1 to 100):";
            // 
            // btnOCR
            // 
            this.btnOCR.Location = new System.Drawing.Point(594, 84);
            this.btnOCR.Name = "btnOCR";
            this.btnOCR.Size = new System.Drawing.Size(167, 23);
            this.btnOCR.TabIndex = 11;
            this.btnOCR.Text = "Take OCR And Compare";
            this.btnOCR.UseVisualStyleBackColor = true;
            this.btnOCR.Click += new System.EventHandler(this.btnOCR_Click);
            // 
            // txtIgnoredWords
            // 
            this.txtIgnoredWords.Location = new System.Drawing.Point(363, 35);
            this.txtIgnoredWords.Multiline = true;
            this.txtIgnoredWords.Name = "txtIgnoredWords";
            this.txtIgnoredWords.Size = new System.Drawing.Size(225, 127);
            this.txtIgnoredWords.TabIndex = 18;
            // 
            // lblIgnoredWords
            // 
            this.lblIgnoredWords.AutoSize = true;
            this.lblIgnoredWords.Location = new System.Drawing.Point(360, 18);
            this.lblIgnoredWords.Name = "lblIgnoredWords";
            this.lblIgnoredWords.Size = new System.Drawing.Size(152, 13);
            this.lblIgnoredWords.TabIndex = 17;
            this.lblIgnoredWords.Text = "Ignored Words (\";\" separated):";
            // 
            // txtExpectedWords
            // 
            this.txtExpectedWords.Location = new System.Drawing.Point(132, 35);
            this.txtExpectedWords.Multiline = true;
            this.txtExpectedWords.Name = "txtExpectedWords";
            this.txtExpectedWords.Size = new System.Drawing.Size(225, 127);
            this.txtExpectedWords.TabIndex = 11;
            // 
            // lblExpectedResult
            // 
            this.lblExpectedResult.AutoSize = true;
            this.lblExpectedResult.Location = new System.Drawing.Point(129, 19);
            this.lblExpectedResult.Name = "lblExpectedResult";
            this.lblExpectedResult.Size = new System.Drawing.Size(194, 13);
            this.lblExpectedResult.TabIndex = 10;
            this.lblExpectedResult.Text = "Expected Result Words (\";\" separated):";
            // 
            // btnCutImage
            // 
            this.btnCutImage.Location = new System.Drawing.Point(11, 139);
            this.btnCutImage.Name = "btnCutImage";
            this.btnCutImage.Size = new System.Drawing.Size(112, 23);
            this.btnCutImage.TabIndex = 8;
            this.btnCutImage.Text = "Cut Image";
            this.btnCutImage.UseVisualStyleBackColor = true;
            this.btnCutImage.Click += new System.EventHandler(this.btnCutImage_Click);
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(71, 113);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(52, 20);
            this.txtHeight.TabIndex = 16;
            this.txtHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(70, 97);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(41, 13);
            this.lblHeight.TabIndex = 15;
            this.lblHeight.Text = "Height:";
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(11, 113);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(52, 20);
            this.txtWidth.TabIndex = 14;
            this.txtWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(8, 97);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(38, 13);
            this.lblWidth.TabIndex = 13;
            this.lblWidth.Text = "Width:";
            // 
            // txtTop
            // 
            this.txtTop.Location = new System.Drawing.Point(71, 68);
            this.txtTop.Name = "txtTop";
            this.txtTop.Size = new System.Drawing.Size(52, 20);
            this.txtTop.TabIndex = 12;
            this.txtTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Location = new System.Drawing.Point(70, 52);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(29, 13);
            this.lblTop.TabIndex = 11;
            this.lblTop.Text = "Top:";
            // 
            // txtLeft
            // 
            this.txtLeft.Location = new System.Drawing.Point(11, 67);
            this.txtLeft.Name = "txtLeft";
            this.txtLeft.Size = new System.Drawing.Size(52, 20);
            this.txtLeft.TabIndex = 10;
            this.txtLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblLeft
            // 
            this.lblLeft.AutoSize = true;
            this.lblLeft.Location = new System.Drawing.Point(8, 51);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(28, 13);
            this.lblLeft.TabIndex = 9;
            this.lblLeft.Text = "Left:";
            // 
            // btnLoadImage
            // 
            this.btnLoadImage.Location = new System.Drawing.Point(11, 19);
            this.btnLoadImage.Name = "btnLoadImage";
            this.btnLoadImage.Size = new System.Drawing.Size(112, 23);
            this.btnLoadImage.TabIndex = 7;
            this.btnLoadImage.Text = "Load Image";
            this.btnLoadImage.UseVisualStyleBackColor = true;
            this.btnLoadImage.Click += new System.EventHandler(this.btnLoadImage_Click);
            // 
            // btnConfigDevice
            // 
            this.btnConfigDevice.Location = new System.Drawing.Point(140, 68);
            this.btnConfigDevice.Name = "btnConfigDevice";
            this.btnConfigDevice.Size = new System.Drawing.Size(75, 23);
            this.btnConfigDevice.TabIndex = 3;
            this.btnConfigDevice.Text = "Config...";
            this.btnConfigDevice.UseVisualStyleBackColor = true;
            this.btnConfigDevice.Click += new System.EventHandler(this.btnConfigDevice_Click);
            // 
            // frmGalrovoImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1212, 574);
            this.Controls.Add(this.imageGroupBox);
            this.Controls.Add(this.picture);
            this.Controls.Add(this.webcamGroupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmGalrovoImage";
            this.Text = "GALROVO Image";
            this.Load += new System.EventHandler(this.frmGalrovoImage_Load);
            this.webcamGroupBox.ResumeLayout(false);
            this.webcamGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picture)).EndInit();
            this.imageGroupBox.ResumeLayout(false);
            this.imageGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox webcamGroupBox;
        private System.Windows.Forms.Button btnCapture;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Label lblFilePath;
        private System.Windows.Forms.ComboBox cboResolutions;
        private System.Windows.Forms.Label lblResolutions;
        private System.Windows.Forms.ComboBox cboDevices;
        private System.Windows.Forms.Label lblDevices;
        private System.Windows.Forms.PictureBox picture;
        private System.Windows.Forms.GroupBox imageGroupBox;
        private System.Windows.Forms.Button btnOCR;
        private System.Windows.Forms.TextBox txtIgnoredWords;
        private System.Windows.Forms.Label lblIgnoredWords;
        private System.Windows.Forms.TextBox txtExpectedWords;
        private System.Windows.Forms.Label lblExpectedResult;
        private System.Windows.Forms.Button btnCutImage;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.Label lblHeight;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.TextBox txtTop;
        private System.Windows.Forms.Label lblTop;
        private System.Windows.Forms.TextBox txtLeft;
        private System.Windows.Forms.Label lblLeft;
        private System.Windows.Forms.Button btnLoadImage;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button btnStopCapture;
        private System.Windows.Forms.Button btnStartCapture;
        private System.Windows.Forms.TextBox txtThreshold;
        private System.Windows.Forms.Label lblThreshold;
        private System.Windows.Forms.TextBox txtOCR;
        private System.Windows.Forms.TextBox txtSimilarity;
        private System.Windows.Forms.Label lblSimilarity;
        private System.Windows.Forms.Label lblIris;
        private System.Windows.Forms.Label lblZoom;
        private System.Windows.Forms.Label lblFocus;
        private System.Windows.Forms.Label lblTilt;
        private System.Windows.Forms.TextBox txtTilt;
        private System.Windows.Forms.TextBox txtIris;
        private System.Windows.Forms.TextBox txtZoom;
        private System.Windows.Forms.TextBox txtFocus;
        private System.Windows.Forms.Button btnConfigDevice;
    }
}
