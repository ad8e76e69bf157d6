/*
 * Makes a four-digit login code and keeps it in the session for the login page to compare. It then
 * sends the code as an uncached PNG, drawn over silver noise lines.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;

/// <summary>
/// 登陆验证码: 生成随机数字, 存入 Session["CheckCode"](登陆页以此比较), 并把它画成图片输出。
/// </summary>
public class CreateImage
{
    private const int CodeLength = 4;

    public static void DrawImage()
    {
        HttpContext context = HttpContext.Current;
        Random random = new Random();
        char[] chars = new char[CodeLength];
        for (int i = 0; i < CodeLength; i++)
        {
            // Each character is '0' plus a number from 0 to 9, so the code holds only digits, for
            // example "0472".
            chars[i] = (char)('0' + random.Next(10));
        }
        string code = new string(chars);
        context.Session["CheckCode"] = code;

        byte[] image;
        // The width allows 14 pixels per digit plus a margin: 4 × 14 + 10 = 66 by 22 pixels.
        using (Bitmap bmp = new Bitmap(CodeLength * 14 + 10, 22))
        using (Graphics g = Graphics.FromImage(bmp))
        using (Font font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold))
        using (MemoryStream ms = new MemoryStream())
        {
            g.Clear(Color.White);
            // 干扰线
            using (Pen pen = new Pen(Color.Silver))
            {
                for (int i = 0; i < 6; i++)
                {
                    g.DrawLine(pen, random.Next(bmp.Width), random.Next(bmp.Height), random.Next(bmp.Width), random.Next(bmp.Height));
                }
            }
            for (int i = 0; i < CodeLength; i++)
            {
                // The digits sit at x = 4, 18, 32 and 46 and drop 2 to 4 pixels at random, which
                // keeps them inside the 66-pixel width.
                g.DrawString(code[i].ToString(), font, Brushes.DarkBlue, 4 + i * 14, 2 + random.Next(3));
            }
            g.DrawRectangle(Pens.Silver, 0, 0, bmp.Width - 1, bmp.Height - 1);
            bmp.Save(ms, ImageFormat.Png);
            // The bytes are copied out before the using blocks dispose the bitmap and the stream.
            image = ms.ToArray();
        }

        HttpResponse response = context.Response;
        response.ClearContent();
        response.ContentType = "image/png";
        response.Cache.SetCacheability(HttpCacheability.NoCache);
        response.BinaryWrite(image);
        // Ending the response stops any further page output from being appended after the image
        // bytes.
        response.End();
    }
}
