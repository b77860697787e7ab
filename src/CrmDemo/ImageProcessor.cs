/*
 * Loads an image file and scales it, keeping its aspect ratio, to fit inside a new 24-bit bitmap
 * of the requested size. The image is centred, and black bars fill the unused strip. The caller
 * receives the new bitmap and must dispose it; the source image is disposed before the method
 * returns.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace CrmDemo
{
    static class ImageProcessor
    {
        /// <summary>
        /// Resize the image to the specified width and height.
        /// </summary>
        /// <param name="newWidth">The new Width</param>
        /// <param name="newHeight">The new Height</param>
        /// <param name="stPhotoPath">Image file path</param>
        /// <returns>Resized Bitmap</returns>
        public static Image resizeImage(int newWidth, int newHeight, string stPhotoPath)
        {
            Image imgPhoto = Image.FromFile(stPhotoPath);

            int sourceWidth = imgPhoto.Width;
            int sourceHeight = imgPhoto.Height;

            //Consider vertical pics
            if (sourceWidth < sourceHeight)
            {
                int buff = newWidth;

                newWidth = newHeight;
                newHeight = buff;
            }

            int sourceX = 0, sourceY = 0, destX = 0, destY = 0;
            float nPercent = 0, nPercentW = 0, nPercentH = 0;

            nPercentW = ((float)newWidth / (float)sourceWidth);
            nPercentH = ((float)newHeight / (float)sourceHeight);
            // The smaller ratio wins so that the whole image fits. For example, 400x200 into
            // 100x100 gives a width ratio of 0.25 and a height ratio of 0.5. The scale is
            // therefore 0.25, the image is drawn at 100x50, and destY is (100-50)/2 = 25.
            if (nPercentH < nPercentW)
            {
                nPercent = nPercentH;
                // Convert.ToInt16 rounds the offset to the nearest whole number and throws
                // OverflowException above 32767.
                destX = System.Convert.ToInt16((newWidth - (sourceWidth * nPercent)) / 2);
            }
            else
            {
                nPercent = nPercentW;
                destY = System.Convert.ToInt16((newHeight - (sourceHeight * nPercent)) / 2);
            }

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            Bitmap bmPhoto = new Bitmap(newWidth, newHeight, PixelFormat.Format24bppRgb);
            bmPhoto.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);

            Graphics grPhoto = Graphics.FromImage(bmPhoto);
            grPhoto.Clear(Color.Black);
            grPhoto.InterpolationMode = InterpolationMode.HighQualityBicubic;

            grPhoto.DrawImage(imgPhoto,
                new Rectangle(destX, destY, destWidth, destHeight),
                new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight),
                GraphicsUnit.Pixel);

            grPhoto.Dispose();
            imgPhoto.Dispose();
            return bmPhoto;
        }
    }
}
