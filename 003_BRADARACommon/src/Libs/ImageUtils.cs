/*
 * Loads, resizes, crops, scales, joins and samples GDI+ images, with no state shared between
 * methods. The byte and stream loaders and the Bitmap-based ResizeImage and Cut catch failures and
 * return null. The path-based Cut, Thumbnail and Compound read and write files directly and let
 * exceptions from loading, drawing or saving reach the caller. Each file-based method builds a
 * fresh Bitmap, draws the source into it through a Graphics, and saves it. It then disposes the
 * Graphics, the new Bitmap and the loaded sources.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace BRADARA.Common.Libs
{
    /// <summary>
    /// 图片工具
    /// </summary>
    public class ImageUtils
    {
        /// <summary>
        /// 从 Bytes 到 Image
        /// </summary>
        /// <param name="bytes">字传数组</param>
        /// <returns>Image</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image BytesToImage(byte[] bytes)
        {
            // Any failure, including a null array or bytes in no supported image format, is
            // swallowed and null is returned, so callers must check the result.
            Image image = null;
            try
            {
                // 流不关闭：GDI+ 在图片的整个生命周期内都要读取它
                image = Image.FromStream(new MemoryStream(bytes), true);
            }
            catch (Exception)
            {
            }
            return image;
        }

        /// <summary>
        /// 从 Bytes 到 Image
        /// </summary>
        /// <param name="stream">流</param>
        /// <returns>Image</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Image StreamToImage(Stream stream)
        {
            Image image = null;
            try
            {
                // 图片从内存副本读取：GDI+ 在图片的整个生命周期内都要读取源流，而传入的流在此关闭
                MemoryStream ms = new MemoryStream();
                stream.CopyTo(ms);
                // Rewinding is required because CopyTo leaves the memory stream at its end;
                // without it FromStream would find no image data, throw, and the method would
                // return null.
                ms.Position = 0;
                image = Image.FromStream(ms);
                stream.Close();
            }
            catch (Exception)
            {
            }
            return image;
        }

        /// <summary>
        /// 改变图片大小
        /// </summary>
        /// <param name="bmp"></param>
        /// <param name="newW"></param>
        /// <param name="newH"></param>
        /// <param name="Mode"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Bitmap ResizeImage(Bitmap bmp, int newW, int newH, int Mode)
        {
            // The whole source is stretched to exactly newW×newH without keeping aspect ratio,
            // e.g. 400×300 resized to 200×200 is scaled by 1/2 horizontally and 2/3 vertically; a
            // zero or negative size makes the Bitmap constructor throw and null is returned.
            try
            {
                Bitmap b = new Bitmap(newW, newH);
                Graphics g = Graphics.FromImage(b);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;// 指定高质量的双三次插值法。执行预筛选以确保高质量的收缩。
                g.DrawImage(bmp, new Rectangle(0, 0, newW, newH), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
                g.Dispose();
                return b;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 平切图片
        /// </summary>
        /// <param name="b">原图片</param>
        /// <param name="StartX">开始坐标X</param>
        /// <param name="StartY">开始坐标Y</param>
        /// <param name="iWidth">宽度</param>
        /// <param name="iHeight">高度(度)</param>
        /// return 剪裁后的图片
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Bitmap Cut(Bitmap b, int StartX, int StartY, int iWidth, int iHeight)
        {
            if (b == null)
            {
                return null;
            }
            int w = b.Width;
            int h = b.Height;
            // A start coordinate at or beyond the right or bottom edge yields null rather than an
            // empty bitmap.
            if (StartX >= w || StartY >= h)
            {
                return null;
            }
            // The crop is clipped to the source edge, e.g. on a 100×80 bitmap StartX 70 with
            // iWidth 50 gives 70 + 50 = 120 > 100, so iWidth becomes 30.
            if (StartX + iWidth > w)
            {
                iWidth = w - StartX;
            }
            if (StartY + iHeight > h)
            {
                iHeight = h - StartY;
            }
            try
            {
                // The output is 24-bit RGB, so source alpha is not kept; a non-positive iWidth or
                // iHeight passed in makes this constructor throw and the method return null.
                Bitmap bmpOut = new Bitmap(iWidth, iHeight, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(bmpOut);
                g.DrawImage(b, new Rectangle(0, 0, iWidth, iHeight), new Rectangle(StartX, StartY, iWidth, iHeight), GraphicsUnit.Pixel);
                g.Dispose();

                return bmpOut;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 从图像的指定位置裁剪指定大小的图像（截取局部图）
        /// </summary>
        /// <param name="path_source">原图存放路径</param>
        /// <param name="path_save">裁剪后图片保存路径</param>
        /// <param name="x">裁剪的X坐标位置</param>
        /// <param name="y">裁剪的Y坐标位置</param>
        /// <param name="width">裁剪宽度</param>
        /// <param name="height">裁剪高度</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Cut(string path_source, string path_save, int x, int y, int width, int height)
        {
            // Image.FromFile keeps path_source open until source is disposed at the end, so
            // path_save must name a different file.
            Image source = Image.FromFile(path_source);//原图  
            int iWidth = source.Width;//原图宽  
            int iHeight = source.Height;//原图高  

            // Width and height are capped at the full image size without regard to x and y, so a
            // region reaching past the source edge leaves that part of the saved image
            // transparent.
            width = width >= iWidth ? iWidth : width;//如果要裁剪的宽大于原图的宽  
            height = height >= iHeight ? iHeight : height;//如果要裁剪的高大于原图的高  

            Bitmap b = new Bitmap(width, height);//画个和要裁剪的大小相同的图片  
            Graphics g = Graphics.FromImage(b);
            g.DrawImage(source, 0, 0, new Rectangle(x, y, width, height), System.Drawing.GraphicsUnit.Pixel);
            b.Save(path_save);//保存图片  
            g.Dispose();
            b.Dispose();
            source.Dispose();
        }
        /// <summary>
        /// 为图片创建缩略图
        /// </summary>
        /// <param name="path_source">原始图片目录</param>
        /// <param name="path_save">生成图片目录</param>
        /// <param name="times">倍数(即缩小倍数)</param>
        /// <param name="b">类型(true 表示按倍数进行平均缩小；false 表示乘数，比如4，则是4进行乘,就是原来的四倍大小)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Thumbnail(string path_source, string path_save, int times, bool b)
        {
            Image source = Image.FromFile(path_source);//原图  
            int iWidth = source.Width;//原图宽  
            int iHeight = source.Height;//原图高  
            int width = 0;
            int height = 0;
            // Sizes use integer arithmetic, e.g. with b true a 1000×750 image and times 4 gives
            // 250×187; times 0 throws DivideByZeroException, and a side that shrinks to 0 makes
            // the Bitmap constructor throw.
            if (b)//缩小  
            {
                width = iWidth / times;
                height = iHeight / times;
            }
            else//放大  
            {
                width = iWidth * times;
                height = iHeight * times;
            }
            Bitmap thumbnail = new Bitmap(width, height);//根据缩小或放大的比例 造个画布。  
            Graphics g = Graphics.FromImage(thumbnail);
            g.DrawImage(source, 0, 0, width, height);//在空白处将原图画出来（根据上面的画布大小将原图缩小或放大）。  
            thumbnail.Save(path_save);//保存图片  
            g.Dispose();
            thumbnail.Dispose();
            source.Dispose();
        }
        
        /// <summary>
        /// 图片组合,横向组合
        /// </summary>
        /// <param name="p1">图片路径</param>
        /// <param name="p2">图片路径</param>
        /// <param name="path_save">组合后的图片路径保存</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Compound(string p1, string p2, string path_save)
        {
            Image leftImage = Image.FromFile(p1);
            Image rightImage = Image.FromFile(p2);
            // The canvas is as wide as both images together and as tall as the taller one, e.g.
            // 300×200 beside 400×150 gives 700×200; the strip under the shorter image keeps the
            // new bitmap's transparent pixels.
            int width = leftImage.Width + rightImage.Width;
            int height = (leftImage.Height > rightImage.Height) ? leftImage.Height : rightImage.Height;

            Bitmap b = new Bitmap(width, height);//画布  
            Graphics g = Graphics.FromImage(b);

            //in the picture (adjust the coordinates here for layout)
            g.DrawImage(leftImage, 0, 0, new Rectangle(0, 0, leftImage.Width, leftImage.Height), GraphicsUnit.Pixel);
            // Starting at the left image's width places the two images edge to edge, with both
            // tops at y = 0.
            g.DrawImage(rightImage, leftImage.Width, 0, new Rectangle(0, 0, rightImage.Width, rightImage.Height), GraphicsUnit.Pixel);

            b.Save(path_save);//保存合并后的图片  
            g.Dispose();
            b.Dispose();
            leftImage.Dispose();
            rightImage.Dispose();
        }

        /// <summary>
        /// 取图片的主色调
        /// </summary>
        /// <param name="bitmap"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Color GetPrimaryColor(Bitmap bitmap)
        {
            int bmWidth = bitmap.Width;
            int bmHeight = bitmap.Height;
            // The result comes from 100 random pixel samples, so two calls on the same bitmap can
            // return different colors.
            Random rd = new Random();
            /* 通过随机数，获得100个颜色值 */
            Dictionary<Color, int> dic = new Dictionary<Color, int>();
            for (int i = 0; i < 100; ++i)
            {
                Color c = bitmap.GetPixel(rd.Next(bmWidth), rd.Next(bmHeight));
                if (dic.ContainsKey(c)) dic[c]++;
                else dic.Add(c, 1);
            }
            int maxCount = 0;
            Color primaryColor = Color.White;
            /* 在随机取得的样本找颜色值主色 */
            foreach (var item in dic)
            {
                // The strict greater-than keeps the first color, in dictionary enumeration order,
                // that reaches the top count when samples tie; since the sampling loop always adds
                // at least one entry, the White default is always replaced.
                if (item.Value > maxCount)
                {
                    maxCount = item.Value;
                    primaryColor = item.Key;
                }
            }
            return primaryColor;
        }
    }
}
