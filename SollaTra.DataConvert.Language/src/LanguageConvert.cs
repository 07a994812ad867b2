using System;
using System.Xml.XPath;
using System.Globalization;
using System.Resources;

namespace SollaTra.DataConvert.Language
{
	/// <summary>
	/// Converts numbers, dates, times and currency between config file strings and displaying strings
	/// </summary>
	public class LanguageConvert
	{	
		/// <summary>
		/// Captured once when the class first loads, so a later change to the thread culture is not
		/// seen by any conversion here.
		/// </summary>
		private static CultureInfo sysCI=CultureInfo.CurrentCulture;
	
		/// <summary>
		/// Config strings are always read and written with this culture, whatever the machine's
		/// regional settings, so settings files stay portable between machines.
		/// </summary>
		private static CultureInfo enCI=new CultureInfo("en-US", false);
		private static NumberFormatInfo nfi=null;
		private static DateTimeFormatInfo dfi=null;
		private static string dateFormat="";
		private static string timeFormat="";
		private static string currencyFormat="";
		/// <summary>
		/// Windows means the machine's own culture decides; Comma and Dot force that separator on
		/// display strings only, never on config strings.
		/// </summary>
		private static DecimalType decimalSeparator=DecimalType.Windows;
		private static DecimalType currencySeparator=DecimalType.Windows;

		//Let outer class set field
		public static DecimalType DecimalSeparator
		{
			set
			{
				decimalSeparator=value;
			}
		}
		public static string DateFormat
		{
			set
			{
				dateFormat=value;
			}
		}
		public static string TimeFormat
		{
			set
			{
				timeFormat=value;
			}
		}
		public static string CurrencyFormat
		{
			set
			{
				currencyFormat=value;
			}
		}
		public static DecimalType CurrencySeparator
		{
			set
			{
				currencySeparator=value;
			}
		}

		#region ConvertConfigStrToDou()

		/// <summary>
		/// Convert Configfile string to double type
		/// </summary>
		/// <param name="str">the string hope to convert</param>
		/// <returns>the string after convert</returns>
		/// <see cref="ConvertDouToConfigStr"/>
		public static double ConvertConfigStrToDou(string str)
		{
			try
			{				
				// An empty entry counts as zero rather than a parse error. A null string is not
				// caught here and goes on to the parse.
				if (str=="")
					return 0;

				// Example: "1234.5" gives 1234.5 on any machine, while "1234,5" fails with a 3911
				// code because en-US treats the comma as a group separator.
				return double.Parse(str, enCI.NumberFormat);			
			}
			catch(ArithmeticException Aex)
			{
				// Each parse failure is rewrapped as a LanguageException whose message starts with
				// a numeric code: 3910 for arithmetic (overflow), 3911 for format, 2501 for
				// anything else.
				throw new LanguageException(Aex.Source, "3910:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3911:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}
		}

		#endregion

		#region ConvertConfigStrToFlo()

		/// <summary>
		/// Convert Configfile string to float type
		/// </summary>
		/// <param name="str">the string hope to convert</param>
		/// <returns>the string after convert</returns>
		/// <see cref="ConvertFloToConfigStr"/>
		public static double ConvertConfigStrToFlo(string str)
		{
			try
			{
				if (str=="")
					return 0;

				// The float parse loses precision past about seven significant digits, even though
				// the method returns a double. An out-of-range value fails with 3910.
				return float.Parse(str, enCI.NumberFormat);	
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3910:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3911:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}
		}

		#endregion

		#region ConvertDouToConfigStr()

		/// <summary>
		/// Convert double type to config file string
		/// </summary>
		/// <param name="dou">Variable convert </param>
		/// <returns>Convert string </returns>
		/// <see cref="ConvertConfigStrToDou"/>
		public static string ConvertDouToConfigStr(double dou)
		{
			try
			{
				// The plain ToString with en-US gives the form the config parsers expect, e.g.
				// 0.25 becomes "0.25".
				return dou.ToString(enCI.NumberFormat);		
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3910:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3911:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}
		}

		#endregion

		#region ConvertFloToConfigStr()

		/// <summary>
		/// Convert float type to config file string
		/// </summary>
		/// <param name="flo">Variable convert </param>
		/// <returns>Convert string </returns>
		/// <see cref="ConvertConfigStrToFlo"/>
		public static string ConvertFloToConfigStr(float flo)
		{
			try
			{
				return flo.ToString(enCI.NumberFormat);		
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3910:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3911:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}
		}

		#endregion

		#region ConvertDisStrToDou()

		/// <summary>
		/// Convert displaying string to double type
		/// </summary>
		/// <param name="dis">Convert string</param>
		/// <returns>Convert variable</returns>
		/// <see cref="ConvertDouToDisStr"/>
		public static double ConvertDisStrToDou(string dis)
		{
			try
			{
				if (dis=="")
					return 0;
				
				string sysC=sysCI.Name;
				// A fresh, non-user-overridden culture is built on each call, so changing its
				// separator below never touches the shared system culture.
				nfi=new CultureInfo(sysC, false).NumberFormat;

				switch(decimalSeparator)
				{
					case DecimalType.Windows:
						// This parse and the other one-argument parses use the current thread
						// culture, not sysCI. The two agree only while the thread culture is
						// unchanged since the class loaded.
						return double.Parse(dis);
					case DecimalType.Comma:
						if(nfi.NumberDecimalSeparator==",")
						{
							return double.Parse(dis);
						}
						else
						{
							// Only the decimal separator is replaced. On a culture whose group
							// separator is already a comma, a string such as "1,234" can then be
							// read ambiguously.
							nfi.NumberDecimalSeparator=",";
							// Example: with Comma set on an en-US machine, "3,5" parses to 3.5.
							return double.Parse(dis, nfi);
						}					
					case DecimalType.Dot:
						if(nfi.NumberDecimalSeparator==".")
							return double.Parse(dis);
						else
						{
							nfi.NumberDecimalSeparator=".";
							return double.Parse(dis, nfi);
						}
					default :
						return double.Parse(dis);
				}
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3910:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3911:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}
		}

		#endregion

		#region ConvertDisStrToflo()

		/// <summary>
		/// Convert displaying string to float type
		/// </summary>
		/// <param name="dis">Convert string</param>
		/// <returns>Convert variable</returns>
		/// <see cref="ConvertFloToDisStr"/>
		public static float ConvertDisStrToFlo(string dis)
		{
			try
			{
				if (dis=="")
					return 0;
				
				string sysC=sysCI.Name;
				nfi=new CultureInfo(sysC, false).NumberFormat;

				switch(decimalSeparator)
				{
					case DecimalType.Windows:
						return float.Parse(dis);
					case DecimalType.Comma:
						if(nfi.NumberDecimalSeparator==",")
						{
							return float.Parse(dis);
						}
						else
						{
							nfi.NumberDecimalSeparator=",";
							return float.Parse(dis, nfi);
						}					
					case DecimalType.Dot:
						if(nfi.NumberDecimalSeparator==".")
							return float.Parse(dis);
						else
						{
							nfi.NumberDecimalSeparator=".";
							return float.Parse(dis, nfi);
						}
					default :
						return float.Parse(dis);
				}
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3910:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3911:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}
		}

		#endregion

		#region ConvertDouToDisStr()

		/// <summary>
		/// Convert double type to displaying string
		/// </summary>
		/// <param name="dou">Variable convert </param>
		/// <returns>Convert string </returns>
		/// <see cref="ConvertDisStrToDou"/>
		public static string ConvertDouToDisStr(double dou)
		{
			try
			{
				string sysC=sysCI.Name;
				nfi=new CultureInfo(sysC, false).NumberFormat;
			
				switch(decimalSeparator)
				{
					case DecimalType.Windows:
						return dou.ToString();
					case DecimalType.Comma:
						if(nfi.NumberDecimalSeparator==",")
							return dou.ToString();
						else
						{
							nfi.NumberDecimalSeparator=",";
							// Example: with Comma set on an en-US machine, 3.5 is shown as "3,5",
							// which ConvertDisStrToDou reads back as 3.5 under the same setting.
							return dou.ToString(nfi);
						}					
					case DecimalType.Dot:
						if(nfi.NumberDecimalSeparator==".")
							return dou.ToString();
						else
						{
							nfi.NumberDecimalSeparator=".";
							return dou.ToString(nfi);
						}
					default :
						return dou.ToString();
				}
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3910:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3911:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);			
			}
		}

		#endregion

		#region ConvertFloToDisStr()

		/// <summary>
		/// Convert float type to displaying string
		/// </summary>
		/// <param name="flo">Variable convert </param>
		/// <returns>Convert string </returns>
		/// <see cref="ConvertDisStrToFlo"/>
		public static string ConvertFloToDisStr(float flo)
		{
			try
			{
				string sysC=sysCI.Name;
				nfi=new CultureInfo(sysC, false).NumberFormat;
			
				switch(decimalSeparator)
				{
					case DecimalType.Windows:
						return flo.ToString();
					case DecimalType.Comma:
						if(nfi.NumberDecimalSeparator==",")
							return flo.ToString();
						else
						{
							nfi.NumberDecimalSeparator=",";
							return flo.ToString(nfi);
						}					
					case DecimalType.Dot:
						if(nfi.NumberDecimalSeparator==".")
							return flo.ToString();
						else
						{
							nfi.NumberDecimalSeparator=".";
							return flo.ToString(nfi);
						}
					default :
						return flo.ToString();
				}
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3910:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3911:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);			
			}
		}

		#endregion

		#region Date

		#region ConvertConfigStrToDateStr()

		/// <summary>
		/// Convert Configfile string to dateTime type
		/// </summary>
		/// <param name="str">the string hope to convert</param>
		/// <returns>the string after convert</returns>
		/// <see cref="ConvertDateStrToConfigStr"/>
		public static string ConvertConfigStrToDateStr(string str)
		{
			try
			{
				if (str=="")
					return "";	
					
				// Parsed as en-US (month first) and redisplayed in the thread culture's short date
				// pattern, e.g. "3/4/2020" becomes "04.03.2020" on a German machine.
				return DateTime.Parse(str, enCI.DateTimeFormat).ToShortDateString();
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3920:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3921:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}
		}

		#endregion

		#region ConvertConfigStrToDate()

		/// <summary>
		/// Convert Configfile string to dateTime type
		/// </summary>
		/// <param name="str">the string hope to convert</param>
		/// <returns>DateTime</returns>
		/// <see cref="ConvertDateStrToConfigStr"/>
		public static DateTime ConvertConfigStrToDate(string str)
		{
			try
			{
				// Unlike the string overloads, this does not treat "" as a special case, so an
				// empty entry fails with code 3921.
				return DateTime.Parse(str, enCI.DateTimeFormat);
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3920:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3921:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}
		}

		#endregion

		#region ConvertDateStrToConfigStr()

		/// <summary>
		/// Convert DateStr(Displaying or Config antry) to Config Entry
		/// </summary>
		/// <param name="str">the string hope to convert</param>
		/// <returns> string</returns>
		/// <see cref="ConvertConfigStrToDateStr"/>
		public static string ConvertDateStrToConfigStr(string str)
		{
			try
			{
				if (str=="")
					return "";

				// Display strings are read with the machine culture, then written in en-US general
				// form with a time part, e.g. "M/d/yyyy h:mm:ss tt".
				DateTime Dtm=DateTime.Parse(str, sysCI.DateTimeFormat);
				return Dtm.ToString(enCI.DateTimeFormat);
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3920:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3921:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}
		}	

		/// <summary>
		/// Convert DateStr(Displaying or Config antry) to Config Entry
		/// </summary>
		/// <param name="date">the date hope to convert</param>
		/// <returns>string</returns>
		/// <see cref="ConvertConfigStrToDateStr"/>
		public static string ConvertDateStrToConfigDateStr(DateTime date)
		{
			try
			{
				// Date only, with no time part, and day and month not padded: 4 March 2020 becomes
				// "3/4/2020".
				return date.ToString("M/d/yyyy", enCI.DateTimeFormat);
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3920:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3921:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}
		}

		/// <summary>
		/// Convert DateStr(Displaying or Config antry) to Config Entry
		/// </summary>
		/// <param name="date">the date hope to convert</param>
		/// <returns>string</returns>
		/// <see cref="ConvertConfigStrToDateStr"/>
		public static string ConvertDateStrToConfigStr(DateTime date)
		{
			try
			{
				return date.ToString(enCI.DateTimeFormat);
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3920:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3921:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}
		}		

		#endregion

		#region ConvertDisStrToDateStr()

		/// <summary>
		/// Convert Displaying string to dateTime type
		/// </summary>
		/// <param name="str">the string hope to convert</param>
		/// <returns>date string</returns>
		/// <see cref="ConvertDateStrToDisStr"/>
		public static string ConvertDisStrToDateStr(string str)
		{
			try
			{
				if (str=="")
					return "";
					
				string sysC=sysCI.Name;
				dfi=new CultureInfo(sysC, false).DateTimeFormat;
				// "Windows" or an unset pattern means the machine format is already the display
				// format, so the text passes through unchanged.
				switch(dateFormat)
				{
					case "Windows":
					case "":
						return str;
					default :
						break;
				}			

				// If the configured pattern matches the machine's own, nothing needs converting.
				if(dfi.ShortDatePattern==dateFormat)
				{
					return str;
				}

				// The configured pattern replaces only the short date pattern on the private copy.
				// The parse still accepts other forms the culture recognises.
				dfi.ShortDatePattern=dateFormat;
				
				DateTime Dtm=DateTime.Parse(str, dfi);
				// Converts user text in the configured pattern back to the machine's own short
				// date form, e.g. "dd/MM/yyyy" text into the system layout.
				return Dtm.ToShortDateString();
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3920:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3921:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}		
		}

		#endregion

		#region ConvertDisStrToDate()

		/// <summary>
		/// Convert Displaying string to dateTime type
		/// </summary>
		/// <param name="str">the string hope to convert</param>
		/// <returns>Date</returns>
		/// <see cref="ConvertDateToDisStr"/>
		public static DateTime ConvertDisStrToDate(string str)
		{
			try
			{							
				string sysC=sysCI.Name;
				dfi=new CultureInfo(sysC, false).DateTimeFormat;
				switch(dateFormat)
				{
					case "Windows":
					case "":
						// Unlike ConvertDisStrToDateStr, an empty string is not passed through
						// here. It fails and is reported as code 3921.
						return DateTime.Parse(str);
					default :
						break;
				}		

				if(dfi.ShortDatePattern==dateFormat)
				{
					return DateTime.Parse(str);
				}

				dfi.ShortDatePattern=dateFormat;
				
				DateTime Dtm=DateTime.Parse(str, dfi);
				return Dtm;
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3920:"+Aex.Message);
			}
			catch(FormatException exm)
			{
				throw new LanguageException(exm.Source, "3921:"+exm.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}		
		}		

		#endregion

		#region ConvertDateStrToDateStr()

		/// <summary>
		/// Convert diaplaying string to configfile string
		/// </summary>
		/// <param name="str">displaying string</param>
		/// <returns>configfile string</returns>
		/// <seealso cref="ConvertConfigStrToDateStr"/>
		public static string ConvertDateStrToDisStr(string str)
		{
			try
			{
				if (str=="")
					return "";
					
				string sysC=sysCI.Name;
				dfi=new CultureInfo(sysC, false).DateTimeFormat;
				switch(dateFormat)
				{
					case "Windows":
					case "":
						return str;
					default :
						break;
				}		

				if(dfi.ShortDatePattern==dateFormat)
				{
					return str;
				}

				//convert dis date ("DD/MM/YYYY") to Date;
				dfi.ShortDatePattern=dateFormat;
				
				// The input is read in the machine format and written in the configured one. This
				// is the reverse direction of ConvertDisStrToDateStr.
				DateTime Dtm=DateTime.Parse(str);
				// The "d" format with the changed short date pattern gives only the date in the
				// configured pattern.
				return Dtm.ToString("d", dfi);
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3920:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3921:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}		
		}

		#endregion

		#region ConvertDateToDisStr()

		/// <summary>
		/// Convert dateTime to displaying string
		/// </summary>
		/// <param name="dt">Variable convert </param>
		/// <returns>Convert string </returns>
		/// <see cref="ConvertDisStrToDate"/>
		public static string ConvertDateToDisStr(DateTime dt)
		{
			try
			{
				//get date format in current machine
				string sysC=sysCI.Name;
				dfi=new CultureInfo(sysC, false).DateTimeFormat;
				switch(dateFormat)
				{
					case "Windows":
					case "":
						return dt.ToShortDateString();
					default :
						break;
				}		

				if(dfi.ShortDatePattern==dateFormat)
				{
					return dt.ToShortDateString();
				}

				dfi.ShortDatePattern=dateFormat;
				// Same as above: "d" with the changed short date pattern, so only the date is
				// shown.
				return dt.ToString("d", dfi);
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3920:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3921:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}
		}

		#endregion

		#endregion

		#region Time

		#region ConvertConfigStrToTimeStr()

		/// <summary>
		/// Convert Configfile string to ShortTimeString
		/// </summary>
		/// <param name="str">the string hope to convert</param>
		/// <returns>the string after convert</returns>
		/// <see cref="ConvertTimeStrToConfigStr"/>
		public static string ConvertConfigStrToTimeStr(string str)
		{
			try
			{
				if (str=="")
					return "";

				// Only the time of day is kept for display; any date part in the entry is dropped.
				return DateTime.Parse(str, enCI.DateTimeFormat).ToShortTimeString();
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3930:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3931:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}
		}

		#endregion

		#region ConvertConfigStrToTime()

		/// <summary>
		/// Convert Configfile string to DateTime
		/// </summary>
		/// <param name="str">the string hope to convert</param>
		/// <returns>the DateTime after convert</returns>
		/// <see cref="ConvertTimeStrToConfigStr"/>
		public static DateTime ConvertConfigStrToTime(string str)
		{
			try
			{				
				return DateTime.Parse(str, enCI.DateTimeFormat);
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3930:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3931:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}
		}

		#endregion

		#region ConvertTimeStrToConfigStr()

		/// <summary>
		/// Convert TimeStr(Displaying or Config antry) to Config Entry
		/// </summary>
		/// <param name="str">the string hope to convert</param>
		/// <returns>string</returns>
		/// <see cref="ConvertConfigStrToTimeStr"/>
		public static string ConvertTimeStrToConfigStr(string str)
		{
			try
			{
				if (str=="")
					return "";								

				// A time-only display string parses with today's date, and that date is written
				// into the config entry as well.
				DateTime Dtm=DateTime.Parse(str, sysCI.DateTimeFormat);
				return Dtm.ToString(enCI.DateTimeFormat);
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3930:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3931:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}
		}	

		/// <summary>
		/// Convert TimeStr(Displaying or Config antry) to Config Entry
		/// </summary>
		/// <param name="date">the date hope to convert</param>
		/// <returns>string</returns>
		/// <see cref="ConvertConfigStrToDateStr"/>
		public static string ConvertTimeStrToConfigStr(DateTime date)
		{
			try
			{
				return date.ToString(enCI.DateTimeFormat);
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3930:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3931:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}
		}		

		#endregion

		#region ConvertDisStrToTimeStr()

		/// <summary>
		/// Convert Displaying string to dateTime type
		/// </summary>
		/// <param name="str">the string hope to convert</param>
		/// <returns>date string</returns>
		/// <see cref="ConvertTimeToDisStr"/>
		public static string ConvertDisStrToTimeStr(string str)
		{
			try
			{
				if (str=="")
					return "";
					
				string sysC=sysCI.Name;
				dfi=new CultureInfo(sysC, false).DateTimeFormat;
				switch(timeFormat)
				{
					case "Windows":
					case "":
						return str;
					default :
						break;
				}			

				if(dfi.ShortTimePattern==timeFormat)
				{
					return str;
				}

				// The configured time pattern, e.g. "HH:mm", is applied only to this private copy
				// of the culture's formats.
				dfi.ShortTimePattern=timeFormat;
				
				DateTime Dtm=DateTime.Parse(str, dfi);
				return Dtm.ToShortTimeString();
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3930:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3931:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}		
		}

		#endregion

		#region ConvertDisStrToTime()

		/// <summary>
		/// Convert Displaying string to dateTime type
		/// </summary>
		/// <param name="str">the string hope to convert</param>
		/// <returns>Date</returns>
		/// <see cref="ConvertTimeToDisStr"/>
		public static DateTime ConvertDisStrToTime(string str)
		{
			try
			{							
				string sysC=sysCI.Name;
				dfi=new CultureInfo(sysC, false).DateTimeFormat;
				switch(timeFormat)
				{
					case "Windows":
					case "":
						return DateTime.Parse(str);
					default :
						break;
				}		

				if(dfi.ShortTimePattern==timeFormat)
				{
					return DateTime.Parse(str);
				}

				dfi.ShortTimePattern=timeFormat;
				
				DateTime Dtm=DateTime.Parse(str, dfi);
				return Dtm;
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3930:"+Aex.Message);
			}
			catch(FormatException exm)
			{
				throw new LanguageException(exm.Source, "3931:"+exm.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}		
		}		

		#endregion

		#region ConvertTimeStrToTimeStr()

		/// <summary>
		/// Convert diaplaying string to configfile string
		/// </summary>
		/// <param name="str">displaying string</param>
		/// <returns>configfile string</returns>
		/// <seealso cref="ConvertConfigStrToTimeStr"/>
		public static string ConvertTimeStrToDisStr(string str)
		{
			try
			{
				if (str=="")
					return "";
					
				string sysC=sysCI.Name;
				dfi=new CultureInfo(sysC, false).DateTimeFormat;
				switch(timeFormat)
				{
					case "Windows":
					case "":
						return str;
					default :
						break;
				}		

				if(dfi.ShortTimePattern==timeFormat)
				{
					return str;
				}

				//convert dis date (format" hh:mm") to Date;
				dfi.ShortTimePattern=timeFormat;
				
				DateTime Dtm=DateTime.Parse(str);
				return Dtm.ToString("t", dfi);
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3930:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3931:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}		
		}

		#endregion

		#region ConvertTimeToDisStr()

		/// <summary>
		/// Convert dateTime to displaying string
		/// </summary>
		/// <param name="dt">Variable convert </param>
		/// <returns>Convert string </returns>
		/// <see cref="ConvertDisStrToTime"/>
		public static string ConvertTimeToDisStr(DateTime dt)
		{
			try
			{
				//get date format in current machine
				string sysC=sysCI.Name;
				dfi=new CultureInfo(sysC, false).DateTimeFormat;
				switch(timeFormat)
				{
					case "Windows":
					case "":
						return dt.ToShortTimeString();
					default :
						break;
				}		

				if(dfi.ShortTimePattern==timeFormat)
				{
					return dt.ToShortTimeString();
				}

				dfi.ShortTimePattern=timeFormat;
				// The output is in "t" format: only the time, in the configured short time
				// pattern.
				return dt.ToString("t", dfi);
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3930:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3931:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}
		}

		#endregion

		#endregion

		#region Currency

		#region ConvertCurrencyToDisStr()

		/// <summary>
		/// Convert currency to displaying string
		/// </summary>
		/// <param name="price">Variable convert </param>
		/// <returns>Convert string </returns>
		public static string ConvertCurrencyToDisStr(double price)
		{
			try
			{ 
				string sysC=sysCI.Name;
				nfi=new CultureInfo(sysC, false).NumberFormat;
				// Any non-empty setting replaces the culture's currency symbol. An empty setting
				// keeps the machine's symbol.
				if(currencyFormat!="")
				{
					nfi.CurrencySymbol=currencyFormat;
				}
			
				switch(currencySeparator)
				{
					case DecimalType.Windows:
						break;
					case DecimalType.Comma:
						// This tests the number separator, not the currency one. On a culture
						// where the two differ, the currency separator may be left as it was.
						if(nfi.NumberDecimalSeparator!=",")
							nfi.CurrencyDecimalSeparator=",";
						break;
					case DecimalType.Dot:
						if(nfi.NumberDecimalSeparator!=".")
							nfi.CurrencyDecimalSeparator=".";
						break;
					default :
						break;
				}
				
				// If the forced decimal separator equals the group separator, e.g. a comma on
				// en-US, grouping is removed so that 1234.5 shows as "$1234,50" rather than an
				// ambiguous "$1,234,50".
				if(nfi.CurrencyGroupSeparator==nfi.CurrencyDecimalSeparator)
				{
					nfi.CurrencyGroupSeparator="";
				}
				// "c" uses the culture's currency digits and its positive and negative patterns;
				// only the symbol and separators are overridden.
				return price.ToString("c", nfi);
			}
			catch(ArithmeticException Aex)
			{
				throw new LanguageException(Aex.Source, "3940:"+Aex.Message);
			}
			catch(FormatException fex)
			{
				throw new LanguageException(fex.Source, "3941:"+fex.Message);	
			}
			catch(Exception exm)
			{
				throw new LanguageException(exm.Source, "2501:"+exm.Message);				
			}
		}

		#endregion

		#endregion
	}
	
	/// <summary>
	/// Decimal separator used for displaying numbers
	/// </summary>
	public enum DecimalType : long
	{		
		/// <summary>
		/// Windows is 0, so it is also the default for an unset value.
		/// </summary>
		Windows=0,
		Comma=1,
		Dot=2
	}

	/// <summary>
	/// Project type
	/// </summary>
	public enum EnumProjectType
	{
		Dispense=0,
		Job=1,
		Drive=2
	}
}
