/*
 * Drives the on-screen keyboard form by clicking its KeyboardButton controls, found either by
 * visible caption or by position inside named FlowLayoutPanels. The typed text is read back from
 * the lblInput label and from the form's Result. Every test must call Open, which creates a
 * Controller and then the keyboard with a given KeyboardSetup. Key and OkButton are public static
 * so other fixtures can answer a keyboard that the program opens itself.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BaseManager.Classes;
using BaseManager.Components;
using NUnit.Framework;
using Sbg.Common;

namespace BaseManager.Tests
{
    [TestFixture]
    public class KeyboardTests : TestBase
    {
        private frmKeyboard keyboard;

        public static KeyboardButton Key(Form keyboard, string text)
        {
            // First throws when no visible key has this caption, so a test fails at once on a key
            // its current layout does not offer.
            return Buttons(keyboard).First(b => b.Visible && b.Text == text);
        }

        public static KeyboardButton OkButton(Form keyboard)
        {
            // The OK key is taken by position, the fourth control of flpNumeric2, not by caption;
            // reordering that panel breaks this lookup.
            return (KeyboardButton)Get<FlowLayoutPanel>(keyboard, "flpNumeric2").Controls[3];
        }

        /// <summary>
        /// Walks the control tree depth first, yielding each KeyboardButton and then searching its
        /// children too, so keys nested in panels at any depth are found in layout order.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<KeyboardButton> Buttons(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is KeyboardButton) yield return (KeyboardButton)control;
                foreach (KeyboardButton button in Buttons(control)) yield return button;
            }
        }

        private string Input
        {
            get { return Get<Label>(keyboard, "lblInput").Text; }
        }

        private void Open(KeyboardSetup setup)
        {
            controller = new Controller();
            keyboard = new frmKeyboard();
            keyboard.SetLayout(setup);
            keyboard.Show();
        }

        private void Press(params string[] keys)
        {
            // Each key is looked up at the moment it is pressed, so captions that change with caps
            // or layout are matched as they are then shown.
            foreach (string key in keys) Key(keyboard, key).PerformClick();
        }

        /// <summary>
        /// Keys without a unique caption, such as caps, back, clear and the layout switch in
        /// flpAlphabetic2, are reached by their index in the panel.
        /// </summary>
        private void PressPanelKey(string panel, int index)
        {
            ((Button)Get<FlowLayoutPanel>(keyboard, panel).Controls[index]).PerformClick();
        }

        [TearDown]
        public void CloseKeyboard()
        {
            // Closes the form that Open created for the test.
            keyboard.Close();
        }

        [Test]
        public void TextKeyboardLayoutsCapsMaxLengthBackClearAndHardwareKeys()
        {
            // AllowedCharacters = 5 limits the input to five characters, and AllowRussian adds a
            // Russian layout to the layout cycle.
            Open(new KeyboardSetup { Type = KeyboardType.Text, AllowedCharacters = 5, AllowRussian = true, DefaultValue = "" });
            Press("a", "z");                       // AZERTY
            PressPanelKey("flpAlphabetic2", 1);    // caps
            Press("Q");
            // Calling the KeyDown handler directly types through the hardware keyboard path; the
            // expected text shows the B upper case because caps is still on.
            Call(keyboard, "frmKeyboard_KeyDown", null, new KeyEventArgs(Keys.B));
            Press("W", "X");                       // sixth character refused
            // The five accepted characters are a, z, Q, B and W, so X is the one turned away.
            Assert.AreEqual("azQBW", Input);
            PressPanelKey("flpAlphabetic2", 5);    // back
            Assert.AreEqual("azQB", Input);
            // For a text keyboard, Result carries the same text as the label.
            Assert.AreEqual("azQB", keyboard.Result);

            PressPanelKey("flpAlphabetic2", 4);    // clear
            Assert.AreEqual("", Input);
            PressPanelKey("flpAlphabetic2", 1);    // caps off
            PressPanelKey("flpAlphabetic2", 0);    // AZERTY -> QWERTY
            // The caption of the first key in flpAlphabetic1 shows which letter layout is active.
            Assert.AreEqual("q", Buttons(Get<FlowLayoutPanel>(keyboard, "flpAlphabetic1")).First().Text);
            PressPanelKey("flpAlphabetic2", 0);    // -> ABC
            Assert.AreEqual("a", Buttons(Get<FlowLayoutPanel>(keyboard, "flpAlphabetic1")).First().Text);
            PressPanelKey("flpAlphabetic2", 0);    // -> Russian, as allowed
            Press("Й");
            Assert.AreEqual("Й", Input);
        }

        [Test]
        public void NumericKeyboardLimitsDecimalsAndTogglesNegative()
        {
            string dot = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Decimals = 2 allows two digits after the separator, so the 4 pressed next is
            // refused.
            Open(new KeyboardSetup { Type = KeyboardType.Double, Decimals = 2, Negative = true, Minimum = -10.0, Maximum = 10.0, DefaultValue = "0" });
            // The decimal key's caption follows the current culture, so the test looks up the
            // separator instead of assuming a dot.
            Press("1", dot, "2", "3", "4");
            Assert.AreEqual("1" + dot + "23", Input);
            PressPanelKey("flpNumeric1", 11);      // negative key after 9..1, dot and 0
            // For a Double keyboard, Result is a number, and the negative toggle turns the typed
            // 1.23 into -1.23.
            Assert.AreEqual(-1.23, keyboard.Result);
            // The numeric layout shows no letter keys.
            Assert.IsFalse(Buttons(keyboard).Any(b => b.Visible && b.Text == "a"));
        }
    }
}
