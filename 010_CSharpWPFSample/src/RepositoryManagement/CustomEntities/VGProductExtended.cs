/*
 * Pairs a product with a selection flag. The product is fixed at construction, while IsSelected
 * can be changed later.
 */
using Sample.Common.DataManager;

namespace CSharpWPFSample.RepositoryManagement.CustomEntities
{
     public class VGProductExtended
    {
         public bool IsSelected { get; set; }

        public Product objProduct { get; private set; }
        public VGProductExtended(bool isSelected, Product product)
        {
            this.objProduct = product;
            this.IsSelected = isSelected;            
        }
    }
}
