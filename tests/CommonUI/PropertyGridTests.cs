/*
 * Tests read the properties of an SRNode subclass through TypeDescriptor.GetProperties, as the
 * property grid does. GridNode declares two SRProperty properties with different SortPrefix values
 * and two properties marked to stay out of view. The tests check the order, which properties are
 * left out, the category, and that IsReadOnly on the node makes every descriptor read-only.
 */
using System.ComponentModel;
using System.Linq;
using Talmerex.VisualGuard.Common.UI.Metadata;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Common.UI.PropertyGrid;
using Xunit;

namespace Program.Tests.CommonUI
{
    /// <summary>
    /// What the property grid shows of a node: properties ordered by their SortPrefix, hidden ones
    /// left out, and every property read-only on a read-only node.
    /// </summary>
    public class PropertyGridTests
    {
        [Fact]
        public void PropertiesComeBySortPrefixWithoutHiddenOnes()
        {
            GridNode node = new GridNode();

            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(node);

            string[] names = props.Cast<PropertyDescriptor>().Select(p => p.Name).ToArray();
            // Second has SortPrefix 10 and First has 20, so Second comes first even though First
            // is declared earlier; First must also be the last property of all.
            Assert.True(System.Array.IndexOf(names, "Second") < System.Array.IndexOf(names, "First"));
            Assert.Equal("First", names[names.Length - 1]);
            Assert.DoesNotContain("Hidden", names);
            Assert.DoesNotContain("NeverShown", names);
            // Parent is not declared by GridNode, yet it must not show either.
            Assert.DoesNotContain("Parent", names);
            Assert.False(props["First"].IsReadOnly);
            Assert.Equal("FirstCategory", props["First"].Category);
        }

        [Fact]
        public void ReadOnlyNodeShowsReadOnlyProperties()
        {
            GridNode node = new GridNode { IsReadOnly = true };

            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(node);

            // Includes First, which the previous test showed as writable on a node that is not
            // read-only.
            Assert.All(props.Cast<PropertyDescriptor>(), p => Assert.True(p.IsReadOnly));
        }

        private class GridNode : SRNode
        {
            [SRProperty("FirstName", Description = "FirstDescription", SortPrefix = 20, Category = "FirstCategory")]
            public string First { get; set; }

            [SRProperty("SecondName", SortPrefix = 10)]
            public string Second { get; set; }

            [UINodeProperty(Visible = false)]
            public string Hidden { get; set; }

            [Talmerex.VisualGuard.Security.VGEditorBrowsable(Talmerex.VisualGuard.Security.VGEditorBrowsableState.Never)]
            public string NeverShown { get; set; }
        }
    }
}
