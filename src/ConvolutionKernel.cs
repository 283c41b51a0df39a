/// <summary>
/// A 3x3 kernel for CameraCaptureForm.ApplyConvolution: nine weights row by row, the divisor and
/// the offset added after dividing.
/// </summary>
public sealed class ConvolutionKernel
{
	public double TopLeft;
	public double Top;
	public double TopRight;
	public double Left;
	public double Center;
	public double Right;
	public double BottomLeft;
	public double Bottom;
	public double BottomRight;
	public double Divisor;
	public double Offset;
}
