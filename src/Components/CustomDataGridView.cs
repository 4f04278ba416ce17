using System;
using System.Reflection;
using System.Windows.Forms;

namespace BaseManager.Components
{
   /// <summary>
   /// DataGridView used for the list of base stations.
   /// Under Mono, FirstDisplayedScrollingRowIndex and a row's Selected do what they do under .NET.
   /// </summary>
   public class CustomDataGridView : DataGridView
   {
      /// <summary>
      /// Null when the running DataGridView has no such non-public method. The setter then does
      /// only the base assignment.
      /// </summary>
      private static readonly MethodInfo monoVScroll = typeof(DataGridView).GetMethod("OnVScrollBarScroll", BindingFlags.NonPublic | BindingFlags.Instance);

      /// <summary>
      /// Mono's setter only stores the index: also scroll the rows so that this one comes first, as far as they go.
      /// </summary>
      public new int FirstDisplayedScrollingRowIndex
      {
         get { return base.FirstDisplayedScrollingRowIndex; }
         set
         {
            base.FirstDisplayedScrollingRowIndex = value;
            if (monoVScroll == null) return;
            int offset = 0;
            // Sum of the heights of the rows above the target. For example, five rows of 20 px
            // give an offset of 100. The result is clamped to the scrollbar range and passed to
            // the scroll handler so the rows actually move.
            for (int i = 0; i < value; i++) offset += Rows[i].Height;
            VerticalScrollBar.Value = Math.Max(VerticalScrollBar.Minimum, Math.Min(offset, VerticalScrollBar.Maximum));
            monoVScroll.Invoke(this, new object[] { VerticalScrollBar, new ScrollEventArgs(ScrollEventType.ThumbPosition, VerticalScrollBar.Value) });
         }
      }

      /// <summary>
      /// Mono keeps the other rows selected: with MultiSelect off, selecting a row unselects the others.
      /// </summary>
      protected override void SetSelectedRowCore(int rowIndex, bool selected)
      {
         // Cleared before the base call so the newly selected row is not cleared as well.
         if (selected && !MultiSelect) ClearSelection();
         base.SetSelectedRowCore(rowIndex, selected);
      }
   }
}
