// Stand-in for AForge.Video / AForge.Video.DirectShow as calbeRel (Panel_VEEG) uses them: plain, no
// camera is attached, so the device dialog finds none and no frames arrive.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AForge.Video
{
    public class NewFrameEventArgs : EventArgs
    {
        public NewFrameEventArgs(Bitmap frame) { Frame = frame; }
        public Bitmap Frame { get; }
    }

    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);
}

namespace AForge.Video.DirectShow
{
    public class VideoCapabilities
    {
        public Size FrameSize { get; set; }
    }

    public class VideoCaptureDevice
    {
        public event NewFrameEventHandler NewFrame;
        public VideoCapabilities VideoResolution { get; set; } = new VideoCapabilities();
        public bool IsRunning { get; private set; }
        public void Start() { } // no device: nothing runs and no frame comes
    }

    public class VideoCaptureDeviceForm : Form
    {
        public VideoCaptureDevice VideoDevice { get; private set; }
        // There is no capture device to choose, so the dialog ends as cancelled and VideoDevice stays null.
        public new DialogResult ShowDialog() => DialogResult.Cancel;
    }
}
