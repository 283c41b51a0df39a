// Stand-in for Kaliko.ImageLibrary (not served by any package registry here): KalikoImage and
// UnsharpMaskFilter as CameraCaptureForm.ProcessImage calls them.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using AForge.Imaging.Filters;

namespace Kaliko.ImageLibrary
{
    public class KalikoImage
    {
        // A 24bpp copy of the image, bytes B, G, R; PixelData lives in AForgeFilters.cs.
        private readonly PixelData pixels;

        public KalikoImage(Image image)
        {
            using (Bitmap colour = PixelData.To24bpp(image))
            {
                pixels = PixelData.Read(colour);
            }
        }

        // Unsharp mask: where a byte differs from its Gaussian-blurred value by more than the
        // threshold, the difference is scaled by the amount and added back.
        public void ApplyFilter(Filters.UnsharpMaskFilter filter)
        {
            float[] blurred = Blur(filter.Radius);
            for (int i = 0; i < pixels.Bytes.Length; i++)
            {
                double diff = pixels.Bytes[i] - blurred[i];
                if (Math.Abs(diff) > filter.Threshold)
                {
                    pixels.Bytes[i] = PixelData.Clamp(pixels.Bytes[i] + filter.Amount * diff);
                }
            }
        }

        public void SaveBmp(Stream stream)
        {
            using (Bitmap bitmap = pixels.ToBitmap())
            {
                bitmap.Save(stream, ImageFormat.Bmp);
            }
        }

        // Sigma is the radius, at least 0.5, and the kernel reaches 3 sigma, at least one pixel
        // each side, so small radii still give a 3x3 blur.
        private float[] Blur(float radius)
        {
            double sigma = Math.Max(radius, 0.5);
            int half = Math.Max(1, (int)Math.Ceiling(3 * sigma));
            double[] weights = new double[2 * half + 1];
            double sum = 0;
            for (int k = -half; k <= half; k++)
            {
                weights[k + half] = Math.Exp(-k * k / (2 * sigma * sigma));
                sum += weights[k + half];
            }
            for (int k = 0; k < weights.Length; k++)
            {
                weights[k] /= sum;
            }

            float[] source = new float[pixels.Bytes.Length];
            Array.Copy(pixels.Bytes, source, source.Length);
            return BlurPass(BlurPass(source, weights, 1, 0), weights, 0, 1);
        }

        // One direction of the separable blur, with edge pixels repeated beyond the border.
        private float[] BlurPass(float[] source, double[] weights, int stepX, int stepY)
        {
            int width = pixels.Width;
            int height = pixels.Height;
            int channels = pixels.Channels;
            int half = weights.Length / 2;
            float[] result = new float[source.Length];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    for (int c = 0; c < channels; c++)
                    {
                        double sum = 0;
                        for (int k = -half; k <= half; k++)
                        {
                            int sx = Math.Min(Math.Max(x + k * stepX, 0), width - 1);
                            int sy = Math.Min(Math.Max(y + k * stepY, 0), height - 1);
                            sum += weights[k + half] * source[(sy * width + sx) * channels + c];
                        }
                        result[(y * width + x) * channels + c] = (float)sum;
                    }
                }
            }
            return result;
        }
    }
}

namespace Kaliko.ImageLibrary.Filters
{
    public class UnsharpMaskFilter
    {
        public UnsharpMaskFilter(float amount, float radius, int threshold)
        {
            Amount = amount;
            Radius = radius;
            Threshold = threshold;
        }

        internal float Amount { get; }

        internal float Radius { get; }

        internal int Threshold { get; }
    }
}
