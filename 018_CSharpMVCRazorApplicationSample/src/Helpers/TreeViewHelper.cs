/*
 * Adds an Html.TreeView extension that wraps the helper and the items in a new TreeView<T>.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace CSharpMVCRazorApplicationSample.Helpers
{
	public static class TreeViewHelper
	{
		public static TreeView<T> TreeView<T>(this HtmlHelper html, IEnumerable<T> items)
		{
			return new TreeView<T>(html, items);
		}
	}
}
