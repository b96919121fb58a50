/*
 * In Record mode the panel asks for a camera in a dialog, shows its mirrored frames in a picture
 * box, and while saving is enabled writes them to an AVI file until the DAQ closes. The camera's
 * NewFrame handler stores each frame in the static video field and appends it to the writer once
 * ThreadFunction has opened the file and set recording. Device, writer, frame and picture boxes
 * are static, so every instance shares them. A FullScreen setting adds a second picture box on its
 * own form that the handler also feeds.
 */
using System;
using System.IO.Ports;
using System.Threading;
using AForge.Video;
using AForge.Video.DirectShow;
using Accord.Video.FFMPEG;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using eBridge;
using calbeRel.Properties;

namespace calbeRel
{
    public class Panel_VEEG : SBPanel
    {
        private static VideoCaptureDevice FinalVideo;
        private static VideoCaptureDeviceForm captureDevice;
        private static Bitmap video;
        private static VideoFileWriter FileWriter;
        /// <summary>
        /// Set only after the writer is opened; the frame handler appends frames while it is true.
        /// </summary>
        private bool recording = false;

        /// <summary>
        /// When true the frame handler also updates e2 on the full-screen form.
        /// </summary>
        private bool FullScreen = false;

        private static PictureBox e1, e2;
        public Panel_VEEG(Form form, Form form2, JObject JData)
        {
            // Default before Init, which may replace it from the JSON PanelMode entry; only Record
            // opens a camera.
            PanelMode = "VEEG";
            form1 = form;
            PanelData = JData;
            ObjectType = PanelData.GetValue("Type").ToString();
            Init(PanelData);
            ThreadStatus = true;
            AddVariable();
            Clear();
            Refresh();

            if (PanelMode == "Record")
            {
                captureDevice = new VideoCaptureDeviceForm();
                FileWriter = new VideoFileWriter();
                e1 = new PictureBox();

                // The camera is hooked and started only on OK; otherwise e1 is created but never
                // added to the panel.
                if (captureDevice.ShowDialog() == DialogResult.OK)
                {
                    
                    // Integer arithmetic scales the frame height to the panel width: a 640-wide
                    // panel and a 1280x720 frame give x 64000, y 50 and z 360, so e1 is 590x310. z
                    // holds a whole number, so int.Parse reads its text back.
                    int x = this.Width * 100;
                    int y = x / captureDevice.VideoDevice.VideoResolution.FrameSize.Width;
                    float z = captureDevice.VideoDevice.VideoResolution.FrameSize.Height * y / 100;

                    e1.Size = new System.Drawing.Size(this.Width-50, int.Parse(z.ToString()) - 50);
                    e1.Location = new System.Drawing.Point(25, 25);
                    e1.SizeMode = PictureBoxSizeMode.StretchImage;
                    PicBox.Controls.Add(e1);

                    FinalVideo = captureDevice.VideoDevice;

                    // Frames arrive on the capture thread through FinalVideo_NewFrame once Start
                    // is called.
                    FinalVideo.NewFrame += FinalVideo_NewFrame;
                    FinalVideo.Start();

                }
       
            }
            else if(PanelMode== "Playback")
            {
            }
        }

        public override void Init(JObject JData)
        {
            DecodeComand(JData, "PanelMode", ref PanelMode);
            Init0(JData);
        }

        /// <summary>
        /// Negative sizes become 0; with a camera chosen, e1 is resized with the same integer
        /// scaling as the constructor.
        /// </summary>
        public override void Resize(int W, int H)
        {
            this.Width = W > 0 ? W : 0; ;
            this.Height = H > 0 ? H : 0; ;
            PicBox.Size = new System.Drawing.Size(Width, Height);


            if (captureDevice != null && captureDevice.VideoDevice != null)
            {

                int x = this.Width * 100;
                int y = x / captureDevice.VideoDevice.VideoResolution.FrameSize.Width;
                float z = captureDevice.VideoDevice.VideoResolution.FrameSize.Height * y / 100;

                e1.Size = new System.Drawing.Size(Width -50, int.Parse(z.ToString()) - 50);
                e1.Location = new System.Drawing.Point(25, 25);
            }
        }

        
        /// <summary>
        /// In Record mode with saving enabled and a known resolution, opens SaveFileName plus .avi
        /// at the camera frame size and 8 frames per second, writes the last stored frame and lets
        /// the handler append more. The file stays open until eBridgeDAQ.DaqIsClosed becomes
        /// nonzero, then is closed if the camera is still running.
        /// </summary>
        public override void ThreadFunction()
        {
            if (PanelMode== "Record")
            {
                if (BioFeedback.SaveActive == "Enable" && captureDevice.VideoDevice != null && captureDevice.VideoDevice.VideoResolution != null)
                {
                    // The first frame written below is whatever the handler last stored in video.
                    Thread.Sleep(100);
                    int height = captureDevice.VideoDevice.VideoResolution.FrameSize.Height;
                    int width = captureDevice.VideoDevice.VideoResolution.FrameSize.Width;
                    FileWriter.Open(BioFeedback.SaveFileName + ".avi", width, height, new Accord.Math.Rational(8));
                    FileWriter.WriteVideoFrame(video);
                    FinalVideo = captureDevice.VideoDevice;
                    recording = true;
                }

                while (eBridgeDAQ.DaqIsClosed == 0) ;

                if (BioFeedback.SaveActive == "Enable")
                {
                    recording = false;
                    if (FinalVideo == null)
                        return;

                    if (FinalVideo.IsRunning)
                    {

                        FileWriter.Close();
                        e1.Image = null;

                    }
                }
            }
            else if (PanelMode == "Playback")
            {
            }
        }
       

        /// <summary>
        /// Runs on the capture thread: mirrors the frame in place, keeps a clone in video, gives e1
        /// its own clone and disposes the image it replaced only after the swap, does the same for
        /// e2 in full-screen mode, and appends video to the file while recording.
        /// </summary>
        private void FinalVideo_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {

            eventArgs.Frame.RotateFlip(RotateFlipType.RotateNoneFlipX);
            video = (System.Drawing.Bitmap)eventArgs.Frame.Clone();

            Image OldImage = e1.Image;
            e1.Image = (System.Drawing.Bitmap)eventArgs.Frame.Clone();
            if (OldImage != null)
                OldImage.Dispose();
            if(FullScreen)
            {
                OldImage = e2.Image;
                e2.Image = (System.Drawing.Bitmap)eventArgs.Frame.Clone();
                if (OldImage != null)
                    OldImage.Dispose();
            }

            if (recording)
                FileWriter.WriteVideoFrame(video);


        }


        public override void Refresh()
        {
            if (PicBox != null)
            {
                PicBox.Refresh();
            }

        }

        public override void Clear()
        {
            

            Clear0();
           

        }

        /// <summary>
        /// The PanelMode row always starts at Record; FullScreen starts from the shared
        /// SB_Media.FullScreenMode.
        /// </summary>
        public override void AddVariable()
        {
            SettingTable1.SetGroup("");
            SettingTable1.AddVariable("PanelMode", "", "Record", "Record,Playback", false, false);
            SettingTable1.AddVariable("FullScreen", "", SB_Media.FullScreenMode, "ON,OFF", false, false);
            AddVariable0();
        }

        /// <summary>
        /// When ChangeSetting is 1, a changed FullScreen row stores its value in
        /// SB_Media.FullScreenMode; ON opens and sizes the full-screen form and adds e2 to it,
        /// anything else closes the form.
        /// </summary>
        public override void SettingTableProcess()
        {
            if (SettingTable1.ChangeSetting == 1)
            {
                string FontType;
                for (int i = 0; i < SettingTable1.MemoryAllocationNumber; i++)
                {
                    if (SettingTable1.VariablePoint[i].Changed)
                    {
                        FontType = SettingTable1.VariablePoint[i].Name.ToUpper();
                        if (FontType == "Quality")
                        {
                            TextFont = SettingTable1.VariablePoint[i].ValueString;
                            TextFontSize = System.Convert.ToString(SettingTable1.VariablePoint[i].Value);
                            IsRefreshNeeded = true;
                        }

                        if(FontType == "FULLSCREEN")
                        {
                            SB_Media.FullScreenMode = SettingTable1.VariablePoint[i].ValueString;
                            if (SettingTable1.VariablePoint[i].ValueString == "ON")
                            {
                                FullScreen = true;
                                if (FullScreenForm != null)
                                    FullScreenForm = new Form();
                                FullScreenForm.FormClosing += new FormClosingEventHandler(FullScreenForm_closing);
                                FullScreenSetting(FullScreenForm);

                                FullScreenForm.Show();
                                // Runs after Show, so e2 is sized from the form's width at that
                                // point.
                                VEEGInitialization(FullScreenForm);
                            }
                            else
                            {
                    
                                // Close waits 1200 ms; if it throws, the code waits again and
                                // retries once, and a second failure propagates out of this
                                // method.
                                System.Threading.Thread.Sleep(1200);
                                object locker = new object();
                                lock(locker)
                                {
                                    if (FullScreenForm != null)
                                    {
                                        try
                                        {
                                            FullScreenForm.Close();
                                        }
                                        catch
                                        {
                                            System.Threading.Thread.Sleep(1200);
                                            FullScreenForm.Close();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            SettingTableProcess0();
        }

        /// <summary>
        /// Returns without a chosen camera; otherwise sizes e2 like e1: a 1920-wide form and a
        /// 640x480 frame give y 300 and z 1440, so e2 is 1870x1390.
        /// </summary>
        void VEEGInitialization(Form form)
        {


            if (captureDevice == null || captureDevice.VideoDevice == null || captureDevice.VideoDevice.VideoResolution == null)
                return;
            int x = form.Width * 100;
            int y = x / captureDevice.VideoDevice.VideoResolution.FrameSize.Width;
            float z = captureDevice.VideoDevice.VideoResolution.FrameSize.Height * y / 100;

                    

            e2 = new PictureBox();
            e2.Size = new System.Drawing.Size(form.Width - 50, int.Parse(z.ToString()) - 50);
            e2.Location = new System.Drawing.Point(25, 25);
            e2.SizeMode = PictureBoxSizeMode.StretchImage;
            form.Controls.Add(e2);
        }

        public override void BackgroundColoring()
        {
        }

        
        /// <summary>
        /// With more than one screen, the form covers screens[1] borderless and maximized; with one
        /// screen it is a 700x700 black window. The manual start position makes the Location
        /// setting hold.
        /// </summary>
        private void FullScreenSetting(Form form1)
        {

            Screen[] screens = Screen.AllScreens;
            form1.StartPosition = FormStartPosition.Manual;
            if (screens.Length > 1)
            {
                form1.Location = new Point(screens[1].Bounds.Left, screens[1].Bounds.Top);

                form1.Size = new System.Drawing.Size(screens[1].Bounds.Width, screens[1].Bounds.Height);
                form1.FormBorderStyle = FormBorderStyle.None;
                form1.WindowState = FormWindowState.Maximized;
                form1.BackColor = System.Drawing.Color.Black;
                form1.ControlBox = false;
            }
            else
            {
                form1.Size = new System.Drawing.Size(700, 700);
                form1.BackColor = System.Drawing.Color.Black;
            }

        }
        /// <summary>
        /// Cancels any close, including the one from turning FullScreen off, while
        /// BioFeedback.RunningPlay is true.
        /// </summary>
        public void FullScreenForm_closing(object sender, FormClosingEventArgs e)
        {
            if (BioFeedback.RunningPlay)
            {
                e.Cancel = true;
                MessageBox.Show("Stop First");
            }
        }


        private delegate void SafeCallDelegate(string text);
    }

    class SaveTable
    {
        public class DB_Record
        {
            public int Xposition = 0;
        }
    }
}
