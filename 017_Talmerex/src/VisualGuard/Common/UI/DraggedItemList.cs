/*
 * Holds the DraggedItem entries of one drag; the second constructor copies the given items into
 * the new list.
 */
using System;
using System.Collections.Generic;

namespace Talmerex.VisualGuard.Common.UI
{
    /// <summary>
    /// Several nodes being dragged together.
    /// </summary>
    public class DraggedItemList : List<DraggedItem>
    {
        public DraggedItemList()
        {
        }

        public DraggedItemList(IEnumerable<DraggedItem> items)
            : base(items)
        {
        }
    }
}
