/*
 * One node of the navigation tree. The constructor creates ChildLocations so a node can take
 * children at once, and the HashSet compares nodes by reference.
 */
using System.Collections.Generic;

namespace CSharpMVCRazorApplicationSample.Controllers
{
    public class SampleMenuItems
    {
        public SampleMenuItems()
        {
            ChildLocations = new HashSet<SampleMenuItems>();
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public string Url { get; set; }

        public ICollection<SampleMenuItems> ChildLocations { get; set; }
    }
}
