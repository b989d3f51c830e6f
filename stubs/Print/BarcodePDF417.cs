// Stand-in for the host framework's PDF417 barcode control (BarcodePDF417): a control holding the
// text to encode; the encoding itself is done by the ZXing.Net package, and the image is returned
// as PNG bytes (and drawn when the control is shown).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ZXing;
using ZXing.PDF417;
using ZXing.PDF417.Internal;

namespace Selneza.Asp.Windows.Print
{
    public class BarcodePDF417 : System.Windows.Forms.Control
    {
        private string data = string.Empty;

        /// <summary>Data columns of the symbol (1-30); 0 lets the encoder choose.</summary>
        public int PDFColumns { get; set; }

        /// <summary>Rows of the symbol (3-90); 0 lets the encoder choose.</summary>
        public int PDFRows { get; set; }

        public string Data
        {
            get { return data; }
            set
            {
                data = value ?? string.Empty;
                Invalidate();
            }
        }

        /// <summary>The current Data encoded as PDF417, as PNG bytes; null when Data is empty.</summary>
        public byte[] GetBarCodeBytePdf417()
        {
            using (Bitmap image = Render())
            {
                if (image == null)
                {
                    return null;
                }
                using (MemoryStream stream = new MemoryStream())
                {
                    image.Save(stream, ImageFormat.Png);
                    return stream.ToArray();
                }
            }
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Bitmap image = Render())
            {
                if (image != null)
                {
                    e.Graphics.DrawImage(image, 0, 0, Width, Height);
                }
            }
        }

        private Bitmap Render()
        {
            if (data.Length == 0)
            {
                return null;
            }
            PDF417EncodingOptions options = new PDF417EncodingOptions();
            options.Width = Math.Max(Width, 1);
            options.Height = Math.Max(Height, 1);
            options.Margin = 2;
            if (PDFColumns > 0 || PDFRows > 0)
            {
                int minColumns = PDFColumns > 0 ? PDFColumns : 1;
                int maxColumns = PDFColumns > 0 ? PDFColumns : 30;
                int minRows = PDFRows > 0 ? PDFRows : 3;
                int maxRows = PDFRows > 0 ? PDFRows : 90;
                options.Dimensions = new Dimensions(minColumns, maxColumns, minRows, maxRows);
            }
            foreach (char c in data)
            {
                if (c > 255)
                {
                    options.CharacterSet = "UTF-8";
                    break;
                }
            }
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.PDF_417;
            writer.Options = options;
            return writer.Write(data);
        }
    }
}
