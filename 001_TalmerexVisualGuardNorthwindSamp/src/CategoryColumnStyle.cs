using System.Diagnostics;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.NorthwindSample
{
	/// <summary>
	/// Summary description for CategoryColumnStyle.
	/// </summary>
	public class CategoryColumnStyle : System.Windows.Forms.DataGridTextBoxColumn
	{
	
		/// <summary>
		/// Only creates an empty component container; the column adds no settings beyond its base.
		/// </summary>
		public CategoryColumnStyle()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container is released only on explicit disposal, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
	}

}
