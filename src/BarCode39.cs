/*
 * Renders text as a Code 39 barcode image by drawing it with a font loaded from raw bytes. The
 * constructor copies the font bytes into unmanaged memory, registers them in a private font
 * collection and builds a 32-point font from its first family. GetBarCodeImage draws the text on a
 * fixed 250x40 white bitmap, and GetBarCodeByte turns that image into BMP bytes. Dispose releases
 * the font, the collection and the memory.
 */
using System;
using System.Drawing.Text;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Selneza.Asp.Pages.Production
{
    public class BarCode39 : IDisposable
    {
        private Font fntCode39;
        // GDI+ reads the font from this memory for as long as the font is used.
        private IntPtr pFont;
        private PrivateFontCollection pfc;

        public BarCode39(Byte[] fontBytes) // <--Get Code 39 Font in Byte array
        {
            MemoryStream mStream = new MemoryStream(fontBytes);
            int dataLenth = (int)mStream.Length;
            pFont = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(dataLenth);
            Byte[] fontData = new Byte[mStream.Length];
            mStream.Read(fontData, 0, dataLenth);
            System.Runtime.InteropServices.Marshal.Copy(fontData, 0, pFont, dataLenth);

            pfc = new PrivateFontCollection();
            pfc.AddMemoryFont(pFont, dataLenth);

            mStream.Close();

            // Font bytes that hold no readable font load no family, so the constructor throws
            // here.
            if (pfc.Families.Length > 0)
            {
                fntCode39 = new Font(pfc.Families[0], 32);//set as default code 39 char size
            }
            else
            {
                throw new Exception("Font data is incorrect");
            }

        }
        public System.Drawing.Image GetBarCodeImage(string txt)
        {
            // Code 39 uses asterisks as start and stop characters, so "ABC" is drawn as "*ABC*".
            txt = string.Format("*{0}*", txt);

            System.Drawing.Image img = new System.Drawing.Bitmap(250, 40); //<--Adjust size as you need
            using (Graphics g = Graphics.FromImage(img))
            {
                // Antialiasing is off so each bar edge stays pure black or white.
                g.SmoothingMode = SmoothingMode.None;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixel;
                // A new bitmap starts transparent, and the white fill gives the bars a solid
                // background.
                g.FillRectangle(Brushes.White, 0, 0, 250, 40); //<--Adjust size as you need
                g.DrawString(txt, fntCode39, Brushes.Black, 0, 0);
            }
            return img;
        }

        public byte[] GetBarCodeByte(string txt)
        {
            System.Drawing.Image img = this.GetBarCodeImage(txt);
            MemoryStream ms = new MemoryStream();
            img.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
            img.Dispose();
            Byte[] imgData = ms.ToArray();
            ms.Close();
            return imgData;
        }

        public void Dispose()
        {
            if (fntCode39 != null) fntCode39.Dispose();
            if (pfc != null) pfc.Dispose();
            if (pFont != IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeCoTaskMem(pFont);
            // Clearing the fields makes a second Dispose call do nothing.
            fntCode39 = null; pfc = null; pFont = IntPtr.Zero;
        }
    }
}
