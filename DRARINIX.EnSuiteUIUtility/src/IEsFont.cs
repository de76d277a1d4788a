using System.Runtime.InteropServices;


namespace DRARINIX.EnSuiteUIUtility
{
	/// <summary>
	///  Public interface for CEs font class.
	/// </summary>
	public interface IEsFont 
	{
		/// <summary>
		/// Late-bound callers bind to these DispId values, so keep them fixed.
		/// </summary>
		[DispId(1)]
		double  StartFontDisplay();
		[DispId(2)]
		void EndFontDisplay(); 
		[DispId(3)]
		void SetCurrentDC([In]int currentDC, bool bComputeScalingFactor = false);
		[DispId(4)]
		void SetDisplayText([In]string DisplayString);
	}
}
