/*
 * Renders a sequence of items as nested HTML unordered lists and returns the markup as a string.
 * ItemText and Children replace the delegates and return the same instance, so calls can be
 * chained before ToHtmlString. Rendering recurses from the top items through each item's children.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;

namespace CSharpMVCRazorApplicationSample.Helpers
{
    /// <summary>
    /// Renders items and their children as nested lists.
    /// </summary>
    public class TreeView<T> : IHtmlString
    {
        private readonly HtmlHelper _html;
        private readonly IEnumerable<T> _items;
        /// <summary>
        /// Defaults: each item shows its ToString and has no children, so an unconfigured view
        /// renders a flat list.
        /// </summary>
        private Func<T, string> _itemText = item => item.ToString();
        private Func<T, IEnumerable<T>> _children = item => Enumerable.Empty<T>();

        public TreeView(HtmlHelper html, IEnumerable<T> items)
        {
            _html = html;
            // A null item sequence is stored as empty, so the view renders an empty string.
            _items = items ?? Enumerable.Empty<T>();
        }

        /// <summary>The HTML shown for an item.</summary>
        public TreeView<T> ItemText(Func<T, string> itemText)
        {
            // The text is written to the markup as given, with no HTML encoding, so the delegate
            // must encode any user text itself.
            _itemText = itemText;
            return this;
        }

        /// <summary>The children of an item.</summary>
        public TreeView<T> Children(Func<T, IEnumerable<T>> children)
        {
            _children = children;
            return this;
        }

        public string ToHtmlString()
        {
            using (var writer = new StringWriter())
            {
                using (var html = new HtmlTextWriter(writer))
                {
                    // The HtmlTextWriter is disposed before the StringWriter is read, so its
                    // output has been written by then.
                    Render(html, _items);
                }
                return writer.ToString();
            }
        }

        public override string ToString()
        {
            return ToHtmlString();
        }

        private void Render(HtmlTextWriter writer, IEnumerable<T> items)
        {
            // Materialised once so the count check and the loop do not enumerate the sequence
            // twice. A null children result is treated as empty.
            var list = items == null ? new List<T>() : items.ToList();
            // An empty level writes nothing, so leaf items get no empty ul element.
            if (list.Count == 0)
            {
                return;
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Ul);
            foreach (T item in list)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Li);
                writer.Write(_itemText(item));
                // Children are rendered inside the item's li element, before that element is
                // closed, which nests each sublist under its parent.
                Render(writer, _children(item));
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
        }
    }
}
