/*
 * Loads an image file, works out a target size and redraws the image into a new bitmap with
 * high-quality bicubic scaling. ResizeImageFile handles the file, the size maths and errors, then
 * passes the decoded image to ResizeImage. ResizeImage does the drawing and returns a bitmap that
 * the caller must dispose.
 */
using IP_Installer.LogManager;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace IP_Installer.Common
{
    public class ImageUtils
    {
        /// <summary>
        /// Returns null when the file is missing or any step throws; the exception is logged, not
        /// rethrown.
        /// </summary>
        public static Bitmap ResizeImageFile( String imageFilePath,  in int newWidth,  in int newHeight,  in bool keepSizeRatio=true)
        {
            try
            {
                if (!System.IO.File.Exists(imageFilePath))
                {
                    return null;
                }
                // The file is read into memory first, so no file handle stays open. GDI+ needs the
                // stream alive while a Bitmap built from it is in use, so orgImage is disposed
                // inside this using block, before memStream.
                using (MemoryStream memStream = new MemoryStream(System.IO.File.ReadAllBytes(imageFilePath)))
                {
                    Bitmap orgImage = new Bitmap(memStream);
                    int width = newWidth;
                    int height = newHeight;

                    // Scales by the smaller of the two ratios so the whole image fits the box,
                    // e.g. 1920x1080 into 800x600 gives ratios 0.4167 and 0.5556, best 0.4167,
                    // result 800x450. Without keepSizeRatio the exact box is used and the image
                    // stretches.
                    if (keepSizeRatio)
                    {
                        double widthRatio = 0;
                        double heightRatio = 0;
                        double bestRatio = 0;

                        widthRatio = newWidth / (double)orgImage.Width;

                        heightRatio = newHeight / (double)orgImage.Height;

                        if (widthRatio < heightRatio)
                        {
                            bestRatio = widthRatio;
                        }
                        else
                        {
                            bestRatio = heightRatio;
                        }

                        // The casts truncate, so a very thin image can reach zero: 1000x1 into
                        // 100x100 gives height 0, the Bitmap constructor in ResizeImage then
                        // throws, and this method returns null.
                        width = (int)(orgImage.Width * bestRatio);
                        height = (int)(orgImage.Height * bestRatio);

                        if (width > newWidth)
                        {
                            width = newWidth;
                        }

                        if (height > newHeight)
                        {
                            height = newHeight;
                        }
                    }

                    Bitmap result = ResizeImage(orgImage, width, height);

                    //using: bitmap.dispose()
                    //원본은 dispose -> memStream은 를 해준다. using블럭 안에서 처리. 
                    orgImage.Dispose();

                    return result;
                    
                }
                
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                LogManagerSingleton.Instance.WriteTempLog($"[ReportViewerForm][ResizeImageFile() Exception\n{e.ToString()}\n{e.StackTrace}");
                return null;
            }
        }


        /// <summary>
        /// Does not dispose image, which stays owned by the caller, as does the returned bitmap. A
        /// zero or negative width or height makes the Bitmap constructor throw, and this method
        /// does not catch it.
        /// </summary>
        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            Rectangle destRect = new Rectangle(0, 0, width, height);
            Bitmap destImage = new Bitmap(width, height);

            // Copies the source DPI so the result keeps the same resolution metadata.
            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (Graphics g = Graphics.FromImage(destImage))
            {



                // SourceCopy writes pixels over the blank bitmap instead of blending them with it.
                g.CompositingMode = CompositingMode.SourceCopy;
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.PixelOffsetMode= PixelOffsetMode.HighQuality;

                using (ImageAttributes wrapMode = new ImageAttributes())
                {
                    // TileFlipXY mirrors the image past its edges, so bicubic sampling at the
                    // border reads image pixels rather than empty ones and leaves no faint halo
                    // along the edges.
                    wrapMode.SetWrapMode(WrapMode.TileFlipXY);
                    g.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }

            return destImage;
        }

    }
}
