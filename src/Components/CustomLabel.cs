using System.ComponentModel;
using System.Windows.Forms;

namespace BaseManager.Components
{
   /// <summary>
   /// Label-control, which gets it's value from resources. Name is searched from resources
   /// to get control's value.
   /// </summary>
   public class CustomLabel : Label
   {
      private string resourceName;
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Creates new label.
      /// </summary>
      public CustomLabel()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Gets and sets control's text.
      /// </summary>
      public override string Text
      {
         get
         {
            // ResourceName, when set, is the lookup key instead of Name.
            string txt = string.IsNullOrEmpty(resourceName) ? Controller.GetResourceString(Name) : Controller.GetResourceString(resourceName);
            // A missing resource or one that just echoes the name back falls back to the text set
            // through the setter or designer.
            if (string.IsNullOrEmpty(txt) || txt == Name) txt = base.Text;
            return txt;
         }
         set
         {
            // Only sets the fallback; a resource found by the getter still takes precedence.
            base.Text = value;
         }
      }

      /// <summary>
      /// Optional resource value to be used instead of control's name.
      /// </summary>
      [Category("Resource Properties")]
      [Description("Resource property name (optional)")]
      public string ResourceName
      {
         get { return resourceName; }
         // Null or empty makes the getter use Name as the key.
         set { resourceName = value; }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
      }

      #endregion
   }
}
