// Stand-in for the Windows Media Player control (AxWMPLib/WMPLib interop) as calbeRel uses it: a plain
// player that keeps URL, volume, position and play state and raises PlayStateChange; it decodes and
// plays nothing, and setMode does nothing.
using System;
using System.Windows.Forms;

namespace WMPLib
{
    public enum WMPPlayState { wmppsUndefined = 0, wmppsStopped = 1, wmppsPaused = 2, wmppsPlaying = 3 }

    public class WMPSettings
    {
        public int volume = 50;
        public void setMode(string modeName, bool value) { }
    }

    public class WMPMedia
    {
        public double duration; // nothing is decoded, so the length stays unknown (0)
    }

    public class WMPControls
    {
        readonly AxWMPLib.AxWindowsMediaPlayer player;
        internal WMPControls(AxWMPLib.AxWindowsMediaPlayer player) { this.player = player; }
        public double currentPosition;
        public void play() => player.SetState(WMPPlayState.wmppsPlaying);
        public void pause() => player.SetState(WMPPlayState.wmppsPaused);
        public void stop() { currentPosition = 0; player.SetState(WMPPlayState.wmppsStopped); }
    }
}

namespace AxWMPLib
{
    using WMPLib;

    public class _WMPOCXEvents_PlayStateChangeEvent { }
    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class _WMPOCXEvents_ClickEvent
    {
        public int fX, fY;
        public _WMPOCXEvents_ClickEvent(int fX, int fY) { this.fX = fX; this.fY = fY; }
    }
    public delegate void _WMPOCXEvents_ClickEventHandler(object sender, _WMPOCXEvents_ClickEvent e);

    public class AxWindowsMediaPlayer : Control
    {
        string url = "";
        public AxWindowsMediaPlayer() { Ctlcontrols = new WMPControls(this); }
        public string uiMode = "full";
        public bool enableContextMenu = true;
        public bool stretchToFit;
        public WMPSettings settings { get; } = new WMPSettings();
        public WMPControls Ctlcontrols { get; }
        public WMPMedia currentMedia { get; private set; } = new WMPMedia();
        public WMPPlayState playState { get; private set; } = WMPPlayState.wmppsUndefined;
        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;
        public event _WMPOCXEvents_ClickEventHandler ClickEvent;

        // A new URL is a new media item and starts playing (the player's autoStart is on).
        public string URL
        {
            get => url;
            set { url = value ?? ""; currentMedia = new WMPMedia(); Ctlcontrols.currentPosition = 0; if (url != "") Ctlcontrols.play(); }
        }

        internal void SetState(WMPPlayState state)
        {
            if (playState == state) return;
            playState = state;
            PlayStateChange?.Invoke(this, new _WMPOCXEvents_PlayStateChangeEvent());
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            ClickEvent?.Invoke(this, new _WMPOCXEvents_ClickEvent(e.X, e.Y));
        }
    }
}
