/*
 * Selects a rendering mode, where None is zero and is the default.
 */
namespace Pelrimex.Common.Design
{
	public enum SpecialRender
	{
		None,
		StatusOk,
		StatusWarning,
		StatusFailed
	}
}
