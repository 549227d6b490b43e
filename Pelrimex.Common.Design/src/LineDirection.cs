/*
 * Gives the two orientations a line can take.
 */
namespace Pelrimex.Common.Design
{
	public enum LineDirection
	{
		/// <summary>
		/// As the first member it has value zero, so it is the default.
		/// </summary>
		Vertical,
		Horizontal
	}
}
