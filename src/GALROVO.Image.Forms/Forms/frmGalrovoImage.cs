/*
 * Drives a Windows Forms screen where the user picks a webcam, previews it, saves a frame to disk
 * or loads an image file, drags a rectangle over the image to crop it, and runs OCR whose text can
 * be compared with expected words. The injected webcam, image and validation services do the
 * device setup, file handling, cropping and OCR, while the form handles display, mouse selection
 * and the AForge preview stream. _currentPathAndFileName holds the image file on disk that is
 * displayed and sent to OCR. A device must be selected before capture starts, because selection
 * creates _videoSource, and a still can only be taken while _isPlaying is true.
 */
using AForge.Video.DirectShow;
using DirectShowLib;
using GALROVO.Image.Domain.Entities.Image;
using GALROVO.Image.Domain.Interfaces;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GALROVO.Image.Forms
{
    public partial class frmGalrovoImage : Form
    {
        private VideoCaptureDevice _videoSource;
        private FilterInfoCollection _videoSources;
        /// <summary>
        /// Mouse coordinates in the picture box's client space, recorded at button down and button
        /// up.
        /// </summary>
        private int leftUp, leftDown, topUp, topDown;
        private bool _isMouseClicked = false;
        private bool _isPlaying = false;
        /// <summary>
        /// Whatever path the image service returns after load, capture or cut is stored here, so
        /// OCR always reads the last image shown.
        /// </summary>
        private string _currentPathAndFileName;
        private readonly IWebCamApplication __webCamApp;
        private readonly IImageApplication __imageApp;
        private readonly IValidateOCRApplication __validateApp;

        public frmGalrovoImage(IWebCamApplication webCamApp, IImageApplication imageApp, IValidateOCRApplication validateApp)
        {
            InitializeComponent();
            __webCamApp = webCamApp;
            __imageApp = imageApp;
            __validateApp = validateApp;
        }

        private void frmGalrovoImage_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
            // AForge's own list of video input devices, indexed in cboDevices_SelectedIndexChanged
            // with the combo's selected index.
            _videoSources = new FilterInfoCollection(AForge.Video.DirectShow.FilterCategory.VideoInputDevice);
            FillCboDevices();
            _currentPathAndFileName = txtFilePath.Text;
        }

        private void FillCboDevices()
        {
            cboDevices.Items.AddRange(__webCamApp.GetAllDevices().ToArray());
        }

        private void cboDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            // int.Parse throws FormatException if any of the focus, zoom, iris or tilt boxes is
            // empty or non-numeric.
            __webCamApp.SetDevice(cboDevices.SelectedIndex, int.Parse(txtFocus.Text), int.Parse(txtZoom.Text), int.Parse(txtIris.Text), int.Parse(txtTilt.Text));
            // The same selected index is used for the service's device list and for AForge's
            // enumeration, so their orders are treated as matching.
            _videoSource = new VideoCaptureDevice(_videoSources[cboDevices.SelectedIndex].MonikerString);
            var capabilities = __webCamApp.GetCapabilitiesFromDevice();
            cboResolutions.Items.Clear();

            foreach (var deviceCap in capabilities)
            {
                cboResolutions.Items.Add($"{deviceCap.Width} x {deviceCap.Height}");
            }

            // Setting index 0 raises cboResolutions_SelectedIndexChanged, which pushes the first
            // capability to the service; with no capabilities this line throws
            // ArgumentOutOfRangeException.
            cboResolutions.SelectedIndex = 0;
        }

        private void btnCapture_Click(object sender, EventArgs e)
        {
            if (!_isPlaying)
            {
                MessageBox.Show("Please, start video capture.", "GALROVO Image", MessageBoxButtons.OK);
                return;
            }
            _currentPathAndFileName = txtFilePath.Text;

            if (File.Exists(_currentPathAndFileName))
            {
                File.Delete(_currentPathAndFileName);
            }

            // The frame is saved before StopCapture, because StopCapture disposes the image the
            // picture box is showing.
            picture.Image.Save(_currentPathAndFileName);

            StopCapture();

            //See the file
            _currentPathAndFileName = __imageApp.LoadImage(_currentPathAndFileName);
            LoadImageFromDisk(_currentPathAndFileName);
        }

        private void cboResolutions_SelectedIndexChanged(object sender, EventArgs e)
        {
            __webCamApp.SetCapability(cboResolutions.SelectedIndex);
        }
        /// <summary>
        /// Splits a "W x H" string into trimmed parts, for example "1280 x 720" gives {"1280",
        /// "720"}; null or empty gives {"640", "480"}.
        /// </summary>
        string[] GetResolutions(string resolution)
        {
            if (string.IsNullOrEmpty(resolution))
            {
                return new string[] { "640", "480" };
            }
            var resolutions = resolution.Split('x');
            return new string[] { resolutions[0].Trim(), resolutions[1].Trim() };
        }

        private void LoadImageFromDisk(string pathAndFileName)
        {
            if (picture.Image != null)
            {
                picture.Image.Dispose();
                picture.Image = null;
            }
            _currentPathAndFileName = pathAndFileName;

            // The bitmap is cloned and the file-backed one disposed, so GDI+ no longer keeps the
            // file open and it can later be deleted or overwritten.
            using (var bm = new Bitmap(_currentPathAndFileName))
            {
                picture.Image = (Bitmap)bm.Clone();
                picture.Width = bm.Width;
                picture.Height = bm.Height;
            }

            // _rectangle starts non-null and is only ever replaced with new instances, so this
            // branch runs on every load, discarding the previous selection and its canvas.
            if (_rectangle != null)
            {
                _canvas.Dispose();
                _canvas = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
                _rectangle = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            }

            // The shape container is parented to the picture box so the selection rectangle is
            // drawn over the image in the same coordinates as the mouse events.
            _canvas.Parent = picture;
            _rectangle.Parent = _canvas;
        }

        private void btnLoadImage_Click(object sender, EventArgs e)
        {
            if (picture.Image != null)
            {
                picture.Image.Dispose();
                picture.Image = null;
            }

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                _currentPathAndFileName = __imageApp.LoadImage(openFileDialog1.FileName);
                LoadImageFromDisk(_currentPathAndFileName);
            }
        }
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer _canvas = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
        private Microsoft.VisualBasic.PowerPacks.RectangleShape _rectangle = new Microsoft.VisualBasic.PowerPacks.RectangleShape();

        private void picture_MouseUp(object sender, MouseEventArgs e)
        {
            topUp = e.Y;
            leftUp = e.X;

            // Normalises the drag to a top-left origin and positive size: down at (50,40) and up
            // at (20,100) gives Left 20, Top 40, Width 30, Height 60.
            txtLeft.Text = leftDown < leftUp ? leftDown.ToString() : leftUp.ToString();
            txtTop.Text = topDown < topUp ? topDown.ToString() : topUp.ToString();
            txtWidth.Text = leftDown > leftUp ? (leftDown - leftUp).ToString() : (leftUp - leftDown).ToString();
            txtHeight.Text = topDown > topUp ? (topDown - topUp).ToString() : (topUp - topDown).ToString();

            // A click without movement yields a zero-size selection, so the drawn rectangle is
            // collapsed.
            if (txtWidth.Text == "0" && txtHeight.Text == "0")
            {
                _rectangle.Top = 0;
                _rectangle.Left = 0;
                _rectangle.Width = 0;
                _rectangle.Height = 0;
            }
            _isMouseClicked = false;
        }

        private void btnCutImage_Click(object sender, EventArgs e)
        {
            // Checks the drawn rectangle rather than the text boxes; a selection touching the
            // image's top or left edge (Top or Left 0) is refused as well.
            if (_rectangle.Top == 0 || _rectangle.Left == 0 || _rectangle.Width == 0 || _rectangle.Height == 0)
            {
                MessageBox.Show("Top, Left, Width and Height are mandatory", "GALROVO Vision", MessageBoxButtons.OK);
                return;
            }

            var cutParams = new CutParams()
            {
                PathAndFileName = "c:\\temp\\originalImage.jpg",
                Top = int.Parse(txtTop.Text),
                Left = int.Parse(txtLeft.Text),
                Width = int.Parse(txtWidth.Text),
                Height = int.Parse(txtHeight.Text)
            };

            // The cropped image's path becomes the current image, so a following OCR runs on the
            // crop.
            _currentPathAndFileName = __imageApp.Cut(cutParams);
            LoadImageFromDisk(_currentPathAndFileName);

            txtTop.Text = string.Empty;
            txtLeft.Text = string.Empty;
            txtWidth.Text = string.Empty;
            txtHeight.Text = string.Empty;
        }

        private void btnOCR_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtThreshold.Text))
            {
                MessageBox.Show("Please, inform a threshold", "GALROVO Image", MessageBoxButtons.OK);
                return;
            }
            // The 1 to 100 entry is turned into a fraction, for example "80" becomes 0.8f.
            var threshold = int.Parse(txtThreshold.Text) / 100f;

            var ocrParams = new OCRParams()
            {
                PathAndFileName = _currentPathAndFileName,
                Threshold = threshold,
                JobNo = 0
            };

            var ocrOutput = __imageApp.CaptureOCR(ocrParams);


            // With no expected words the OCR still runs but its output is not shown in txtOCR.
            if (!string.IsNullOrEmpty(txtExpectedWords.Text))
            {
                var ocrValidationParams = new ValidateOCRParams()
                {
                    OCR = ocrOutput,
                    ExpectedWords = txtExpectedWords.Text,
                    IgnoredWords = txtIgnoredWords.Text,
                    Similarity = int.Parse(txtSimilarity.Text)
                };
                var ocrValidation = __validateApp.ValidateOCR(ocrValidationParams);
                txtOCR.Text = $"OCR: {ocrValidation.OCR}\r\nSimilarity:{ocrValidation.Similarity}";

            }
        }

        private void btnStartCapture_Click(object sender, EventArgs e)
        {
            try
            {
                if (cboDevices.SelectedIndex == -1)
                {
                    MessageBox.Show("Please, select a device.", "GALROVO Image", MessageBoxButtons.OK);
                    return;
                }
                __webCamApp.SetDevice(cboDevices.SelectedIndex, int.Parse(txtFocus.Text), int.Parse(txtZoom.Text), int.Parse(txtIris.Text), int.Parse(txtTilt.Text));
                // The resolution combo's index picks from AForge's capability list for the chosen
                // device.
                _videoSource.VideoResolution = _videoSource.VideoCapabilities[cboResolutions.SelectedIndex];

                int width = _videoSource.VideoResolution.FrameSize.Width;
                int height = _videoSource.VideoResolution.FrameSize.Height;

                if (picture.Image != null)
                {
                    picture.Image.Dispose();
                    picture.Image = null;
                }

                _videoSource.NewFrame += (s, g) =>
                {
                    // The handler runs on the capture thread, so the frame is cloned into a bitmap
                    // the UI thread can own and the update is marshalled with BeginInvoke.
                    var frame = (Bitmap)g.Frame.Clone();
                    picture.BeginInvoke(new Action(() =>
                    {
                        // Frames queued before StopCapture ran arrive after _isPlaying is false;
                        // they are disposed instead of shown.
                        if (!_isPlaying)
                        {
                            frame.Dispose();
                            return;
                        }
                        // The new frame is assigned before the old one is disposed, so the picture
                        // box never paints a disposed bitmap.
                        var previous = picture.Image;
                        picture.Image = frame;
                        previous?.Dispose();
                    }));
                };
                picture.Width = width;
                picture.Height = height;
                _videoSource.Start();
                _isPlaying = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void btnStopCapture_Click(object sender, EventArgs e)
        {
            StopCapture();
        }

        private void picture_MouseDown(object sender, MouseEventArgs e)
        {
            topDown = e.Y;
            leftDown = e.X;
            _isMouseClicked = true;
        }

        private void txtFilePath_Leave(object sender, EventArgs e)
        {
            _currentPathAndFileName = txtFilePath.Text;
        }

        #region Web Cam props
        /// <summary>
        /// Native OLE call that shows a modal property sheet for the given COM objects; it returns
        /// an HRESULT, which callers pass to DsError.ThrowExceptionForHR.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("oleaut32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true)]
        public static extern int OleCreatePropertyFrame(
           IntPtr hwndOwner,
           int x,
           int y,
           [MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
           string lpszCaption,
           int cObjects,
           [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
           ref object ppUnk,
           int cPages,
           IntPtr lpPageClsID,
           int lcid,
           int dwReserved,
           IntPtr lpvReserved);

        private void btnConfigDevice_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cboDevices.Text))
            {
                MessageBox.Show("Select a device please.", "Galrovo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cboDevices.Focus();
                return;
            }
            // The device is found again by index through DirectShowLib's enumeration rather than
            // through _videoSource.
            DisplayPropertyPage(FindCaptureDevice(cboDevices.SelectedIndex));
        }

        public IBaseFilter FindCaptureDevice(int index)
        {
            // Binds the moniker of the indexed video input device to its IBaseFilter; an index
            // outside the device list throws.
            DsDevice[] capDevices = DsDevice.GetDevicesOfCat(DirectShowLib.FilterCategory.VideoInputDevice);
            var guid = typeof(IBaseFilter).GUID;
            capDevices[index].Mon.BindToObject(null, null, ref guid, out object obj);
            return (IBaseFilter)obj;
        }

        private void DisplayPropertyPage(IBaseFilter dev)
        {
            ISpecifyPropertyPages spec = dev as ISpecifyPropertyPages;

            // Filters without property pages fall back to the Video for Windows configuration
            // dialog if they offer one; otherwise nothing is shown.
            if (spec == null)
            {
                IAMVfwCompressDialogs dialog = dev as IAMVfwCompressDialogs;
                if (dialog != null)
                {
                    DsError.ThrowExceptionForHR(dialog.ShowDialog(VfwCompressDialogs.Config, IntPtr.Zero));
                }
                return;
            }

            DirectShowLib.FilterInfo info;
            // The filter's name is only needed as the caption of the property sheet.
            DsError.ThrowExceptionForHR(dev.QueryFilterInfo(out info));

            DsCAUUID cauuid;
            DsError.ThrowExceptionForHR(spec.GetPages(out cauuid));

            object filterObject = dev;
            // Shows the filter's pages modally, owned by this form, with one object and the page
            // CLSIDs returned by GetPages.
            DsError.ThrowExceptionForHR(OleCreatePropertyFrame(
                    this.Handle,
                    0,
                    0,
                    info.achName,
                    1,
                    ref filterObject,
                    cauuid.cElems,
                    cauuid.pElems,
                    0,
                    0,
                    IntPtr.Zero));

            // GetPages allocates the CLSID array with CoTaskMemAlloc and QueryFilterInfo adds a
            // reference to the graph, so both are released here.
            Marshal.FreeCoTaskMem(cauuid.pElems);
            Marshal.ReleaseComObject(spec);
            if (info.pGraph != null)
            {
                Marshal.ReleaseComObject(info.pGraph);
            }
        }

        private void picture_MouseMove(object sender, MouseEventArgs e)
        {
            if (_isMouseClicked)
            {
                // Dragging downward anchors the rectangle at the press point; dragging upward
                // anchors it at the cursor. For example, down at (10,10) and now at (50,30) gives
                // Top 10, Left 10, Width 40, Height 20.
                if (e.Y > topDown)
                {
                    _rectangle.Top = topDown;
                    _rectangle.Left = leftDown;
                    _rectangle.Width = e.X - leftDown;
                    _rectangle.Height = e.Y - topDown;
                }
                else
                {
                    _rectangle.Top = e.Y;
                    _rectangle.Left = e.X;
                    _rectangle.Width = leftDown - e.X;
                    _rectangle.Height = topDown - e.Y;
                }
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Stops the stream on close so the capture thread ends along with the form.
            StopCapture();
            base.OnFormClosed(e);
        }

        private void StopCapture()
        {
            try
            {
                if (picture.Image != null)
                {
                    picture.Image.Dispose();
                    picture.Image = null;
                }

                if (_videoSource != null)
                {
                    if (_videoSource.IsRunning)
                    {
                        // SignalToStop returns without waiting for the capture thread, so frames
                        // can still arrive and are dropped by the _isPlaying check.
                        _videoSource.SignalToStop();
                    }
                }

                _isPlaying = false;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion
    }
}
