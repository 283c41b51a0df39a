/// <summary>
/// A 3x3 kernel for CameraCaptureForm.ApplyConvolution: ci..cq are the weights row by row, cr the
/// divisor and cs the offset added after dividing.
/// </summary>
public sealed class ConvolutionKernel
{
	public double ci;
	public double cj;
	public double ck;
	public double cl;
	public double cm;
	public double cn;
	public double co;
	public double cp;
	public double cq;
	public double cr;
	public double cs;
}
