using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace BaseManager.Components
{
   /// <summary>
   /// Button for on-screen keyboard. Has two background images for mouse-up and mouse-down.
   /// </summary>
   public class KeyboardButton : Button
   {
      private bool pressed;
      private Image buttonImage;
      /// <summary>
      /// Up and down images are chosen once in the constructor and never change afterwards.
      /// </summary>
      private readonly Image backgroundImageMouseUp;
      private readonly Image backgroundImageMouseDown;
      private bool keepPressed;

      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Creates new instance.
      /// </summary>
      public KeyboardButton()
      {
         InitializeComponent();

         // Default size is 50x50 with the standard key images and no icon.
         backgroundImageMouseUp = Controller.GetResourceBitmap("bKey.png");
         backgroundImageMouseDown = Controller.GetResourceBitmap("bKey_over.png");
         InitializeLayout("", 50, 50);
      }

      /// <summary>
      /// Creates new keyboard button instance.
      /// </summary>
      /// <param name="text">Text on button</param>
      /// <param name="width">Width of the button</param>
      /// <param name="height">Height of the button</param>
      /// <param name="image">Button image if image should be painted (button's statuses are supported)</param>
      public KeyboardButton(string text, int width, int height, string image)
      {
         InitializeComponent();

         // Width 150 is what selects the space-key images; every other width gets the standard key
         // images.
         if (width == 150)
         {
            backgroundImageMouseUp = Controller.GetResourceBitmap("bKeySpace.png");
            backgroundImageMouseDown = Controller.GetResourceBitmap("bKeySpace_over.png");
         }
         else
         {
            backgroundImageMouseUp = Controller.GetResourceBitmap("bKey.png");
            backgroundImageMouseDown = Controller.GetResourceBitmap("bKey_over.png");
         }

         if (!string.IsNullOrEmpty(image))
         {
            buttonImage = Controller.GetResourceBitmap(image);
         }

         InitializeLayout(text, width, height);
      }

      /// <summary>
      /// Sets up default layout for keyboard buttons.
      /// </summary>
      private void InitializeLayout(string text, int width, int height)
      {
         FlatStyle = FlatStyle.Flat;
         FlatAppearance.BorderSize = 0;
         // Hover and press colours match the background, so only the swapped background images
         // show the button state.
         FlatAppearance.MouseOverBackColor = FlatAppearance.MouseDownBackColor = BackColor = Color.Black;
         ForeColor = Color.White;
         Margin = new System.Windows.Forms.Padding(0);
         Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 14.25F);

         Text = text;
         Width = width;
         Height = height;

         // Buttons always start in the released look.
         BackgroundImage = backgroundImageMouseUp;
         Image = buttonImage;
      }

      /// <summary>
      /// Handles mouse down action on button object
      /// </summary>
      /// <param name="mevent">Event arguments</param>
      protected override void OnMouseDown(MouseEventArgs mevent)
      {
         // With KeepPressed each mouse down toggles the latch, so the first press latches and the
         // next one releases.
         if (KeepPressed)
            pressed = !pressed;
         // The down image is shown on every press, including the one that releases a latched key.
         BackgroundImage = backgroundImageMouseDown;
         Image = buttonImage;
         base.OnMouseDown(mevent);
      }

      /// <summary>
      /// Handles mouse up action on button object
      /// </summary>
      /// <param name="mevent">Event arguments</param>
      protected override void OnMouseUp(MouseEventArgs mevent)
      {
         // While latched, the down image stays after mouse up so the key looks held.
         if (!pressed)
         {
            BackgroundImage = backgroundImageMouseUp;
            Image = buttonImage;
         }

         base.OnMouseUp(mevent);
      }

      /// <summary>
      /// Determines if this should keep pressed after mouse up action
      /// </summary>
      public bool KeepPressed
      {
         get { return keepPressed; }
         set { keepPressed = value; }
      }

      /// <summary>
      /// Sets image for button
      /// </summary>
      public Image ButtonImage
      {
         set
         {
            // Kept so the mouse handlers can reapply the icon after changing the background.
            buttonImage = value;
            Image = buttonImage;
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

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.SuspendLayout();
         // 
         // KeyboardButton
         // 
         this.ResumeLayout(false);

      }

      #endregion
   }
}
