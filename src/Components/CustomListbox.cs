/*
 * A ListBox whose vertical scrollbar can be turned off. The CreateParams override clears a window
 * style bit while ShowScrollbar is false. Because style bits apply only when a window handle is
 * created, the setter recreates an existing handle so a change takes effect at once.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace BaseManager.Components
{
   /// <summary>
   /// Listbox with option to hide vertical scrollbar.
   /// </summary>
   public class CustomListbox : System.Windows.Forms.ListBox
   {
      private IContainer components = null;
      private bool mShowScroll = false;

      protected override CreateParams CreateParams
      {
         get
         {
            CreateParams cp = base.CreateParams;
            if (!mShowScroll)
               cp.Style &= ~0x200000;
            return cp;
         }
      }

      /// <summary> Determines visibility of the scrollbar </summary>
      public bool ShowScrollbar
      {
         get { return mShowScroll; }
         set
         {
            // Returning early on an unchanged value avoids recreating the handle for nothing.
            if (value == mShowScroll) return;

            mShowScroll = value;
            // Without a handle, the new style is applied later when the handle is first created.
            if (this.IsHandleCreated)
               this.RecreateHandle();
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
      }
   }
}
