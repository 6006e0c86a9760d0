using System;
using System.Collections.Generic;

namespace EvteRio.Windows.iGridLib
{
    /// <summary>
    /// The string keys of the rows or of the columns of a grid: which item index each specified
    /// key belongs to. The grid tells it about every change of the item indexes. Keys are
    /// compared without regard to case ("Total Sales" and "total sales" are the same key).
    /// </summary>
    internal class iGKeyList
    {
        private readonly Dictionary<string, int> fIndexFromKey =
            new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);

        /// <summary>
        /// Whether at least one item has a key.
        /// </summary>
        internal bool SomeKeysDefined()
        {
            return fIndexFromKey.Count > 0;
        }

        /// <summary>
        /// The index of the item with the key, or -1 when no item has it.
        /// </summary>
        internal int GetItemIndexFromKey(string key)
        {
            int index;
            if (!iGKeyManager.IsKeySpecified(key) || !fIndexFromKey.TryGetValue(key, out index))
                return -1;
            return index;
        }

        /// <summary>
        /// Changes the key of the item from oldKey to newKey. A key that another item already has
        /// is rejected. itemCount is the number of items, the changed one included.
        /// </summary>
        internal void SetItemKey(int itemIndex, string newKey, string oldKey, int itemCount)
        {
            if (newKey == oldKey)
                return;
            if (iGKeyManager.IsKeySpecified(newKey))
            {
                int index = GetItemIndexFromKey(newKey);
                if (index != -1 && index != itemIndex)
                    throw new ArgumentException("Key already exists");
            }
            if (iGKeyManager.IsKeySpecified(oldKey))
                fIndexFromKey.Remove(oldKey);
            if (iGKeyManager.IsKeySpecified(newKey))
                fIndexFromKey[newKey] = itemIndex;
        }

        /// <summary>
        /// Registers the key at the new index of its item (after the items were reordered).
        /// </summary>
        internal void SetItemIndexForKey(int itemIndex, string key)
        {
            fIndexFromKey[key] = itemIndex;
        }

        /// <summary>
        /// Count items are about to be inserted at index: the items from index on move up.
        /// </summary>
        internal void BeforeAddItems(int index, int count)
        {
            if (fIndexFromKey.Count == 0)
                return;
            foreach (string key in new List<string>(fIndexFromKey.Keys))
            {
                int i = fIndexFromKey[key];
                if (i >= index)
                    fIndexFromKey[key] = i + count;
            }
        }

        /// <summary>
        /// Count items are about to be removed at index: their keys are dropped and the items
        /// after them move down.
        /// </summary>
        internal void BeforeRemoveItems(int index, int count)
        {
            if (fIndexFromKey.Count == 0)
                return;
            foreach (string key in new List<string>(fIndexFromKey.Keys))
            {
                int i = fIndexFromKey[key];
                if (i >= index + count)
                    fIndexFromKey[key] = i - count;
                else if (i >= index)
                    fIndexFromKey.Remove(key);
            }
        }

        /// <summary>
        /// The count items at srcIndex were moved to dstIndex (as iGArrayManager.MoveElement
        /// does): the items between the two places shift to make room.
        /// </summary>
        internal void AfterItemIndexesChanged(int srcIndex, int count, int dstIndex)
        {
            if (fIndexFromKey.Count == 0 || srcIndex == dstIndex)
                return;
            foreach (string key in new List<string>(fIndexFromKey.Keys))
            {
                int i = fIndexFromKey[key];
                int newIndex = i;
                if (i >= srcIndex && i < srcIndex + count)
                    newIndex = dstIndex + (i - srcIndex);
                else if (srcIndex > dstIndex && i >= dstIndex && i < srcIndex)
                    newIndex = i + count;
                else if (srcIndex < dstIndex && i >= srcIndex + count && i < dstIndex + count)
                    newIndex = i - count;
                if (newIndex != i)
                    fIndexFromKey[key] = newIndex;
            }
        }

        internal void Clear()
        {
            fIndexFromKey.Clear();
        }
    }
}
