using System;
using System.ComponentModel;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Nodes;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
    /// <summary>
    /// Sites an editor's property grid so that the type editors and converters it runs can ask
    /// for the console's services (showing dialogs, selecting nodes...) through
    /// ITypeDescriptorContext, as a designer host would give them.
    /// </summary>
    public class PropertyGridSite : ISite
    {
        private readonly PropertyGrid propertyGrid;

        public PropertyGridSite(PropertyGrid propertyGrid)
        {
            this.propertyGrid = propertyGrid;
        }

        public IComponent Component => propertyGrid;

        public IContainer Container => null;

        public bool DesignMode => false;

        public string Name
        {
            get { return propertyGrid.Name; }
            set { propertyGrid.Name = value; }
        }

        public object GetService(Type serviceType)
        {
            IServiceProvider provider = Node.CommonServiceProvider;
            return provider == null ? null : provider.GetService(serviceType);
        }
    }
}
