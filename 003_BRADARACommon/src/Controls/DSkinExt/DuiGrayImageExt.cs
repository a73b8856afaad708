/*
 * A DirectUI picture element: it shows the image loaded from ImageURL, or DefaultImage until one is
 * loaded, placed by SizeMode, and drawn in grey tones while IsGray is set.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;
using BRADARA.Common.Libs;
using DSkin.DirectUI;

namespace BRADARA.Common.Controls.DSkinExt
{
    /// <summary>
    /// Holds two image slots, a fallback and a downloaded one, and paints whichever is current,
    /// scaled by SizeMode and optionally run through a grey colour matrix.
    /// </summary>
    public class DuiGrayImageExt : DuiBaseControl
    {
        private Image _DefaultImage;
        /// <summary>
        /// The image fetched for the current ImageURL; it is null while a download is pending or
        /// after the address changes.
        /// </summary>
        private Image _UrlImage;
        private string _ImageURL;
        private bool _IsGray;

        public Image DefaultImage
        {
            get { return this._DefaultImage; }
            set { this._DefaultImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// Setting an address loads its image on a worker thread; the element redraws when it
        /// arrives. An address that gives no image leaves DefaultImage shown.
        /// </summary>
        public string ImageURL
        {
            get { return this._ImageURL; }
            set
            {
                this._ImageURL = value;
                // Dropping the previous download first makes DefaultImage show while the new one
                // loads, not the picture from the old address.
                this._UrlImage = null;
                this.Invalidate();
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(delegate
                {
                    Image image = HttpUtils.GetImage(value);
                    // If ImageURL was changed while this download ran, the result is dropped, so a
                    // slower, older request cannot replace a newer picture.
                    if (this._ImageURL != value)
                    {
                        return;
                    }
                    this._UrlImage = image;
                    // Painting belongs on the UI thread, so the redraw is posted to the host; with
                    // no created handle nothing is posted, and the image appears at the next
                    // paint.
                    Control host = this.HostControl;
                    if (host != null && host.IsHandleCreated)
                    {
                        host.BeginInvoke((MethodInvoker)this.Invalidate);
                    }
                });
            }
        }

        private Image Image
        {
            // The downloaded image wins whenever there is one; DefaultImage only fills in.
            get { return this._UrlImage ?? this._DefaultImage; }
        }

        public bool IsGray
        {
            get { return this._IsGray; }
            set { this._IsGray = value; this.Invalidate(); }
        }

        public PictureBoxSizeMode SizeMode { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image image = this.Image;
            if (image == null)
            {
                return;
            }
            Rectangle rect = this.GetImageRectangle(image);
            using (ImageAttributes attributes = new ImageAttributes())
            {
                if (this._IsGray)
                {
                    // Each output channel gets the same sum 0.299R + 0.587G + 0.114B, and the
                    // weights add to 1, so white stays white and alpha is untouched; pure red
                    // (255,0,0) becomes grey of about 76.
                    attributes.SetColorMatrix(new ColorMatrix(new float[][]
                    {
                        new float[] { 0.299f, 0.299f, 0.299f, 0, 0 },
                        new float[] { 0.587f, 0.587f, 0.587f, 0, 0 },
                        new float[] { 0.114f, 0.114f, 0.114f, 0, 0 },
                        new float[] { 0, 0, 0, 1, 0 },
                        new float[] { 0, 0, 0, 0, 1 }
                    }));
                }
                e.Graphics.DrawImage(image, rect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
        }

        private Rectangle GetImageRectangle(Image image)
        {
            switch (this.SizeMode)
            {
                case PictureBoxSizeMode.StretchImage:
                    return new Rectangle(0, 0, this.Width, this.Height);
                case PictureBoxSizeMode.Zoom:
                    // Zoom keeps the aspect ratio: a 200x100 element with a 400x100 image gives
                    // scales 0.5 and 1, so 0.5 is used, the image is drawn at 200x50 and offset 25
                    // pixels down.
                    float scale = System.Math.Min((float)this.Width / image.Width, (float)this.Height / image.Height);
                    int w = (int)(image.Width * scale), h = (int)(image.Height * scale);
                    return new Rectangle((this.Width - w) / 2, (this.Height - h) / 2, w, h);
                case PictureBoxSizeMode.CenterImage:
                    // No scaling here; an image larger than the element gets negative offsets, so
                    // it is cut evenly on both sides.
                    return new Rectangle((this.Width - image.Width) / 2, (this.Height - image.Height) / 2, image.Width, image.Height);
                default:
                    return new Rectangle(0, 0, image.Width, image.Height);
            }
        }
    }
}
