/*
 * Image cleanup built on AForge filters that replaces selected pixels with their median-filtered
 * counterparts and leaves the rest as they were. Each routine builds a binary mask, cuts the
 * smoothed image with the mask and the original with its inverse, then adds the two
 * non-overlapping halves into one bitmap. Every intermediate bitmap is disposed before returning,
 * and the caller owns each returned bitmap.
 */
using System.Drawing;
using AForge.Imaging.Filters;

internal sealed class ImageTools
{
	public ImageTools()
	{
	}

	public static Bitmap RemoveHotPixels(Bitmap source, int threshold)
	{
		Median median = new Median();
		// BT.709 luma weights reduce the colour images to 8-bit grayscale so they can be compared
		// and thresholded.
		Grayscale grayscale = new Grayscale(0.2125, 0.7154, 0.0721);
		Threshold thresholdFilter = new Threshold(threshold);
		Invert invert = new Invert();
		Dilatation3x3 dilatation = new Dilatation3x3();

		Bitmap smoothed = median.Apply(source);
		Bitmap smoothedGray = grayscale.Apply(smoothed);
		Bitmap sourceGray = grayscale.Apply(source);

		Subtract subtract = new Subtract(smoothedGray);
		// Subtract yields source minus median, clamped at zero, so only pixels brighter than their
		// neighbourhood stay above zero; thresholding then flags those at or above threshold, and
		// dilatation widens each flag.
		Bitmap difference = subtract.Apply(sourceGray);

		Bitmap thresholded = thresholdFilter.Apply(difference);
		Bitmap mask = dilatation.Apply(thresholded);
		Bitmap invertedMask = invert.Apply(mask);

		ApplyMask applyMask = new ApplyMask(mask);
		Bitmap smoothedPart = applyMask.Apply(smoothed);
		applyMask = new ApplyMask(invertedMask);
		Bitmap originalPart = applyMask.Apply(source);

		Add add = new Add(smoothedPart);
		Bitmap result = add.Apply(originalPart);
		smoothed.Dispose();
		smoothedGray.Dispose();
		sourceGray.Dispose();
		difference.Dispose();
		thresholded.Dispose();
		mask.Dispose();
		invertedMask.Dispose();
		smoothedPart.Dispose();
		originalPart.Dispose();
		return result;
	}

	public static Bitmap SmoothWithinMask(Bitmap source, Bitmap mask)
	{
		Median median = new Median();
		Invert invert = new Invert();

		Bitmap smoothed = median.Apply(source);
		Bitmap invertedMask = invert.Apply(mask);

		ApplyMask applyMask = new ApplyMask(mask);
		Bitmap smoothedPart = applyMask.Apply(smoothed);
		applyMask = new ApplyMask(invertedMask);
		Bitmap originalPart = applyMask.Apply(source);

		Add add = new Add(smoothedPart);
		Bitmap result = add.Apply(originalPart);
		smoothed.Dispose();
		invertedMask.Dispose();
		smoothedPart.Dispose();
		originalPart.Dispose();
		return result;
	}

	/// <summary>
	/// Zeroes the reference's bright regions into maskedReference, median-smooths the source only
	/// inside those regions, then subtracts maskedReference from that blend with clamping at zero;
	/// the caller owns both the returned bitmap and maskedReference.
	/// </summary>
	public static Bitmap SubtractReference(Bitmap source, Bitmap reference, int threshold, out Bitmap maskedReference)
	{
		Grayscale grayscale = new Grayscale(0.2125, 0.7154, 0.0721);
		Bitmap grayReference = grayscale.Apply(reference);

		Threshold thresholdFilter = new Threshold(threshold);
		Bitmap mask = thresholdFilter.Apply(grayReference);

		BinaryDilatation3x3 dilatation = new BinaryDilatation3x3();
		// Dilates in place, so both ApplyMask passes below use the widened mask.
		dilatation.ApplyInPlace(mask);

		Invert invert = new Invert();
		Bitmap invertedMask = invert.Apply(mask);

		ApplyMask applyMask = new ApplyMask(invertedMask);
		maskedReference = applyMask.Apply(reference);

		Median median = new Median();
		Bitmap smoothed = median.Apply(source);

		applyMask = new ApplyMask(mask);
		Bitmap smoothedPart = applyMask.Apply(smoothed);
		applyMask = new ApplyMask(invertedMask);
		Bitmap originalPart = applyMask.Apply(source);

		Add add = new Add(smoothedPart);
		Bitmap combined = add.Apply(originalPart);

		Subtract subtract = new Subtract(maskedReference);
		Bitmap result = subtract.Apply(combined);
		grayReference.Dispose();
		mask.Dispose();
		invertedMask.Dispose();
		smoothed.Dispose();
		smoothedPart.Dispose();
		originalPart.Dispose();
		combined.Dispose();
		return result;
	}
}
