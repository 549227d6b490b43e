/*
 * Defines a callback signature that takes no arguments and returns nothing.
 */
namespace Pelrimex.Common.Design
{
	public delegate void EventOnShow();
}
