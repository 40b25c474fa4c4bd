// Stand-in for the Shockwave Flash ActiveX player (AxShockwaveFlashObjects.AxShockwaveFlash, a COM
// control) that frmTaxGuide hosts. No Flash player runs here: this plain control keeps the movie it
// is given and cannot play it. A missing movie leaves a blank placeholder; a movie file that exists
// is named in the control, with the note that no Flash player is present.
using System.IO;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
    public class AxShockwaveFlash : Control
    {
        string _movie;

        /// <summary>Path or address of the movie to show.</summary>
        public string Movie
        {
            get { return _movie; }
            set { _movie = value; Invalidate(); }
        }

        /// <summary>Whether the movie file exists, that is, whether anything but a blank placeholder shows.</summary>
        public bool HasMovie
        {
            get { return !string.IsNullOrEmpty(_movie) && File.Exists(_movie); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (HasMovie)
                TextRenderer.DrawText(e.Graphics, "Flash 影片 " + Path.GetFileName(_movie) + "（此处没有 Flash 播放器）",
                    Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
