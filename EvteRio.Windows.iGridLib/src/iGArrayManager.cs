using System;

namespace EvteRio.Windows.iGridLib
{
	/// <summary>
	/// Inserts, removes and moves runs of items in arrays whose first usedCount items are in use.
	/// </summary>
	internal static class iGArrayManager
	{
		/// <summary>
		/// Opens count empty (default) items at index and returns the array, which may be a new
		/// one. With exactSize the result holds exactly usedCount + count items; otherwise an array
		/// that is long enough is reused and a new one at least doubles in length.
		/// </summary>
		public static Array ExtendArray(Array array, Type elementType, int index, int count, int usedCount, bool exactSize)
		{
			int newCount = usedCount + count;
			Array result;
			if (array != null && !exactSize && array.Length >= newCount)
			{
				result = array;
			}
			else
			{
				int newLength = newCount;
				if (!exactSize && array != null && array.Length * 2 > newLength)
				{
					newLength = array.Length * 2;
				}
				result = Array.CreateInstance(elementType, newLength);
				if (array != null && index > 0)
				{
					Array.Copy(array, 0, result, 0, index);
				}
			}
			if (array != null && usedCount > index)
			{
				Array.Copy(array, index, result, index + count, usedCount - index);
			}
			Array.Clear(result, index, count);
			return result;
		}

		/// <summary>
		/// Removes count items at index and returns the array. With exactSize the result is a new
		/// array of usedCount - count items; otherwise the items are shifted in place and the freed
		/// tail is cleared.
		/// </summary>
		public static Array ShortenArray(Array array, Type elementType, int index, int count, int usedCount, bool exactSize)
		{
			int tail = usedCount - index - count;
			if (exactSize)
			{
				Array result = Array.CreateInstance(elementType, usedCount - count);
				Array.Copy(array, 0, result, 0, index);
				Array.Copy(array, index + count, result, index, tail);
				return result;
			}
			Array.Copy(array, index + count, array, index, tail);
			Array.Clear(array, usedCount - count, count);
			return array;
		}

		/// <summary>
		/// Moves count items from srcIndex so that they start at dstIndex, shifting the items in
		/// between. For example, [a,b,c,d] with srcIndex 0, dstIndex 2 and count 1 gives [b,c,a,d].
		/// </summary>
		public static void MoveElement(Array array, int srcIndex, int dstIndex, int count)
		{
			if (srcIndex == dstIndex)
			{
				return;
			}
			Array moved = Array.CreateInstance(array.GetType().GetElementType(), count);
			Array.Copy(array, srcIndex, moved, 0, count);
			if (srcIndex > dstIndex)
			{
				Array.Copy(array, dstIndex, array, dstIndex + count, srcIndex - dstIndex);
			}
			else
			{
				Array.Copy(array, srcIndex + count, array, srcIndex, dstIndex - srcIndex);
			}
			Array.Copy(moved, 0, array, dstIndex, count);
		}
	}
}
