/*
 * Loads an image from disk and writes scaled JPEG copies of it, and also provides two static
 * checks for uploads. ThumbnailImage must run first, because both ReducedImage overloads read the
 * image it stores in resourceImage. Those overloads return false on failure and leave the
 * exception text in ErrorMess. The percent overload also records the size it computes in the width
 * and height fields behind Weight and Heith.
 */
using System;
using System.Drawing;
using System.Web.UI.WebControls;
using System.Web;
using System.Drawing.Imaging;
using Image = System.Drawing.Image;
//图片生成缩略图 
namespace cylaRex.Web
{
    public class UpFile
    {
        public Image resourceImage;
        private int height;
        private int width;
        private string ErrorMessage;

        public int Heith
        {
            set
            {
                this.height = value;
            }
            get
            {
                return this.height;
            }
        }
        public int Weight
        {
            set
            {
                this.width = value;
            }
            get
            {
                return this.width;
            }
        }
        /// <summary>
        /// 加载图片
        /// </summary>
        /// <param name="ImageFileName">图片路径</param>
        /// <returns></returns>
        public Image ThumbnailImage(string ImageFileName)
        {
            // This call is not inside a try, so a missing or unreadable file throws to the caller
            // rather than setting ErrorMess; a successful load clears the previous error text.
            resourceImage = Image.FromFile(ImageFileName);
            this.ErrorMessage = "";
            return resourceImage;
        }
        /// <summary>
        /// 处理出错误时，返回的信息
        /// </summary>
        public string ErrorMess
        {
            get { return this.ErrorMessage; }
        }
        /// <summary>
        /// 缩略图
        /// </summary>
        /// <returns></returns>
        public bool ThumbnailCallback()
        {
            // Passed as the abort delegate that GetThumbnailImage requires; returning false never
            // asks it to stop.
            return false;
        }
        /// <summary>
        /// 指定宽、高压缩图片并保存至指定目录
        /// </summary>
        /// <param name="width">压缩图片宽度</param>
        /// <param name="height">压缩图片高度</param>
        /// <param name="targeFilePath">图片保存路径</param>
        /// <returns></returns>
        public bool ReducedImage(int width, int height, string targeFilePath)
        {

            try
            {
                Image tm;
                Image.GetThumbnailImageAbort callb = new Image.GetThumbnailImageAbort(ThumbnailCallback);
                // If ThumbnailImage was not called, resourceImage is null, and the resulting
                // exception is caught below so the method returns false. Output is always JPEG
                // whatever the target file's extension.
                tm = resourceImage.GetThumbnailImage(width, height, callb, IntPtr.Zero);
                tm.Save(targeFilePath, ImageFormat.Jpeg);
                tm.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                this.ErrorMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 是否可以上传　格式
        /// </summary>
        /// <param name="fileUpLoad"></param>
        /// <returns></returns>
        public static bool IsAllowedExtension(FileUpload fileUpLoad)
        {
            string tType = null;
            tType = fileUpLoad.PostedFile.ContentType;
            // Judges by the MIME type the client sent, compared exactly and case-sensitively; BMP,
            // JPEG, GIF and PNG pass, including the older image/pjpeg and image/x-png forms.
            if (tType== "image/bmp" || tType== "image/pjpeg" || tType== "image/jpeg" || tType== "image/gif" || tType== "image/x-png" || tType== "image/png")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 按百分比压缩图片
        /// </summary>
        /// <param name="Percent">百分比</param>
        /// <param name="targetFilePath">压缩图片保存路径</param>
        /// <returns>true|false</returns>
        public bool ReducedImage(double Percent, string targetFilePath)
        {

            Image tm;
            try
            {
                Image.GetThumbnailImageAbort callb = new Image.GetThumbnailImageAbort(ThumbnailCallback);
                // Convert.ToInt32 rounds to the nearest integer, with halves going to even. Height
                // keeps the aspect ratio using integer division, e.g. 800x600 at 0.5 gives width
                // 400 and height 600*400/800 = 300.
                width = Convert.ToInt32(resourceImage.Width * Percent);
                height = resourceImage.Height * width / resourceImage.Width;
                  tm = resourceImage.GetThumbnailImage(width, height, callb, IntPtr.Zero);

                  
                  tm.Save(targetFilePath, ImageFormat.Jpeg);


                tm.Dispose();
                return true;

            }
            catch (Exception ex)
            {
                this.ErrorMessage = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// 判断图片大小是否超过指定Byte，大于返回 false
        /// </summary>
        /// <param name="ImageLength">图片长度</param>
        /// <returns>true|false</returns>
        public static bool CheckBytes(int ImageLength)
        {
            //此处单位为字节即图片size等于2M,可根据参数修改　
            int bytesITemp = 2097152;

            // The test is strictly greater-than: exactly 2097152 bytes (2*1024*1024) passes, while
            // 2097153 fails.
            if (ImageLength > bytesITemp)
            {
                return false;
            }
            return true;
        }
    }
}
