/*
 * Converts numbers, dates, times and currency amounts between three text forms: a fixed en-US form
 * for configuration strings, the system culture's form, and a display form shaped by static
 * settings for decimal separator, date pattern, time pattern, currency symbol and currency
 * separator. Callers set those settings through the write-only properties before using the display
 * methods, which read them on every call. Each display method rebuilds the shared nfi or dfi field
 * from a fresh culture object, changes it only when a setting differs from the culture, then
 * parses or formats with it. Every method rethrows failures as LanguageException with a category
 * code prefixed to the message.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using SollaTra.Systems.PublicManager;

namespace SollaTra.Language {
public class LanguageConvert {
	// Class fields
	private static CultureInfo sysCI = CultureInfo.CurrentCulture;
	/// <summary>
	/// The false argument turns off user overrides, so config strings follow en-US defaults
	/// whatever the machine's regional settings; every Config method parses or writes through this
	/// culture.
	/// </summary>
	private static CultureInfo enCI = new CultureInfo("en-US", false);
	/// <summary>
	/// Scratch field, overwritten by each display number or currency method with the NumberFormat
	/// of a newly built CultureInfo; that object is writable, so setting separators or the symbol
	/// on it does not throw as it would on the read-only formats of CurrentCulture, and nothing set
	/// in one call carries into the next.
	/// </summary>
	private static NumberFormatInfo nfi;
	/// <summary>
	/// Scratch field for the display date and time methods, rebuilt on each call for the same
	/// reason as nfi.
	/// </summary>
	private static DateTimeFormatInfo dfi;
	private static DecimalType decimalSeparator;
	/// <summary>
	/// Both "" and "Windows" mean keep the system short date pattern; any other value is used as a
	/// custom date pattern.
	/// </summary>
	private static string dateFormat = "";
	/// <summary>
	/// Same convention as dateFormat, but applied to the short time pattern.
	/// </summary>
	private static string timeFormat = "";
	/// <summary>
	/// When non-empty, replaces the culture's currency symbol in ConvertCurrencyToDisStr.
	/// </summary>
	private static string currencyFormat = ""; 
	private static DecimalType currencySeparator;  
	
	/// <summary>
	/// The setters are write-only and static, so one setting applies to the whole process and takes
	/// effect on the next display call.
	/// </summary>
	public static DecimalType DecimalSeparator { set { decimalSeparator = value; } }
	public static string DateFormat { set { dateFormat = value; } }
	public static string TimeFormat { set { timeFormat = value; } }
	public static string CurrencyFormat { set { currencyFormat = value; } }
	public static DecimalType CurrencySeparator { set { currencySeparator = value; } }

	//////////////////////////////////////////////////
	// Config double convert between other strings  // 
	//////////////////////////////////////////////////
	public static double ConvertConfigStrToDou(string str)
	{
		// The catch order matters: OverflowException derives from ArithmeticException and maps to
		// 3910, FormatException maps to 3911, and anything else, such as the ArgumentNullException
		// that double.Parse throws for null, maps to 2501.
		try
		{
			// An empty string yields 0 rather than a FormatException; null is not caught by this
			// test.
			if (str == "")
				return 0;
			// Example: "1,234.5" parses to 1234.5, because en-US uses "," as the group separator
			// and the default number style allows thousands separators.
			return double.Parse(str, enCI.NumberFormat);
		}
		catch(System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3910:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3911:" + e.Message);
		}
		catch(System.Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	}

	public static float ConvertConfigStrToFlo(string str)
	{
		try
		{
			if (str == "")
				return 0;
			// Float counterpart of ConvertConfigStrToDou, with the same empty-string rule and
			// error codes.
			return float.Parse(str, enCI.NumberFormat);
		}
		catch(System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3910:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3911:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	}

	public static string ConvertDouToConfigStr(double dou)
	{
		try
		{
			// ToString with a provider uses the general format, so 0.5 becomes "0.5" on any system
			// culture, which ConvertConfigStrToDou reads back.
			return dou.ToString(enCI.NumberFormat);
		}
		catch(System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3910:" + e.Message);
		}
		catch(System.FormatException e)
		{
			throw new LanguageException(e.Source, "3911:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	} 

	public static string ConvertFloToConfigStr(float flo)
	{
		try
		{
			// Float counterpart of ConvertDouToConfigStr.
			return flo.ToString(enCI.NumberFormat);
		}
		catch (System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3910:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3911:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	} 

	/////////////////////////////////////////////////
	// Display double convert between other strings//
	////////////////////////////////////////////////////
	public static double ConvertDisStrToDou(string dis)
	{
		try
		{
			if (dis == "")
				return 0;
				
			string cultureName = sysCI.Name;
			// Built from the system culture name without user overrides, so the separator checks
			// below compare against that culture's default separator.
			nfi = new CultureInfo(cultureName, false).NumberFormat;
			switch (decimalSeparator)
			{
				// Parse without a provider uses the current culture at call time, including any
				// user overrides, and ignores nfi.
				case DecimalType.Windows:
					return double.Parse(dis);

				case DecimalType.Comma:
					// If the culture already uses ",", the input is parsed as for Windows;
					// otherwise only the decimal separator of the copy is switched to ",", and the
					// group separator stays as the culture defines it.
					if (nfi.NumberDecimalSeparator == ",")
						return double.Parse(dis);
					nfi.NumberDecimalSeparator = ",";
					return double.Parse(dis, nfi);

				case DecimalType.Dot:
					if (nfi.NumberDecimalSeparator == ".")
						return double.Parse(dis);
					nfi.NumberDecimalSeparator = ".";
					return double.Parse(dis, nfi);

				// Any other enum value behaves like Windows.
				default:
					return double.Parse(dis);
			}
		}
		catch (System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3910:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3911:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	}

	/// <summary>
	/// Float counterpart of ConvertDisStrToDou, with identical separator rules and error codes.
	/// </summary>
	public static float ConvertDisStrToFlo(string dis)
	{
		try
		{
			if (dis == "")
				return 0;
				
			string cultureName = sysCI.Name;
			nfi = new CultureInfo(cultureName, false).NumberFormat;
			switch (decimalSeparator)
			{
				case DecimalType.Windows:
					return float.Parse(dis);

				case DecimalType.Comma:
					if (nfi.NumberDecimalSeparator == ",")
						return float.Parse(dis);
					nfi.NumberDecimalSeparator = ",";
					return float.Parse(dis, nfi);

				case DecimalType.Dot:
					if (nfi.NumberDecimalSeparator == ".")
						return float.Parse(dis);
					nfi.NumberDecimalSeparator = ".";
					return float.Parse(dis, nfi);

				default:
					return float.Parse(dis);
			}
		}
		catch (System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3910:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3911:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	}  

	public static string ConvertDouToDisStr(double dou)
	{
		try
		{
			string cultureName = sysCI.Name;
			nfi = new CultureInfo(cultureName, false).NumberFormat;
			switch (decimalSeparator)
			{
				case DecimalType.Windows:
					// Writes the value with the current culture's general format.
					return dou.ToString();

				case DecimalType.Comma:
					if (nfi.NumberDecimalSeparator == ",")
						return dou.ToString();
					// Example: on en-US with Comma, 1234.5 becomes "1234,5"; the general format
					// writes no group separators.
					nfi.NumberDecimalSeparator = ",";
					return dou.ToString(nfi);

				case DecimalType.Dot:
					if (nfi.NumberDecimalSeparator == ".")
						return dou.ToString();
					nfi.NumberDecimalSeparator = ".";
					return dou.ToString(nfi);

				default:
					return dou.ToString();
			}
		}
		catch (System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3910:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3911:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	}

	/// <summary>
	/// Float counterpart of ConvertDouToDisStr.
	/// </summary>
	public static string ConvertFloToDisStr(float flo)
	{
		try
		{
			string cultureName = sysCI.Name;
			nfi = new CultureInfo(cultureName, false).NumberFormat;
			switch (decimalSeparator)
			{
				case DecimalType.Windows:
					return flo.ToString();

				case DecimalType.Comma:
					if (nfi.NumberDecimalSeparator == ",")
						return flo.ToString();
					nfi.NumberDecimalSeparator = ",";
					return flo.ToString(nfi);

				case DecimalType.Dot:
					if (nfi.NumberDecimalSeparator == ".")
						return flo.ToString();
					nfi.NumberDecimalSeparator = ".";
					return flo.ToString(nfi);

				default:
					return flo.ToString();
			}
		}
		catch (System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3910:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3911:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	}

	/////////////////////////////////////////////////
	// Config date time convert between other strings
	////////////////////////////////////////////////////
	public static string ConvertConfigStrToDateStr(string str)
	{
		try
		{
			if (str == "")
				return "";

			// Reads the en-US config form, then writes only the date in the current culture's
			// short date pattern, dropping any time part.
			DateTime dt = DateTime.Parse(str, enCI.DateTimeFormat);
			return dt.ToShortDateString();
		}
		catch (System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3920:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3921:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	}

	public static DateTime ConvertConfigStrToDate(string str)
	{
		try
		{
			// No empty-string check here: "" raises FormatException (code 3921), and null raises
			// ArgumentNullException (code 2501).
			return DateTime.Parse(str, enCI.DateTimeFormat);
		}
		catch (System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3920:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3921:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	}

	public static string ConvertDateStrToConfigStr(string str)
	{
		try
		{
			if (str == "")
				return "";
			// Reads with the system culture's date format and writes the en-US general form, so a
			// time part is included.
			DateTime dt = DateTime.Parse(str, sysCI.DateTimeFormat);
			return dt.ToString(enCI.DateTimeFormat);
		}
		catch (System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3920:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3921:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	} 

	public static string ConvertDateStrToConfigDateStr(DateTime date)
	{
		try
		{
			// A fixed pattern with month first, no leading zeros on month or day, and no time
			// part, unlike the DateTime overload of ConvertDateStrToConfigStr.
			return date.ToString("M/d/yyyy",enCI.DateTimeFormat);
		}
		catch (System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3920:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3921:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	}

	public static string ConvertDateStrToConfigStr(DateTime date)
	{
		try
		{
			// The general en-US format, so the result carries both date and time.
			return date.ToString(enCI.DateTimeFormat);
		}
		catch (System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3920:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3921:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	}


	///////////////////////////////////////////////////  
	// display date convert between other strings
	////////////////////////////////////////////////////

	public static string ConvertDisStrToDateStr(string str)
	{
		try
		{
			if (str == "")
				return "";
			string cultureName = sysCI.Name;
			dfi = new CultureInfo(cultureName, false).DateTimeFormat;

			// With the system pattern selected, the display text already is the system form and is
			// returned unchanged.
			switch (dateFormat)
			{
				case "Windows":
					return str;

				case "":        // Default of Windows is "Windows"
					return str;
			}

			// Also unchanged when the chosen pattern equals the culture's own short date pattern.
			if (dfi.ShortDatePattern == dateFormat)
				return str;
			// Display to system direction: str is parsed with dfi carrying dateFormat as its short
			// date pattern, then rewritten in the current culture's short date pattern.
			dfi.ShortDatePattern = dateFormat;
			DateTime dt = DateTime.Parse(str, dfi);
			return dt.ToShortDateString();
		}
		catch (System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3920:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3921:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	} 

	/// <summary>
	/// DateTime-returning form of ConvertDisStrToDateStr; it lacks the empty-string check, so ""
	/// fails with code 3921.
	/// </summary>
	public static DateTime ConvertDisStrToDate(string str)
	{
		try
		{
			string cultureName = sysCI.Name;
			dfi = new CultureInfo(cultureName, false).DateTimeFormat;

			switch (dateFormat)
			{
				case "Windows":
					return DateTime.Parse(str);

				case "":        // Default of Windows is "Windows"
					return DateTime.Parse(str);
			}

			if (dfi.ShortDatePattern == dateFormat)
				return DateTime.Parse(str);
			dfi.ShortDatePattern = dateFormat;
			DateTime dt = DateTime.Parse(str, dfi);
			return dt;
		}
		catch (System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3920:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3921:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	} 

	/// <summary>
	/// System to display direction, the reverse of ConvertDisStrToDateStr.
	/// </summary>
	public static string ConvertDateStrToDisStr(string str)
	{
		try
		{
			if (str == "")
				return "";
			string cultureName = sysCI.Name;
			dfi = new CultureInfo(cultureName, false).DateTimeFormat;

			switch (dateFormat)
			{
				case "Windows":
					return str;

				case "":        // Default of Windows is "Windows"
					return str;
			}

			if (dfi.ShortDatePattern == dateFormat)
				return str;
			dfi.ShortDatePattern = dateFormat;
			// Parses with the current culture; the custom pattern is applied only when writing,
			// because "d" takes dfi's ShortDatePattern.
			DateTime dt = DateTime.Parse(str);
			return dt.ToString("d", dfi);
		}
		catch (System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3920:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3921:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	} 

	public static string ConvertDateToDisStr(DateTime dt)
	{
		try
		{
			string cultureName = sysCI.Name;
			dfi = new CultureInfo(cultureName, false).DateTimeFormat;

			switch (dateFormat)
			{
				case "Windows":
					return dt.ToShortDateString();

				case "":        // Default of Windows is "Windows"
					return dt.ToShortDateString();
			}

			if (dfi.ShortDatePattern == dateFormat)
				return dt.ToShortDateString();
			dfi.ShortDatePattern = dateFormat;
			// ToString with only a provider uses the general format, which appends the long time
			// pattern, so unlike ConvertDateStrToDisStr the result carries a time part.
			return dt.ToString(dfi);
		}
		catch (System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3920:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3921:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	} 

	/////////////////////////////////////////////////
	// Config time convert between other strings
	////////////////////////////////////////////////////
	public static string ConvertConfigStrToTimeStr(string str)
	{
		try
		{
			if (str == "")
				return "";

			// Reads the en-US config form and keeps only the time, written in the current
			// culture's short time pattern.
			DateTime dt = DateTime.Parse(str, enCI.DateTimeFormat);
			return dt.ToShortTimeString();
		}
		catch (System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3930:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3931:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	}

	public static DateTime ConvertConfigStrToTime(string str)
	{
		try
		{
			// A string holding only a time gets the current date from DateTime.Parse. As with
			// ConvertConfigStrToDate, "" or null is not special-cased.
			return DateTime.Parse(str, enCI.DateTimeFormat);
		}
		catch (System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3930:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3931:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	}

	public static string ConvertTimeStrToConfigStr(string str)
	{
		try
		{
			if (str == "")
				return "";
			// Same conversion as ConvertDateStrToConfigStr; only the error codes differ (393x).
			DateTime dt = DateTime.Parse(str, sysCI.DateTimeFormat);
			return dt.ToString(enCI.DateTimeFormat);
		}
		catch (System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3930:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3931:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	} 

	public static string ConvertTimeStrToConfigStr(DateTime date)
	{
		try
		{
			return date.ToString(enCI.DateTimeFormat);
		}
		catch (System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3930:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3931:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	}


	///////////////////////////////////////////////////  
	// display time convert between other strings
	////////////////////////////////////////////////////

	public static string ConvertDisStrToTimeStr(string str)
	{
		try
		{
			if (str == "")
				return "";
			string cultureName = sysCI.Name;
			dfi = new CultureInfo(cultureName, false).DateTimeFormat;

			// Same "Windows" and "" convention as the date methods, keyed on timeFormat.
			switch (timeFormat)
			{
				case "Windows":
					return str;

				case "":        // Default of Windows is "Windows"
					return str;
			}

			if (dfi.ShortTimePattern == timeFormat)
				return str;
			// Parses str using the custom time pattern, then rewrites it in the current culture's
			// short time pattern.
			dfi.ShortTimePattern = timeFormat;
			DateTime dt = DateTime.Parse(str, dfi);
			return dt.ToShortTimeString();
		}
		catch (System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3930:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3931:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	} 

	/// <summary>
	/// DateTime-returning form of ConvertDisStrToTimeStr, without the empty-string check.
	/// </summary>
	public static DateTime ConvertDisStrToTime(string str)
	{
		try
		{
			string cultureName = sysCI.Name;
			dfi = new CultureInfo(cultureName, false).DateTimeFormat;

			switch (timeFormat)
			{
				case "Windows":
					return DateTime.Parse(str);

				case "":        // Default of Windows is "Windows"
					return DateTime.Parse(str);
			}

			if (dfi.ShortTimePattern == timeFormat)
				return DateTime.Parse(str);
			dfi.ShortTimePattern = timeFormat;
			DateTime dt = DateTime.Parse(str, dfi);
			return dt;
		}
		catch (System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3930:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3931:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	} 

	public static string ConvertTimeStrToDisStr(string str)
	{
		try
		{
			if (str == "")
				return "";
			string cultureName = sysCI.Name;
			dfi = new CultureInfo(cultureName, false).DateTimeFormat;

			switch (timeFormat)
			{
				case "Windows":
					return str;

				case "":        // Default of Windows is "Windows"
					return str;
			}

			if (dfi.ShortTimePattern == timeFormat)
				return str;
			dfi.ShortTimePattern = timeFormat;
			// Parses with the current culture, then "t" formats with the custom ShortTimePattern,
			// which is the reverse of ConvertDisStrToTimeStr.
			DateTime dt = DateTime.Parse(str);
			return dt.ToString("t", dfi);
		}
		catch (System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3930:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3931:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	} 

	public static string ConvertTimeToDisStr(DateTime dt)
	{
		try
		{
			string cultureName = sysCI.Name;
			dfi = new CultureInfo(cultureName, false).DateTimeFormat;

			switch (timeFormat)
			{
				case "Windows":
					return dt.ToShortTimeString();

				case "":        // Default of Windows is "Windows"
					return dt.ToShortTimeString();
			}

			if (dfi.ShortTimePattern == timeFormat)
				return dt.ToShortTimeString();
			dfi.ShortTimePattern = timeFormat;
			// Here "t" is used explicitly, so unlike ConvertDateToDisStr only the time is written.
			return dt.ToString("t", dfi);
		}
		catch (System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3930:" + e.Message);
		}
		catch (System.FormatException e)
		{
			throw new LanguageException(e.Source, "3931:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	} 
	
	/////////////////////////////////////////////////////
	// Display  currency convert between other strings//
	////////////////////////////////////////////////////
	public static double RoundCurrencyDisToDis(double price)
	{
		try
		{
			string cultureName = sysCI.Name;
			nfi = new CultureInfo(cultureName, false).NumberFormat;
		
			// The value is rounded by writing it as fixed-point text with the culture's currency
			// digit count and parsing it back with the current culture. Example: with 2 digits,
			// 3.14159 becomes "3.14" and then 3.14.
			return double.Parse(price.ToString("f" + nfi.CurrencyDecimalDigits.ToString()));
		}
		catch(System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3940:" + e.Message);
		}
		catch(System.FormatException e)
		{
			throw new LanguageException(e.Source, "3941:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	}
	public static string ConvertCurrencyToDisStr(double price)
	{
		try
		{
			string cultureName = sysCI.Name;
			nfi = new CultureInfo(cultureName, false).NumberFormat;
			// The symbol is overridden before the separator step, so both settings apply together.
			if (currencyFormat != "")
				nfi.CurrencySymbol = currencyFormat;
			// Only the currency decimal separator changes here. The skip test compares the
			// culture's number decimal separator, and the group separator is handled below.
			switch (currencySeparator)
			{
				case DecimalType.Windows:
					break;

				case DecimalType.Comma:
					if (nfi.NumberDecimalSeparator == ",")
						break;
					nfi.CurrencyDecimalSeparator = ",";
					break;

				case DecimalType.Dot:
					if (nfi.NumberDecimalSeparator == ".")
						break;
					nfi.CurrencyDecimalSeparator = ".";
					break;

				default:
					break;
			}
			// Clears the group separator when it collides with the decimal one. Example: on en-US
			// with Comma, both separators are ",", so the group separator is cleared and 1234.5
			// becomes "$1234,50".
			if (nfi.CurrencyGroupSeparator == nfi.CurrencyDecimalSeparator)
				nfi.CurrencyGroupSeparator = "";

			// "c" applies the culture's currency pattern, symbol and currency decimal digits.
			return price.ToString("c", nfi);
		}
		catch(System.ArithmeticException e)
		{
			throw new LanguageException(e.Source, "3940:" + e.Message);
		}
		catch(System.FormatException e)
		{
			throw new LanguageException(e.Source, "3941:" + e.Message);
		}
		catch(Exception e)
		{
			throw new LanguageException(e.Source, "2501:" + e.Message);
		}
	}
}
}
