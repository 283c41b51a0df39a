// Stand-in for the AForge.Imaging.Filters library (not served by any package registry here):
// the filters ImageTools and CameraCaptureForm.ProcessImage call, written from those callers.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AForge.Imaging.Filters
{
    public class Median
    {
        public Bitmap Apply(Bitmap image)
        {
            // At the border this stub repeats edge pixels to fill the 3x3 window, so edge medians
            // can differ from AForge's Median, which takes the median of only the neighbours
            // inside the image.
            return PixelData.Read(image).Map3x3(MedianOf).ToBitmap();
        }

        // Insertion sort of the 3x3 window; the window is refilled for every sample.
        private static byte MedianOf(byte[] window)
        {
            for (int i = 1; i < window.Length; i++)
            {
                byte value = window[i];
                int j = i - 1;
                while (j >= 0 && window[j] > value)
                {
                    window[j + 1] = window[j];
                    j--;
                }
                window[j + 1] = value;
            }
            return window[window.Length / 2];
        }
    }

    public class Grayscale
    {
        private readonly double cr;
        private readonly double cg;
        private readonly double cb;

        public Grayscale(double cr, double cg, double cb)
        {
            this.cr = cr;
            this.cg = cg;
            this.cb = cb;
        }

        public Bitmap Apply(Bitmap image)
        {
            PixelData source = PixelData.Read(image);
            // An 8bpp image comes back here as an unchanged copy, while AForge's Grayscale accepts
            // only colour images and throws on an 8bpp one.
            if (source.Channels == 1)
            {
                return source.ToBitmap();
            }

            PixelData gray = new PixelData(source.Width, source.Height, 1);
            for (int i = 0; i < gray.Bytes.Length; i++)
            {
                // 24bpp bytes are stored B, G, R.
                int j = i * 3;
                gray.Bytes[i] = PixelData.Clamp(cr * source.Bytes[j + 2] + cg * source.Bytes[j + 1] + cb * source.Bytes[j]);
            }
            return gray.ToBitmap();
        }
    }

    public class Threshold
    {
        private readonly int threshold;

        public Threshold(int threshold)
        {
            this.threshold = threshold;
        }

        public Bitmap Apply(Bitmap image)
        {
            PixelData pixels = PixelData.Read(image).RequireGray("Threshold");
            for (int i = 0; i < pixels.Bytes.Length; i++)
            {
                pixels.Bytes[i] = (byte)(pixels.Bytes[i] >= threshold ? 255 : 0);
            }
            return pixels.ToBitmap();
        }
    }

    public class Invert
    {
        public Bitmap Apply(Bitmap image)
        {
            PixelData pixels = PixelData.Read(image);
            for (int i = 0; i < pixels.Bytes.Length; i++)
            {
                pixels.Bytes[i] = (byte)(255 - pixels.Bytes[i]);
            }
            return pixels.ToBitmap();
        }
    }

    public class Dilatation3x3
    {
        public Bitmap Apply(Bitmap image)
        {
            // This stub dilates colour images channel by channel, while AForge's Dilatation3x3
            // takes only 8bpp grayscale images and throws on others.
            return PixelData.Read(image).Map3x3(MaxOf).ToBitmap();
        }

        private static byte MaxOf(byte[] window)
        {
            byte max = 0;
            foreach (byte value in window)
            {
                max = Math.Max(max, value);
            }
            return max;
        }
    }

    public class BinaryDilatation3x3
    {
        public void ApplyInPlace(Bitmap image)
        {
            PixelData pixels = PixelData.Read(image).RequireGray("BinaryDilatation3x3");
            // window[4] is the centre pixel, kept when no neighbour is set.
            pixels.Map3x3(window => Array.IndexOf(window, (byte)255) >= 0 ? (byte)255 : window[4]).CopyTo(image);
        }
    }

    public class Subtract
    {
        private readonly Bitmap overlay;

        public Subtract(Bitmap overlay)
        {
            this.overlay = overlay;
        }

        public Bitmap Apply(Bitmap image)
        {
            return PixelData.Combine(image, overlay, (a, b) => Math.Max(0, a - b));
        }
    }

    public class Add
    {
        private readonly Bitmap overlay;

        public Add(Bitmap overlay)
        {
            this.overlay = overlay;
        }

        public Bitmap Apply(Bitmap image)
        {
            return PixelData.Combine(image, overlay, (a, b) => Math.Min(255, a + b));
        }
    }

    public class ApplyMask
    {
        private readonly Bitmap mask;

        public ApplyMask(Bitmap mask)
        {
            this.mask = mask;
        }

        public Bitmap Apply(Bitmap image)
        {
            PixelData pixels = PixelData.Read(image);
            PixelData maskPixels = PixelData.Read(mask).RequireGray("ApplyMask mask");
            pixels.RequireSize(maskPixels, "mask");
            for (int i = 0; i < pixels.Bytes.Length; i++)
            {
                if (maskPixels.Bytes[i / pixels.Channels] == 0)
                {
                    pixels.Bytes[i] = 0;
                }
            }
            return pixels.ToBitmap();
        }
    }

    // The pixels of a bitmap as bytes, rows packed without stride padding: one byte per pixel
    // for 8bpp grayscale (the index is taken as the grey value), three (B, G, R) for any other
    // format, which is converted to 24bpp first.
    internal sealed class PixelData
    {
        public readonly int Width;
        public readonly int Height;
        public readonly int Channels;
        public readonly byte[] Bytes;

        public PixelData(int width, int height, int channels)
        {
            Width = width;
            Height = height;
            Channels = channels;
            Bytes = new byte[width * height * channels];
        }

        public static PixelData Read(Bitmap image)
        {
            if (image.PixelFormat == PixelFormat.Format8bppIndexed || image.PixelFormat == PixelFormat.Format24bppRgb)
            {
                PixelData pixels = new PixelData(image.Width, image.Height, image.PixelFormat == PixelFormat.Format8bppIndexed ? 1 : 3);
                pixels.Transfer(image, true);
                return pixels;
            }
            using (Bitmap colour = To24bpp(image))
            {
                return Read(colour);
            }
        }

        public static Bitmap To24bpp(Image image)
        {
            Bitmap colour = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb);
            using (Graphics graphics = Graphics.FromImage(colour))
            {
                graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
                graphics.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height));
            }
            return colour;
        }

        // Subtract and Add: op on each byte of image and overlay, which must match in size and format.
        public static Bitmap Combine(Bitmap image, Bitmap overlay, Func<int, int, int> op)
        {
            PixelData pixels = Read(image);
            PixelData other = Read(overlay);
            pixels.RequireSize(other, "overlay");
            if (other.Channels != pixels.Channels)
            {
                throw new ArgumentException("The overlay must have the same pixel format as the image.");
            }
            for (int i = 0; i < pixels.Bytes.Length; i++)
            {
                pixels.Bytes[i] = (byte)op(pixels.Bytes[i], other.Bytes[i]);
            }
            return pixels.ToBitmap();
        }

        public static byte Clamp(double value)
        {
            return (byte)Math.Max(0, Math.Min(255, (int)Math.Round(value)));
        }

        public PixelData RequireGray(string user)
        {
            if (Channels != 1)
            {
                throw new ArgumentException(user + " needs an 8bpp grayscale image.");
            }
            return this;
        }

        public void RequireSize(PixelData other, string what)
        {
            if (other.Width != Width || other.Height != Height)
            {
                throw new ArgumentException("The " + what + " must be the same size as the image.");
            }
        }

        // Each output sample is pick(window) over the 3x3 neighbours of the same channel, read
        // row by row, with edge pixels repeated beyond the border.
        public PixelData Map3x3(Func<byte[], byte> pick)
        {
            PixelData result = new PixelData(Width, Height, Channels);
            byte[] window = new byte[9];
            for (int y = 0; y < Height; y++)
            {
                for (int x = 0; x < Width; x++)
                {
                    for (int c = 0; c < Channels; c++)
                    {
                        int n = 0;
                        for (int dy = -1; dy <= 1; dy++)
                        {
                            int sy = Math.Min(Math.Max(y + dy, 0), Height - 1);
                            for (int dx = -1; dx <= 1; dx++)
                            {
                                int sx = Math.Min(Math.Max(x + dx, 0), Width - 1);
                                window[n++] = Bytes[(sy * Width + sx) * Channels + c];
                            }
                        }
                        result.Bytes[(y * Width + x) * Channels + c] = pick(window);
                    }
                }
            }
            return result;
        }

        public Bitmap ToBitmap()
        {
            Bitmap bitmap = new Bitmap(Width, Height, Channels == 1 ? PixelFormat.Format8bppIndexed : PixelFormat.Format24bppRgb);
            if (Channels == 1)
            {
                ColorPalette palette = bitmap.Palette;
                for (int i = 0; i < 256; i++)
                {
                    palette.Entries[i] = Color.FromArgb(i, i, i);
                }
                bitmap.Palette = palette;
            }
            CopyTo(bitmap);
            return bitmap;
        }

        // The bitmap must have this size and format.
        public void CopyTo(Bitmap bitmap)
        {
            Transfer(bitmap, false);
        }

        private void Transfer(Bitmap bitmap, bool read)
        {
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, Width, Height),
                read ? ImageLockMode.ReadOnly : ImageLockMode.WriteOnly, bitmap.PixelFormat);
            try
            {
                int rowBytes = Width * Channels;
                for (int y = 0; y < Height; y++)
                {
                    IntPtr row = IntPtr.Add(data.Scan0, y * data.Stride);
                    if (read)
                    {
                        Marshal.Copy(row, Bytes, y * rowBytes, rowBytes);
                    }
                    else
                    {
                        Marshal.Copy(Bytes, y * rowBytes, row, rowBytes);
                    }
                }
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
        }
    }
}
