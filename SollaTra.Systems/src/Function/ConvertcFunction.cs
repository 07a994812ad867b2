 /*
  * Converts between single bytes and characters using ASCII, zero-pads numeric strings, and
  * converts whole strings to and from byte arrays using UTF-8. Every member is static and
  * stateless, so calls need no set-up or ordering.
  */
 using System;
 using System.Text;

 namespace SollaTra.Systems.Function
    {
    public class ConvertcFunction
        {
        /// <summary>
        /// The byte is decoded as ASCII, so values 128–255 come back as '?' rather than a Latin-1
        /// character.
        /// </summary>
        public  static char Chr(byte Value)
            {
            char[] c = new char[1];
            byte[] b = new byte[1];
            b[0] = Value;
            c = Encoding.ASCII.GetChars(b);
            return c[0];
            }          
        public  static string Chrs(byte Value)
            {
            return SollaTra.Systems.Function.ConvertcFunction.Chr(Value).ToString();
            }          
        /// <summary>
        /// Any non-ASCII character encodes to 63, the code for '?'.
        /// </summary>
        public  static byte Ord(char Value)
            {
            char[] c = new char[1];
            byte[] b = new byte[1];
            c[0] = Value;
            b=Encoding.ASCII.GetBytes(c);
            return b[0];
            }

        /// <summary>
        /// Only the first character's byte is returned; an empty string yields an empty array, so
        /// b[0] throws IndexOutOfRangeException.
        /// </summary>
        public static byte Ord(string Value)
        {
            char[] c = new char[1];
            byte[] b = new byte[1];
            c = Value.ToCharArray();
            b = Encoding.ASCII.GetBytes(c);
            return b[0];
        }

        /// <summary>
        /// Pads on the left with '0' up to Number characters, e.g. ("42", 5) gives "00042"; longer
        /// sources are returned unchanged.
        /// </summary>
        public static string BuildString(string Source,int Number)
            {
            return Source.PadLeft(Number,Convert.ToChar("0"));
            }

        /// <summary>
        /// A null array's ArgumentNullException is rethrown as a plain Exception, so callers must
        /// catch Exception to handle it.
        /// </summary>
        public static string BytesToString(byte[] Value)
        {
            try
            {               
                Encoding e = Encoding.UTF8;
                return  e.GetString(Value);
            }
            catch (ArgumentNullException)
            {
                throw new Exception("空引用");
            }
        }

        public static byte[] StringToBytes(string str)
        {
            try
            {
                Encoding e = Encoding.UTF8;
                return e.GetBytes(str);
            }
            catch (ArgumentNullException)
            {
                throw new Exception("空引用");
            }
        }
    }
}  
