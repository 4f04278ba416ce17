using System.Windows.Forms;

namespace BaseManager.Components
{
   /// <summary>
   /// DataGridView used for the list of base stations.
   /// </summary>
   public class CustomDataGridView : DataGridView
   {
   }
}
