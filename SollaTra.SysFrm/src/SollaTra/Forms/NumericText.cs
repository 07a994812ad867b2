/*
 * A text box that accepts only numeric input: each key press is filtered and trial-parsed before
 * it reaches the text, and each text change is parsed again, cut to the allowed number of
 * decimals, or cleared if parsing fails.
 */
using System;
using System.Windows.Forms;
using SysCtl = SollaTra.Systems.Controls;
using SollaTra.Language;


namespace SollaTra.Forms
{
	public class NumericText : System.Windows.Forms.TextBox
	{
		/// <summary>
		/// Only values above zero limit the decimals; -1 or 0 leaves them unlimited.
		/// </summary>
		private int maxDecNumber = -1;
        private string decimalSelected = ".";
		private bool negative=false;

		public int MaxDecNumber
		{
			get
			{
				return maxDecNumber;
			}
			set
			{
				maxDecNumber=value;
			}
		}
		public string DecimalSelected
		{
			get
			{
				return decimalSelected;
			}
			set
			{
				decimalSelected = value;
			}
		}
		public bool Negative
		{
			get
			{
				return negative;
			}
			set
			{
				negative=value;
			}
		}
		public NumericText()
		{
			this.TextChanged+=new EventHandler(NumericText_TextChanged);
			this.KeyPress+=new KeyPressEventHandler(NumericText_KeyPress);
			this.Leave += new System.EventHandler(NumericText_Leave);

			
		}

		private void NumericText_Leave(object sender, System.EventArgs e)
		{

		}

		private void NumericText_TextChanged(object sender, EventArgs e)
		{
			try
			{
				string oText =this.Text;
				if(oText==decimalSelected)return;
				if(oText=="-")return;
				// The result is discarded; the call serves only as a check, since any exception
				// lands in the catch that clears the text.
				LanguageConvert.ConvertDisStrToDou(oText);
				// Example: with a limit of 2, "1.234" has its separator at index 1 and 3 digits
				// after it, so Remove(4) leaves "1.23".
				if(maxDecNumber>0 && (oText.IndexOf(decimalSelected)>=0 && oText.Length-1-oText.IndexOf(decimalSelected)>maxDecNumber))
				{
					oText =oText.Remove(oText.IndexOf(decimalSelected)+maxDecNumber+1);
					this.Text =oText;
					this.SelectionStart =oText.Length;
				}
			}
			catch
			{
				this.Text="";
			}
		}

		private void NumericText_KeyPress(object sender, KeyPressEventArgs e)
		{

			if(negative)				
			{							
				if (!Char.IsNumber(e.KeyChar) && (int)e.KeyChar != (int)Keys.Back && (int)e.KeyChar != (int)'.' && (int)e.KeyChar != (int)',' && (int)e.KeyChar != (int)'-')
				{
					e.Handled = true;
				}
				// Returning here lets a minus typed into an empty box skip the separator and parse
				// checks below.
				if(this.Text.Length==0 && (int)e.KeyChar ==(int)'-')
				{
					return;
				}
								
			}
			else
			{					
				if (!Char.IsNumber(e.KeyChar) && (int)e.KeyChar != (int)Keys.Back && (int)e.KeyChar != (int)'.' && (int)e.KeyChar != (int)',')
				{
					e.Handled = true;
				}
			}
			string input = this.Text+e.KeyChar.ToString();


			if(input==decimalSelected)return;
			// Splitting on the separator gives more than two parts once a second separator is
			// typed.
			string[] Bits = input.Split(decimalSelected.ToCharArray());
			if(Bits.Length>2 || input.StartsWith("00"))
			{
				e.Handled=true;
			}
			try
			{
					// Backspace is exempt because its character is appended to the candidate text
					// but is not part of the number.
					if((int)e.KeyChar !=(int)Keys.Back)
					{
						LanguageConvert.ConvertDisStrToDou(input);
					}
			}
			catch
			{
				e.Handled=true;
			}
				
		}
	}
}
