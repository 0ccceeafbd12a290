/*
 * Single-method contract: Include returns true when an item should be kept.
 */
namespace Drarorix.Toolkit
{
	public interface IItemFilter<T>
	{
		bool Include(T item);
	}
}
