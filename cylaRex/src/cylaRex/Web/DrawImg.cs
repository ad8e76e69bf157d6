/*
 * Stamps an uploaded picture with an optional caption and an optional half-transparent watermark
 * picture, then saves the stamped copy as a JPEG beside it. A caller first sets the four
 * properties and then calls DealImage. DealImage loads the picture through Load, redraws it on an
 * opaque canvas, draws the caption near the bottom-left and the watermark near the bottom-right,
 * and saves the result.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace cylaRex.Web
{
    /// <summary>
    /// 给上传的图片加文字与图片水印。
    /// 读 PublicWorkingDirectory 下的 PublicImageName, 在左下角写 PublicFontString,
    /// 在右下角半透明地画同一目录下的水印图片 PublicImageWater,
    /// 结果存为同一目录下的 "PublicImageName_finally.jpg"(各发布页保存的就是这个名字)。
    /// </summary>
    public class DrawImg
    {
        private string workingDirectory = string.Empty;
        private string imageName = string.Empty;
        private string fontString = string.Empty;
        private string imageWater = string.Empty;

        public DrawImg()
        {
        }

        /// <summary>图片所在目录</summary>
        public string PublicWorkingDirectory
        {
            get { return workingDirectory; }
            set { workingDirectory = value; }
        }

        /// <summary>要处理的图片文件名</summary>
        public string PublicImageName
        {
            get { return imageName; }
            set { imageName = value; }
        }

        /// <summary>水印文字</summary>
        public string PublicFontString
        {
            get { return fontString; }
            set { fontString = value; }
        }

        /// <summary>水印图片文件名(在图片所在目录下)</summary>
        public string PublicImageWater
        {
            get { return imageWater; }
            set { imageWater = value; }
        }

        /// <summary>
        /// 加水印并保存为 PublicImageName + "_finally.jpg"
        /// </summary>
        public void DealImage()
        {
            // The output name is this full path plus "_finally.jpg". For directory D and picture
            // a.jpg the result is D/a.jpg_finally.jpg, which overwrites any file of that name.
            string source = Path.Combine(workingDirectory, imageName);
            using (Image original = Load(source))
            using (Bitmap bmp = new Bitmap(original.Width, original.Height, PixelFormat.Format24bppRgb))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // The canvas has no alpha channel and starts black, so clearing it to white makes
                // the transparent parts of a PNG or GIF come out white.
                g.Clear(Color.White);
                g.DrawImage(original, 0, 0, original.Width, original.Height);

                if (!string.IsNullOrEmpty(fontString))
                {
                    // Text height is one thirtieth of the width, never below 8 px: a 900 px wide
                    // picture gets 30 px text, and a 120 px one gets 8 px.
                    float size = Math.Max(8f, bmp.Width / 30f);
                    using (Font font = new Font(FontFamily.GenericSansSerif, size, FontStyle.Bold, GraphicsUnit.Pixel))
                    using (Brush shadow = new SolidBrush(Color.FromArgb(120, Color.Black)))
                    using (Brush brush = new SolidBrush(Color.FromArgb(160, Color.White)))
                    {
                        float y = bmp.Height - size * 1.6f;
                        // The dark copy goes first, one pixel right and down, so the lighter text
                        // drawn over it keeps a visible edge on light backgrounds.
                        g.DrawString(fontString, font, shadow, 6f, y + 1f);
                        g.DrawString(fontString, font, brush, 5f, y);
                    }
                }

                string water = Path.Combine(workingDirectory, imageWater ?? string.Empty);
                if (!string.IsNullOrEmpty(imageWater) && File.Exists(water))
                {
                    using (Image mark = Load(water))
                    using (ImageAttributes attributes = new ImageAttributes())
                    {
                        ColorMatrix matrix = new ColorMatrix();
                        matrix.Matrix33 = 0.5f;
                        attributes.SetColorMatrix(matrix);
                        int w = Math.Min(mark.Width, bmp.Width);
                        int h = Math.Min(mark.Height, bmp.Height);
                        // Matrix33 scales alpha, so 0.5 halves the mark's opacity. The mark is
                        // cut, not scaled, to the picture's size, then placed 5 px from the right
                        // and bottom edges and clamped to 0. On a 400×300 picture a 100×50 mark
                        // lands at (295, 245); a 500 px wide mark is cut to 400 and starts at x =
                        // 0.
                        Rectangle target = new Rectangle(bmp.Width - w - 5 < 0 ? 0 : bmp.Width - w - 5, bmp.Height - h - 5 < 0 ? 0 : bmp.Height - h - 5, w, h);
                        g.DrawImage(mark, target, 0, 0, w, h, GraphicsUnit.Pixel, attributes);
                    }
                }

                bmp.Save(source + "_finally.jpg", ImageFormat.Jpeg);
            }
        }

        /// <summary>
        /// 读入内存后关闭文件, 以免文件被占用
        /// </summary>
        private static Image Load(string path)
        {
            using (MemoryStream ms = new MemoryStream(File.ReadAllBytes(path)))
            using (Image image = Image.FromStream(ms))
            {
                // The copy is made from the decoded pixels, so it no longer needs the stream,
                // which GDI+ otherwise needs open for the image's whole life.
                return new Bitmap(image);
            }
        }
    }
}
