/*
 * Powers of two let modifier values combine bitwise, e.g. Ctrl|Shift is 6.
 */
namespace Drarorix.Toolkit
{
	public enum ShortcutModifierKeys
	{
		None = 0,
		Alt = 1,
		Ctrl = 2,
		Shift = 4,
		Win = 8
	}
}
