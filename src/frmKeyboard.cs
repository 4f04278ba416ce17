/*
 * Shows an on-screen keyboard dialog that collects free text, a number with an optional unit, or a
 * choice from a list, all configured by the KeyboardSetup passed to SetLayout. Keys are built in
 * code into flow panels. Every character, from a button or a physical key, goes through Key_Click:
 * it strips the unit suffix, runs ValidateInput, re-appends the unit and refilters the list. The
 * firstKeyStroke, capsEnabled and showSymbols fields carry state between handlers. SetLayout has
 * to run before keys are used, because the handlers read keyboardSetup. After the dialog closes,
 * the caller reads Result, which clamps numbers or returns a list choice.
 */
#region Using Directives

using System;
using BaseManager.Classes;
using BaseManager.Components;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Sbg.Common;
using BaseManager.Properties;

#endregion

namespace BaseManager
{
	public class frmKeyboard : Form
	{
		private const int BORDER  = 12;
		/// <summary>
		/// Gap in pixels between the keypad panels, used by the Show methods when they size the
		/// form and place flpNumeric2.
		/// </summary>
		private const int SPACING = 8;

		/// <summary>
		/// Raised by Azerty_Click after the alphabet has cycled, carrying the newly selected
		/// alphabet.
		/// </summary>
		public event frmKeyboard.KeyboardTypeChangedHandler KeyboardTypeChanged;

		/// <summary>
		/// Set by SetLayout and read by nearly every handler for the type, unit, decimals, limits
		/// and list, so handlers assume it is already assigned.
		/// </summary>
		private KeyboardSetup keyboardSetup;
		/// <summary>
		/// When true, GetLetterLayout returns the symbol rows whatever the alphabet is; SetLayout
		/// switches it back off.
		/// </summary>
		private bool showSymbols;
		/// <summary>
		/// Chooses upper- or lower-case rows in GetLetterLayout and the case of physical letter
		/// keys in frmKeyboard_KeyDown.
		/// </summary>
		private bool capsEnabled;
		/// <summary>
		/// While true, the next numeric key replaces the shown value instead of appending to it, so
		/// a default or "0" is overwritten; reset by Load and EmptyResult, cleared by the first
		/// key, Back and Negative.
		/// </summary>
		private bool firstKeyStroke = true;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Label lblComment;
		private System.Windows.Forms.FlowLayoutPanel flpNumeric1;
		private System.Windows.Forms.FlowLayoutPanel flpAlphabetic1;
		private System.Windows.Forms.FlowLayoutPanel flpNumeric2;
		private CustomListbox lstBox;
		private Panel pnlListBox;
		private FlowLayoutPanel flpAlphabetic2;
		private KeyboardButton kbtnItemDelete;
		private KeyboardButton kbtnBrowseDown;
		private KeyboardButton kbtnBrowseUp;
		private System.Windows.Forms.Label lblInput;

		public frmKeyboard()
		{
			// The designer controls must exist before the fonts and the code-built key panels can
			// be attached to them.
			this.InitializeComponent();

			this.SetFonts();
			this.InitAlphabeticFlowPanel1();
			this.InitAlphabeticFlowPanel2();
			this.InitNumericFlowPanel2();
		}

		/// <summary>
		/// Applies the layout colour and the list button images
		/// </summary>
		private void frmKeyBoard_Load(object sender, EventArgs e)
		{
			// UseSelvodexLayout is only read here, so it has to be set before the form loads to
			// affect the colour.
			this.BackColor = this.UseSelvodexLayout ? Color.Red : Color.SteelBlue;

			this.kbtnBrowseUp.ButtonImage   = Resources._0052;
			this.kbtnBrowseDown.ButtonImage = Resources._0051;
			this.kbtnItemDelete.ButtonImage = Resources._0039;

			// Re-armed on every load, so the first key typed after showing replaces the value
			// SetLayout put in the label.
			this.firstKeyStroke = true;
		}

		/// <summary>
		/// Responds to KeyDown events
		/// </summary>
		private void frmKeyboard_KeyDown(object sender, KeyEventArgs e)
		{
			// Backspace is routed to the on-screen back key so both paths edit the label the same
			// way.
			if (e.KeyCode == Keys.Back)
			{
				this.Back_Click(sender, e);
			}
			else
			{
				// A throwaway button carries the key text because Key_Click reads the text from
				// its sender; an empty Text marks keys that are ignored.
				KeyboardButton kb = new KeyboardButton();
				kb.Text = "";

				if (e.KeyCode == Keys.Space)
					kb.Text = " ";

				// Key values 48 to 57 are the top-row digit keys '0' to '9', so the character cast
				// gives the digit itself.
				if (e.KeyValue >= 48 && e.KeyValue <= 57)
					kb.Text = Convert.ToString( (Char)e.KeyValue );

				// Key values 65 to 90 are the letter keys, which report upper-case 'A' to 'Z'.
				if (e.KeyValue >= 65 && e.KeyValue <= 90)
				{
					kb.Text = Convert.ToString((Char) e.KeyValue);

					// Lowered unless caps is on, matching what the on-screen letter keys would
					// type.
					if (!this.capsEnabled)
						kb.Text = kb.Text.ToLower();
				}

				if (!string.IsNullOrEmpty(kb.Text))
				{
					this.Key_Click(kb, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Responds to the selection of an item in the ListBox using the Up Arrow button
		/// </summary>
		private void kbtnBrowseUp_Click(object sender, EventArgs e)
		{
			// Wraps around: at the first item, or with nothing selected (-1), the selection jumps
			// to the last item; on an empty list this sets -1.
			if (this.lstBox.SelectedIndex > 0)
			{
				this.lstBox.SelectedIndex -= 1;
			}
			else
			{
				this.lstBox.SelectedIndex = this.lstBox.Items.Count - 1;
			}
		}

		/// <summary>
		/// Responds to the selection of an item in the ListBox using the Down Arrow button
		/// </summary>
		private void kbtnBrowseDown_Click(object sender, EventArgs e)
		{
			// The guard avoids setting index 0 on an empty list.
			if (this.lstBox.Items.Count > 0)
			{
				if (this.lstBox.SelectedIndex < this.lstBox.Items.Count - 1)
				{
					this.lstBox.SelectedIndex += 1;
				}
				else
				{
					// Past the last item the selection wraps back to the first.
					this.lstBox.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Responds to the clicking of the Delete button in the List section
		/// </summary>
		private void kbtnItemDelete_Click(object sender, EventArgs e)
		{
			if (this.lstBox.SelectedIndex != -1)
			{
				// The item is removed from the setup's list as well as the list box, so the
				// deletion persists in the caller's list and is not brought back by FilterListBox.
				this.keyboardSetup.List.Remove((string)this.lstBox.SelectedItem);
				this.lstBox.Items.Remove(this.lstBox.SelectedItem);

				// Clearing the input makes the following filter show the whole remaining list.
				this.lblInput.Text = "";

				this.FilterListBox();
			}
		}

		/// <summary>
		/// Copies the chosen item into the input label so later typing and filtering start from it.
		/// </summary>
		private void lstBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.lstBox.SelectedIndex != -1)
			{
				this.lblInput.Text = (string)this.lstBox.SelectedItem;
			}
		}

		/// <summary>
		/// Responds to all number and letter key strokes
		/// </summary>
		private void Key_Click(object sender, EventArgs e)
		{
			// The " unit" suffix is removed so validation sees only the bare value; e.g. "12 kg"
			// plus key "5" becomes "12", then "125", then "125 kg".
			string input  = (!string.IsNullOrEmpty(this.keyboardSetup.Unit)) ? this.lblInput.Text.Replace(string.Format(" {0}", this.keyboardSetup.Unit), "") : this.lblInput.Text;
			string newKey = ((KeyboardButton)sender).Text;

			this.lblInput.Text = this.FormatUnit(this.ValidateInput(input, newKey));

			// The list is narrowed after each keystroke to items starting with the new input.
			this.FilterListBox();
		}

		/// <summary>
		/// Responds to the backwards key
		/// </summary>
		private void Back_Click(object sender, EventArgs e)
		{
			// Cleared so that a digit typed after a backspace appends rather than replaces the
			// shortened value.
			this.firstKeyStroke = false;

			// Trace with unit "kg": "125 kg" becomes "125", then "12" after the last character is
			// removed, then "12 kg" once the unit is re-appended.
			if (!string.IsNullOrEmpty(this.keyboardSetup.Unit)) this.lblInput.Text = this.lblInput.Text.Replace(this.keyboardSetup.Unit, "").Trim();
			if (this.lblInput.Text.Length > 0) this.lblInput.Text = this.lblInput.Text.Remove(this.lblInput.Text.Length - 1);
			// A non-alphabetic value never goes blank; removing the last digit of "5" leaves "0".
			if (this.keyboardSetup.Type != KeyboardType.Alphabetic && this.lblInput.Text.Length == 0) this.lblInput.Text = "0";
			if (!string.IsNullOrEmpty(this.keyboardSetup.Unit)) this.lblInput.Text = this.FormatUnit(this.lblInput.Text.Trim());

			this.FilterListBox();
		}

		/// <summary>
		/// Responds to the '-' keyboard key
		/// </summary>
		private void Negative_Click(object sender, EventArgs e)
		{
			this.firstKeyStroke = false;

			// The unit is stripped first so the sign test sees the first character of the number
			// itself.
			if (!string.IsNullOrEmpty(this.keyboardSetup.Unit)) this.lblInput.Text = this.lblInput.Text.Replace(this.keyboardSetup.Unit, "").Trim();
			// Toggles the sign: "12" becomes "-12", and a leading "-" is removed by replacing
			// every "-" in the text.
			if (this.lblInput.Text.Length > 0) this.lblInput.Text = (this.lblInput.Text.Substring(0, 1) == "-") ? this.lblInput.Text.Replace("-", "") : string.Format("-{0}", this.lblInput.Text);
			if (!string.IsNullOrEmpty(this.keyboardSetup.Unit)) this.lblInput.Text = this.FormatUnit(this.lblInput.Text.Trim());
		}

		/// <summary>
		/// Responds to the DEL button in the last column of the numeric keypad
		/// </summary>
		private void Delete_Click(object sender, EventArgs e)
		{
			// Resets the label to empty or "0" and re-arms first-keystroke replacement, then shows
			// the full list again.
			this.EmptyResult();
			this.FilterListBox();
		}

		/// <summary>
		/// Respond to the cancel button click
		/// </summary>
		private void Cancel_Click(object sender, EventArgs e)
		{
			// Setting DialogResult before Close is what ShowDialog returns to the caller.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// Responds to 'OK' button Click event
		/// </summary>
		private void OKButton_Click(object sender, EventArgs e)
		{
			// Confirms the dialog; the caller then reads Result, where clamping and list updates
			// happen.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Responds to the AZERTY button on the alphabetic keyboard
		/// </summary>
		private void Azerty_Click(object sender, EventArgs e)
		{
			// Cycles Azerty, Qwerty, Alphabetical, then Russian only when AllowRussian is set, and
			// back to Azerty.
			switch (this.keyboardSetup.Alphabet)
			{
				case KeyboardAlphabet.Azerty:
					this.keyboardSetup.Alphabet = KeyboardAlphabet.Qwerty;
					break;
				case KeyboardAlphabet.Qwerty:
					this.keyboardSetup.Alphabet = KeyboardAlphabet.Alphabetical;
					break;
				case KeyboardAlphabet.Alphabetical:

					if (this.keyboardSetup.AllowRussian)
					{
						this.keyboardSetup.Alphabet = KeyboardAlphabet.Russian;
					}
					else
					{
						this.keyboardSetup.Alphabet = KeyboardAlphabet.Azerty;
					}

					break;
				case KeyboardAlphabet.Russian:
					this.keyboardSetup.Alphabet = KeyboardAlphabet.Azerty;
					break;
			}

			// The letter keys are rebuilt from the new alphabet before listeners are told of the
			// change.
			this.InitAlphabeticFlowPanel1();

			if (this.KeyboardTypeChanged != null) this.KeyboardTypeChanged(this.keyboardSetup.Alphabet);
		}

		/// <summary>
		/// Respond to the Caps button click
		/// </summary>
		private void Caps_Click(object sender, EventArgs e)
		{
			// Each toggle rebuilds the letter panel because the layout arrays hold the case of
			// every key.
			this.capsEnabled = !this.capsEnabled;
			this.InitAlphabeticFlowPanel1();
		}

		/// <summary>
		/// Respond to the Symbols button click
		/// </summary>
		private void Symbols_Click(object sender, EventArgs e)
		{
			// Symbols take priority over the alphabet in GetLetterLayout, so the rebuild swaps the
			// whole letter block.
			this.showSymbols = !this.showSymbols;
			this.InitAlphabeticFlowPanel1();
		}

		/// <summary>
		/// Constructs and lays out all alphabetic keys
		/// </summary>
		private void InitAlphabeticFlowPanel1()
		{
			while (this.flpAlphabetic1.Controls.Count > 0) this.flpAlphabetic1.Controls[0].Dispose();

			// Each entry is one key token, decoded in the loop below.
			string[] layout = this.GetLetterLayout();

			for (int i = 0; i < layout.Length; i++)
			{
				int  marginLeft = 0;
				bool flowBreak  = false;

				string str = layout[i];

				// Tokens of length one are plain keys; "M" followed by three digits sets a left
				// margin in pixels; any other longer token drops its first character and forces a
				// line break after the key.
				if (str.Length > 1)
				{
					if (str.StartsWith("M"))
					{
						// E.g. "M025q" gives a margin of 25 and the key "q"; "Bp" gives the key
						// "p" ending its row.
						marginLeft = Int32.Parse(str.Substring(1, 3));						
						str = str.Substring(4);
					}
					else
					{
						flowBreak = true;
						str = str.Substring(1);
					}
				}

				// Add the initialized button
				KeyboardButton kb = new KeyboardButton(str, 50, 50, null) { Margin = new Padding(marginLeft, 0, 0, 0) };
				// Every letter and symbol key goes through Key_Click, the same path as physical
				// keys.
				kb.Click += new EventHandler(this.Key_Click);

				this.flpAlphabetic1.Controls.Add(kb);

				// Set a flow break if the flag was set
				if (flowBreak) this.flpAlphabetic1.SetFlowBreak(kb, true);
			}
		}

		/// <summary>
		/// Constructs and lays out the non-alphabetic keys
		/// </summary>
		private void InitAlphabeticFlowPanel2()
		{
			// Rebuilt only by the constructor and by SetLayout when symbols were showing.
			this.flpAlphabetic2.Controls.Clear();



			// Add the initialized buttons
			KeyboardButton azertyButton = new KeyboardButton("", 50, 50, "0033.png");
			azertyButton.Click += new EventHandler(this.Azerty_Click);

			this.flpAlphabetic2.Controls.Add(azertyButton);

			KeyboardButton capsButton = new KeyboardButton("", 50, 50, "0052.png") { KeepPressed = true };
			capsButton.Click += new EventHandler(this.Caps_Click);

			this.flpAlphabetic2.Controls.Add(capsButton);



			KeyboardButton symbolsButton = new KeyboardButton("", 50, 50, "0036.png") { KeepPressed = true };
			symbolsButton.Click += new EventHandler(this.Symbols_Click);

			this.flpAlphabetic2.Controls.Add(symbolsButton);



			// The space key sends " " through Key_Click like any character.
			KeyboardButton spaceButton = new KeyboardButton(" ", 150, 50, null);
			spaceButton.Click += new EventHandler(this.Key_Click);

			this.flpAlphabetic2.Controls.Add(spaceButton);



			KeyboardButton deleteButton = new KeyboardButton("", 50, 50, "0034.png");
			deleteButton.Click += new EventHandler(this.Delete_Click);

			this.flpAlphabetic2.Controls.Add(deleteButton);



			KeyboardButton backButton = new KeyboardButton("", 50, 50, "0049.png");
			backButton.Click += new EventHandler(this.Back_Click);

			this.flpAlphabetic2.Controls.Add(backButton);



			KeyboardButton cancelButton = new KeyboardButton("", 50, 50, "pCancel.png");
			cancelButton.Click += new EventHandler(this.Cancel_Click);

			this.flpAlphabetic2.Controls.Add(cancelButton);



			KeyboardButton okButton = new KeyboardButton("", 50, 50, "pConfirm.png" );
			okButton.Click += new EventHandler(this.OKButton_Click);

			this.flpAlphabetic2.Controls.Add(okButton);
		}

		/// <summary>
		/// Constructs and lays out the numeric keys
		/// </summary>
		private void InitNumericFlowPanel1()
		{
			while (this.flpNumeric1.Controls.Count > 0) this.flpNumeric1.Controls[0].Dispose();

			
			
			// Digits are added from 9 down to 1 into a panel whose flow direction is set
			// right-to-left in InitializeComponent.
			for (int i = 9; i > 0; i--)
			{
				KeyboardButton kb = new KeyboardButton(i.ToString(), 50, 50, null);
				kb.Click += new EventHandler(this.Key_Click);

				this.flpNumeric1.Controls.Add(kb);
			}



			// If it is a decimal keyboard, add the decimal point
			if (this.keyboardSetup.Type != KeyboardType.Numeric)
			{
				KeyboardButton kbtnDot = new KeyboardButton(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, 50, 50, null);
				kbtnDot.Click += new EventHandler(this.Key_Click);

				this.flpNumeric1.Controls.Add(kbtnDot);
			}



			// Add digit 0 always
			KeyboardButton kbtnZero = new KeyboardButton("0", 50, 50, null);
			kbtnZero.Click += new EventHandler(this.Key_Click);

			this.flpNumeric1.Controls.Add(kbtnZero);



			// Add the negative key...
			if (this.keyboardSetup.Negative)
			{
				KeyboardButton kbtnNegative = new KeyboardButton("", 50, 50, "0035.png");
				kbtnNegative.Click += new EventHandler(this.Negative_Click);

				this.flpNumeric1.Controls.Add(kbtnNegative);
			}
		}

		/// <summary>
		/// Constructs and lays out the non-numeric keys
		/// </summary>
		private void InitNumericFlowPanel2()
		{
			// The side column holds back, clear, cancel and confirm, and is shown only by the
			// numeric layout.
			this.flpNumeric2.Controls.Clear();



			// Add the initialized buttons
			KeyboardButton backButton = new KeyboardButton("", 50, 50, "0049.png");
			backButton.Click += new EventHandler(this.Back_Click);

			this.flpNumeric2.Controls.Add(backButton);



			KeyboardButton deleteButton = new KeyboardButton("", 50, 50, "0034.png");
			deleteButton.Click += new EventHandler(this.Delete_Click);

			this.flpNumeric2.Controls.Add(deleteButton);



			KeyboardButton cancelButton = new KeyboardButton("", 50, 50, "pCancel.png"); 
			cancelButton.Click += new EventHandler(this.Cancel_Click);

			this.flpNumeric2.Controls.Add(cancelButton);



			KeyboardButton okButton = new KeyboardButton("", 50, 50, "pConfirm.png" );
			okButton.Click += new EventHandler(this.OKButton_Click);

			this.flpNumeric2.Controls.Add(okButton);
		}

		/// <summary>
		/// Formats the value by appending the unit provided
		/// </summary>
		private string FormatUnit(string value)
		{
			// E.g. "12" with unit "kg" gives "12 kg"; with no unit the value is returned
			// unchanged.
			return (!string.IsNullOrEmpty(this.keyboardSetup.Unit)) ? string.Format("{0} {1}", value, this.keyboardSetup.Unit) : value;
		}

		/// <summary>
		/// Returns the list of latin characters to add to the alphabetic keyboard
		/// </summary>
		private string[] GetLetterLayout()
		{
			// Symbols + Caps
			if (this.showSymbols && this.capsEnabled)
			{
				// Symbol rows use the same token encoding as the letters; here the accented
				// letters are upper-case.
				return new string[] 
				{
						"M025@", "=", "/", "*", "+", "-", "_", "(", "B)",
				   "M050É", "È",   "Á", "À",   "Ó", "Ò",   "Ú", "BÙ",
						"M025,", ".", ";", "?", "!", "%", "$", "€", "#"
				};
			}



			// Symbols
			if (this.showSymbols)
			{
				return new string[] 
				{
						"M025@", "=", "/", "*", "+", "-", "_", "(",  "B)",
				   "M050é", "è",   "á", "à",   "ó", "ò",   "ú", "Bù",
						"M025,", ".", ";", "?", "!", "%", "$", "€",  "#"
				};
			}



			// Caps + AZERTY
			if (this.capsEnabled)
			{
				// Rows differ per alphabet, and the margins shift each row to stagger the keys.
				switch (this.keyboardSetup.Alphabet)
				{
					case KeyboardAlphabet.Azerty:
						return new string[] 
					    { "A" , "Z", "E", "R", "T", "Y", "U", "I", "O", "BP",
					      "M025Q" , "S", "D", "F", "G", "H", "J", "K", "L", "BM",
					      "M050W", "X", "C", "V", "B", "N"
					    };

					case KeyboardAlphabet.Qwerty:
						return new string[] 
					    { "Q" , "W", "E", "R", "T", "Y", "U", "I", "O", "BP",
					      "M025A" , "S", "D", "F", "G", "H", "J", "K", "BL",
					      "M050Z", "X", "C", "V", "B", "N", "M"
					    };

					case KeyboardAlphabet.Russian:
						return new string[] 
						{
							"Й",    "Ц",    "У",    "К",    "Е",    "Н",    "Г",    "Ш",    "Щ",    "BЗ",
							"M015Х", "Ф",    "Ы",    "В",    "А",    "П",    "Р",    "О",    "Л",    "BД",
							"M000Ж",       "Э",    "Я",    "Ч",    "С",    "М",    "И",    "Т",    "Б",    "Ю",
						};

					default:
						return new string[] 
					    { "M025A" , "B", "C", "D", "E", "F", "G", "H", "BI",
					      "M050J" , "K", "L", "M", "N", "O", "P", "BQ",
					      "M025R" , "S", "T", "U", "V", "W", "X", "Y", "Z"
					    };
				}
			}



			// AZERTY
			switch (this.keyboardSetup.Alphabet)
			{
				case KeyboardAlphabet.Azerty:
					return new string[] 
				    {
				      "a" , "z", "e", "r", "t", "y", "u", "i", "o", "Bp",
				      "M025q" , "s", "d", "f", "g", "h", "j", "k", "l", "Bm",
				      "M050w", "x", "c", "v", "b", "n"
				    };

				case KeyboardAlphabet.Qwerty:
					return new string[] 
				    {
				      "q" , "w", "e", "r", "t", "y", "u", "i", "o", "Bp",
				      "M025a" , "s", "d", "f", "g", "h", "j", "k", "Bl",
				      "M050z", "x", "c", "v", "b", "n", "m"
				    };

				case KeyboardAlphabet.Russian:
					return new string[] 
						{
							"Й",    "Ц",    "У",    "К",    "Е",    "Н",    "Г",    "Ш",    "Щ",    "BЗ",
							"M015Х", "Ф",    "Ы",    "В",    "А",    "П",    "Р",    "О",    "Л",    "BД",
							"M000Ж",       "Э",    "Я",    "Ч",    "С",    "М",    "И",    "Т",    "Б",    "Ю",
						};

				default:
					return new string[] 
				    {
				      "M025a" , "b", "c", "d", "e", "f", "g", "h", "Bi",
				      "M050j" , "k", "l", "m", "n", "o", "p", "Bq",
				      "M025r" , "s", "t", "u", "v", "w", "x", "y", "z"
				    };
			}
		}

		/// <summary>
		/// Determines the kind of input to allow through a button and returns the result
		/// </summary>
		private string ValidateInput(string oldInput, string newInput)
		{
			// Every keystroke restores the normal colour, undoing the red that Result sets when it
			// clamps a value.
			this.HighlightInput(false);



			// Do not allow input if the max allowed letters has been passed
			if (this.keyboardSetup.AllowedCharacters > 0 && oldInput.Length >= this.keyboardSetup.AllowedCharacters)
			{
				return oldInput;
			}



			// Non-numeric keyboard input (append new input)
			if (this.keyboardSetup.Type == KeyboardType.Alphabetic)
			{
				return string.Format("{0}{1}", oldInput, newInput);
			}



			// Numeric keyboard input
			string totalString;

			// The first key replaces the old value, so default "0" plus "7" gives "7"; a "-" is
			// put in front of the old value instead.
			if (this.firstKeyStroke)
			{
				totalString = (newInput != "-") ? newInput : string.Format("{0}{1}", newInput, oldInput);
				this.firstKeyStroke = false;
			}
			else
			{
				// Later keys append, except "-", which is put in front of the value.
				totalString = (newInput != "-") ? string.Format("{0}{1}", oldInput, newInput) : string.Format("{0}{1}", newInput, oldInput);
			}

			// Setting just the dot... for now set to 0
			if (totalString == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
			{
				return string.Format("0{0}", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
			}



			char decimalSeperator = Convert.ToChar(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

			// Invalid case...
			if (totalString.Split(decimalSeperator).Length > 2)
			{
				return oldInput;
			}



			// With Decimals 2, "1.23" plus "4" gives three digits after the separator, so it is
			// rejected and "1.23" stays.
			bool decimalDigitsValid = !(totalString.IndexOf(decimalSeperator) > 0 && totalString.Split(decimalSeperator)[1].Length > this.keyboardSetup.Decimals);

			// Invalid case...
			if (!decimalDigitsValid)
			{
				return oldInput;
			}



			return totalString;
		}

		/// <summary>
		/// Highlights the input label when an input value is corrected
		/// </summary>
		private void HighlightInput(bool highlight)
		{
			// Red marks a value that Result clamped; dark orange is the normal input colour.
			this.lblInput.ForeColor = highlight ? Color.Red : Color.DarkOrange;
		}

		/// <summary>
		/// Empties the finally calculated result
		/// </summary>
		private void EmptyResult()
		{
			// Numeric keyboards show "0" with the unit rather than an empty label, and the next
			// key replaces it.
			this.firstKeyStroke = true;
			this.lblInput.Text = (this.keyboardSetup.Type == KeyboardType.Alphabetic) ? "" : this.FormatUnit("0");
		}

		/// <summary>
		/// Filters the list items according to the current input - upcase and downcase characters are disregarded
		/// </summary>
		private void FilterListBox()
		{
			// Without a list the box is left as it is; an empty input restores every item.
			if (this.keyboardSetup.List != null)
			{
				if (!string.IsNullOrEmpty(this.lblInput.Text))
				{
					this.lstBox.Items.Clear();

					foreach (string item in this.keyboardSetup.List)
					{
						// Both sides are upper-cased, so "ab" matches "About" and "ABC".
						if (item.ToUpper().StartsWith(this.lblInput.Text.ToUpper()))
						{
							this.lstBox.Items.Add(item);
						}
					}
				}
				else
				{
					this.lstBox.Items.Clear();

					foreach (string item in this.keyboardSetup.List)
					{
						this.lstBox.Items.Add(item);
					}
				}
			}
		}

		/// <summary>
		/// Shows and positions the keyboard for numeric input
		/// </summary>
		private void ShowNumericKeyboard()
		{
			// Width covers both numeric panels, the gap between them and 40 pixels of frame around
			// the inner panel.
			this.Width  = 40        + this.flpNumeric1.Width         + SPACING + this.flpNumeric2.Width;
			this.Height = 380;

			this.pnlListBox.Visible    = false;
			this.flpAlphabetic1.Visible = false;
			this.flpAlphabetic2.Visible = false;
			this.flpNumeric1.Visible    = true;
			this.flpNumeric2.Visible    = true;

			this.flpNumeric1.Left = SPACING;
			// The side column is placed SPACING pixels to the right of the digits.
			this.flpNumeric2.Left = this.flpNumeric1.Left + this.flpNumeric1.Width + SPACING;

			this.InitNumericFlowPanel1();
		}

		/// <summary>
		/// Shows and positions the keyboard for alphabetic input
		/// </summary>
		private void ShowDefaultKeyboard()
		{
			this.Width  = 40                   + this.flpAlphabetic1.Width + SPACING + this.flpNumeric1.Width;
			this.Height = 380;

			this.pnlListBox.Visible    = false;
			this.flpAlphabetic1.Visible = true;
			this.flpAlphabetic2.Visible = true;
			this.flpNumeric1.Visible    = true;
			this.flpNumeric2.Visible    = false;

			// The digit keypad sits directly right of the letter block, with no gap.
			this.flpNumeric1.Left = this.flpAlphabetic1.Left + this.flpAlphabetic1.Width;

			// The letter panel is rebuilt here, as the alphabet or case may have changed since it
			// was last built.
			this.InitAlphabeticFlowPanel1();
			this.InitNumericFlowPanel1();
		}

		/// <summary>
		/// Shows and positions the keyboard for a list of options
		/// </summary>
		private void ShowFullSizeKeyboard()
		{
			this.Width  = 40                   + this.flpAlphabetic1.Width + SPACING + this.flpNumeric1.Width;
			// The taller form makes room for the list panel above the keys.
			this.Height = 520;

			this.pnlListBox.Visible    = true;
			this.flpAlphabetic1.Visible = true;
			this.flpAlphabetic2.Visible = true;
			this.flpNumeric1.Visible    = true;
			this.flpNumeric2.Visible    = false;

			this.flpNumeric1.Left = this.flpAlphabetic1.Left + this.flpAlphabetic1.Width;

			this.InitNumericFlowPanel1();
		}

		/// <summary>
		/// Creates and sets all necessary fonts
		/// </summary>
		private void SetFonts()
		{
			// Both labels get the same bold sans-serif font, replacing the designer fonts.
			Font defaultFont = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Bold);

			this.lblInput.Font   = defaultFont;
			this.lblComment.Font = defaultFont;
		}

		/// <summary>
		/// Sets properties according to the passed Keyboard Setup
		/// </summary>
		/// <param name="setup">The current Keyboard Setup</param>
		public void SetLayout(KeyboardSetup setup)
		{
			// Must run before the form is used, since every key handler reads this setup.
			this.keyboardSetup = setup;

			// Symbols mode is switched off for each new setup, so letters show again.
			if (this.showSymbols)
			{
				this.showSymbols = false;

				this.InitAlphabeticFlowPanel1();
				this.InitAlphabeticFlowPanel2();
			}

			this.lblComment.Text = this.keyboardSetup.Comment;



			if (this.keyboardSetup.DefaultValue != null)
			{
				// The default is shown with its unit; it is still replaced by the first numeric
				// keystroke.
				this.lblInput.Text = this.FormatUnit(this.keyboardSetup.DefaultValue.ToString());
			}
			else
			{
				this.EmptyResult();
			}



			bool useFullKeyboard = false;

			// Any list forces the full keyboard whatever the Type, and the list box shows the
			// items sorted.
			if (this.keyboardSetup.List != null)
			{
				this.lstBox.Items.Clear();

				foreach (string item in this.keyboardSetup.List)
				{
					this.lstBox.Items.Add(item);
				}

				this.lstBox.Sorted      = true;
				useFullKeyboard         = true;
			}

			if (useFullKeyboard)
			{
				this.ShowFullSizeKeyboard();
			}
			else
			{
				if (this.keyboardSetup.Type == KeyboardType.Alphabetic)
				{
					this.ShowDefaultKeyboard();
				}
				else
				{
					this.ShowNumericKeyboard();
				}
			}
		}

		/// <summary>
		/// Gets the final calculated value, which could be a double or a character string
		/// </summary>
		public Object Result
		{
			// Returns, in order of checks: trimmed text, a number clamped to the limits, the
			// selected list item, or the typed text.
			get
			{
				// Responds to the task of returning character strings and values
				if (this.keyboardSetup.List == null)
				{
					if (this.keyboardSetup.Type == KeyboardType.Alphabetic)
					{
						return this.lblInput.Text.Trim();
					}
					else
					{
						// A label holding only the unit suffix yields null instead of a number.
						if (this.lblInput.Text == string.Format(" {0}", this.keyboardSetup.Unit))
							return null;

						// The unit is stripped and the rest parsed with the current culture,
						// matching the separator key.
						double result = (!string.IsNullOrEmpty(this.keyboardSetup.Unit)) ? Convert.ToDouble(this.lblInput.Text.Replace(this.keyboardSetup.Unit, "").Trim()) : Convert.ToDouble(this.lblInput.Text.Trim());

						// Out-of-range values are highlighted red and the limit object itself is
						// returned, e.g. 150 with Maximum 100 returns 100.
						if (result > Convert.ToDouble(this.keyboardSetup.Maximum))
						{
							this.HighlightInput(true);
							return this.keyboardSetup.Maximum;
						}
						else if (result < Convert.ToDouble(this.keyboardSetup.Minimum))
						{
							this.HighlightInput(true);
							return this.keyboardSetup.Minimum;
						}

						return result;
					}
				}
				
				// Responds to the task of returning an item from a list of options
				if (this.lstBox.Items.Count > 0 && this.lstBox.SelectedItem != null)
				{
					return this.lstBox.SelectedItem;
				}

				// Responds to the task of storing input in persistent memory
				string result2 = this.lblInput.Text.Trim();

				// Typed text not already in the list is added when list modification is allowed,
				// so the caller's list grows.
				if (this.keyboardSetup.AllowListModification && !this.keyboardSetup.List.Contains(result2))
					this.keyboardSetup.List.Add(result2);

				return result2;
			}
		}

		/// <summary>
		/// Gets the default value if it was set initially
		/// </summary>
		public Object Default
		{
			get
			{
				// Returns the setup's default value as given, without the unit formatting shown in
				// the label.
				return this.keyboardSetup.DefaultValue;
			}
		}

        /// <summary>
        /// Sets the Default(Look&Feel) or Selvodex Layout to be used
        /// </summary>
	    private bool useSelvodexLayout;
        /// <summary>
        /// Writable from outside but readable only within the form; only the Load handler reads it.
        /// </summary>
        public bool UseSelvodexLayout
        {
            private get { return useSelvodexLayout; }
            set { useSelvodexLayout = value; }
        }

		/// <summary>
		/// Cleanly disposes of this instance
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are released when disposing is true; the base form disposes
			// its child controls.
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKeyboard));
			this.pnlMain = new System.Windows.Forms.Panel();
			this.lblInput = new System.Windows.Forms.Label();
			this.pnlListBox = new System.Windows.Forms.Panel();
			this.kbtnBrowseDown = new BaseManager.Components.KeyboardButton();
			this.kbtnBrowseUp = new BaseManager.Components.KeyboardButton();
			this.kbtnItemDelete = new BaseManager.Components.KeyboardButton();
			this.lstBox = new BaseManager.Components.CustomListbox();
			this.flpNumeric2 = new System.Windows.Forms.FlowLayoutPanel();
			this.flpNumeric1 = new System.Windows.Forms.FlowLayoutPanel();
			this.flpAlphabetic2 = new System.Windows.Forms.FlowLayoutPanel();
			this.flpAlphabetic1 = new System.Windows.Forms.FlowLayoutPanel();
			this.lblComment = new System.Windows.Forms.Label();
			this.pnlMain.SuspendLayout();
			this.pnlListBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMain
			// 
			this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlMain.BackColor = System.Drawing.Color.Black;
			this.pnlMain.Controls.Add(this.lblInput);
			this.pnlMain.Controls.Add(this.pnlListBox);
			this.pnlMain.Controls.Add(this.flpNumeric2);
			this.pnlMain.Controls.Add(this.flpNumeric1);
			this.pnlMain.Controls.Add(this.flpAlphabetic2);
			this.pnlMain.Controls.Add(this.flpAlphabetic1);
			this.pnlMain.Controls.Add(this.lblComment);
			this.pnlMain.Location = new System.Drawing.Point(12, 12);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(770, 496);
			this.pnlMain.TabIndex = 0;
			// 
			// lblInput
			// 
			this.lblInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblInput.Font = new System.Drawing.Font("Trebuchet MS", 18F, System.Drawing.FontStyle.Bold);
			this.lblInput.ForeColor = System.Drawing.Color.Orange;
			this.lblInput.Location = new System.Drawing.Point(8, 66);
			this.lblInput.Name = "lblInput";
			this.lblInput.Size = new System.Drawing.Size(754, 34);
			this.lblInput.TabIndex = 10;
			this.lblInput.Text = "Input";
			this.lblInput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pnlListBox
			// 
			this.pnlListBox.Controls.Add(this.kbtnBrowseDown);
			this.pnlListBox.Controls.Add(this.kbtnBrowseUp);
			this.pnlListBox.Controls.Add(this.kbtnItemDelete);
			this.pnlListBox.Controls.Add(this.lstBox);
			this.pnlListBox.Location = new System.Drawing.Point(8, 103);
			this.pnlListBox.Name = "pnlListBox";
			this.pnlListBox.Size = new System.Drawing.Size(700, 184);
			this.pnlListBox.TabIndex = 9;
			// 
			// kbtnBrowseDown
			// 
			this.kbtnBrowseDown.BackColor = System.Drawing.Color.Black;
			this.kbtnBrowseDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("kbtnBrowseDown.BackgroundImage")));
			this.kbtnBrowseDown.FlatAppearance.BorderSize = 0;
			this.kbtnBrowseDown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
			this.kbtnBrowseDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
			this.kbtnBrowseDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.kbtnBrowseDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
			this.kbtnBrowseDown.ForeColor = System.Drawing.Color.DarkOrange;
			this.kbtnBrowseDown.KeepPressed = false;
			this.kbtnBrowseDown.Location = new System.Drawing.Point(650, 120);
			this.kbtnBrowseDown.Margin = new System.Windows.Forms.Padding(0);
			this.kbtnBrowseDown.Name = "kbtnBrowseDown";
			this.kbtnBrowseDown.Size = new System.Drawing.Size(50, 50);
			this.kbtnBrowseDown.TabIndex = 7;
			this.kbtnBrowseDown.UseVisualStyleBackColor = false;
			this.kbtnBrowseDown.Click += new System.EventHandler(this.kbtnBrowseDown_Click);
			// 
			// kbtnBrowseUp
			// 
			this.kbtnBrowseUp.BackColor = System.Drawing.Color.Black;
			this.kbtnBrowseUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("kbtnBrowseUp.BackgroundImage")));
			this.kbtnBrowseUp.FlatAppearance.BorderSize = 0;
			this.kbtnBrowseUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
			this.kbtnBrowseUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
			this.kbtnBrowseUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.kbtnBrowseUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
			this.kbtnBrowseUp.ForeColor = System.Drawing.Color.DarkOrange;
			this.kbtnBrowseUp.KeepPressed = false;
			this.kbtnBrowseUp.Location = new System.Drawing.Point(650, 6);
			this.kbtnBrowseUp.Margin = new System.Windows.Forms.Padding(0);
			this.kbtnBrowseUp.Name = "kbtnBrowseUp";
			this.kbtnBrowseUp.Size = new System.Drawing.Size(50, 50);
			this.kbtnBrowseUp.TabIndex = 7;
			this.kbtnBrowseUp.UseVisualStyleBackColor = false;
			this.kbtnBrowseUp.Click += new System.EventHandler(this.kbtnBrowseUp_Click);
			// 
			// kbtnItemDelete
			// 
			this.kbtnItemDelete.BackColor = System.Drawing.Color.Black;
			this.kbtnItemDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("kbtnItemDelete.BackgroundImage")));
			this.kbtnItemDelete.FlatAppearance.BorderSize = 0;
			this.kbtnItemDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
			this.kbtnItemDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
			this.kbtnItemDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.kbtnItemDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
			this.kbtnItemDelete.ForeColor = System.Drawing.Color.DarkOrange;
			this.kbtnItemDelete.KeepPressed = false;
			this.kbtnItemDelete.Location = new System.Drawing.Point(4, 62);
			this.kbtnItemDelete.Margin = new System.Windows.Forms.Padding(0);
			this.kbtnItemDelete.Name = "kbtnItemDelete";
			this.kbtnItemDelete.Size = new System.Drawing.Size(50, 50);
			this.kbtnItemDelete.TabIndex = 7;
			this.kbtnItemDelete.UseVisualStyleBackColor = false;
			this.kbtnItemDelete.Click += new System.EventHandler(this.kbtnItemDelete_Click);
			// 
			// lstBox
			// 
			this.lstBox.BackColor = System.Drawing.Color.White;
			this.lstBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lstBox.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lstBox.ForeColor = System.Drawing.Color.Black;
			this.lstBox.FormattingEnabled = true;
			this.lstBox.ItemHeight = 27;
			this.lstBox.Items.AddRange(new object[] {
            "TEST"});
			this.lstBox.Location = new System.Drawing.Point(68, 6);
			this.lstBox.Name = "lstBox";
			this.lstBox.ShowScrollbar = false;
			this.lstBox.Size = new System.Drawing.Size(566, 164);
			this.lstBox.TabIndex = 6;
			this.lstBox.SelectedIndexChanged += new System.EventHandler(this.lstBox_SelectedIndexChanged);
			// 
			// flpNumeric2
			// 
			this.flpNumeric2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.flpNumeric2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flpNumeric2.Location = new System.Drawing.Point(712, 292);
			this.flpNumeric2.Name = "flpNumeric2";
			this.flpNumeric2.Size = new System.Drawing.Size(50, 200);
			this.flpNumeric2.TabIndex = 5;
			// 
			// flpNumeric1
			// 
			this.flpNumeric1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.flpNumeric1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flpNumeric1.Location = new System.Drawing.Point(554, 292);
			this.flpNumeric1.Name = "flpNumeric1";
			this.flpNumeric1.Size = new System.Drawing.Size(154, 200);
			this.flpNumeric1.TabIndex = 4;
			// 
			// flpAlphabetic2
			// 
			this.flpAlphabetic2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.flpAlphabetic2.Location = new System.Drawing.Point(8, 442);
			this.flpAlphabetic2.Name = "flpAlphabetic2";
			this.flpAlphabetic2.Size = new System.Drawing.Size(540, 50);
			this.flpAlphabetic2.TabIndex = 3;
			// 
			// flpAlphabetic1
			// 
			this.flpAlphabetic1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.flpAlphabetic1.Location = new System.Drawing.Point(8, 292);
			this.flpAlphabetic1.Name = "flpAlphabetic1";
			this.flpAlphabetic1.Size = new System.Drawing.Size(540, 150);
			this.flpAlphabetic1.TabIndex = 3;
			// 
			// lblComment
			// 
			this.lblComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblComment.Font = new System.Drawing.Font("Trebuchet MS", 18F, System.Drawing.FontStyle.Bold);
			this.lblComment.ForeColor = System.Drawing.Color.White;
			this.lblComment.Location = new System.Drawing.Point(7, 5);
			this.lblComment.Name = "lblComment";
			this.lblComment.Size = new System.Drawing.Size(755, 61);
			this.lblComment.TabIndex = 0;
			this.lblComment.Text = "Comment";
			this.lblComment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// frmKeyboard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Orange;
			this.ClientSize = new System.Drawing.Size(794, 520);
			this.ControlBox = false;
			this.Controls.Add(this.pnlMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmKeyboard";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmKeyBoard_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmKeyboard_KeyDown);
			this.pnlMain.ResumeLayout(false);
			this.pnlListBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Signature of KeyboardTypeChanged listeners, which receive the alphabet chosen by
		/// Azerty_Click.
		/// </summary>
		public delegate void KeyboardTypeChangedHandler(KeyboardAlphabet Alphabet);

		#endregion
	}
}
