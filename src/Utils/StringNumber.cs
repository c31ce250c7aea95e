/*
 * Wraps a numeric string together with its parsed long, so values can be compared and added while
 * keeping their own text. Parsing and addition map overflow to the shared PosInf or NegInf
 * instances and unparsable text to NaN. These sentinels are recognised only by reference. Implicit
 * conversions to and from string let it stand in for text, and equality compares text rather than
 * the number.
 */
using System;

using MyLang = Telbetec.Translations.MyLang;

namespace Telbetec.Utils
{
  internal sealed class StringNumber
    : IEquatable <StringNumber>, IEquatable <string>, IEquatable <int>, IEquatable <uint>
  {
    #region Static
    public static StringNumber NaN;
    public static StringNumber PosInf;
    public static StringNumber NegInf;

    static StringNumber ()
    {
      NaN    = new StringNumber ( MyLang.NumValue_NaN    ,          0 );
      PosInf = new StringNumber ( MyLang.NumValue_PosInf, long.MaxValue );
      NegInf = new StringNumber ( MyLang.NumValue_NegInf, long.MinValue );
    }
    public static StringNumber Get (string value)
    {
      // Null or empty text gives null, not NaN; Add then returns the other operand unchanged.
      if (string.IsNullOrEmpty (value)) return null;
      // On overflow the first character picks the sign, so "-99999999999999999999" gives NegInf;
      // any other failure, such as "12a", gives NaN.
      try     { return new StringNumber ( value, long.Parse (value) ); }
      catch (OverflowException) { return value[0] == '-' ? NegInf : PosInf; }
      catch                     { return NaN; }
    }
    public static StringNumber Get (int   value) { return new StringNumber (value.ToString(), value); }
    public static StringNumber Get (uint  value) { return new StringNumber (value.ToString(), value); }
    private static StringNumber Add (StringNumber a, StringNumber b)
    {
      // NaN absorbs everything, opposite infinities give NaN, and a single infinity beats any
      // finite or null operand.
      if (ReferenceEquals (a, NaN) || ReferenceEquals (b, NaN)) return NaN;

      if (ReferenceEquals (a, PosInf))
      {
        if (ReferenceEquals (b, NegInf)) return NaN;
        return PosInf;
      }

      if (ReferenceEquals (a, NegInf))
      {
        if (ReferenceEquals (b, PosInf)) return NaN;
        return NegInf;
      }

      if (ReferenceEquals (b, PosInf) || ReferenceEquals (b, NegInf)) return b;

      if (ReferenceEquals (a, null)) return b;
      if (ReferenceEquals (b, null)) return a;

      try       {
        // checked makes overflow throw: long.MaxValue + 1 lands in the catch and, with both
        // operands positive, gives PosInf.
        long d = checked (a.num + b.num);
        // The sum gets canonical text, so "07" + "3" gives "10".
        return new StringNumber(d.ToString(), d);
      }
      catch (OverflowException)
      {
        if (a.num > 0 && b.num > 0) return PosInf;
        if (a.num < 0 && b.num < 0) return NegInf;
        return NaN;
      }
    }
    #endregion Static

    private StringNumber (string value, long num)
    {
      this.value = value;
      this.num   = num;
    }

    public override string ToString () { return value; }
    public override bool Equals   (object obj) { return Equals (obj as StringNumber); }
    public override int  GetHashCode ()
    {
      // Sentinels hash by identity; other instances hash their text, matching the text-based
      // Equals.
      if ( ReferenceEquals (this, NaN   ) ||
           ReferenceEquals (this, PosInf) ||
           ReferenceEquals (this, NegInf)    ) return base.GetHashCode ();
      return value.GetHashCode ();
    }

    public static bool Equals (StringNumber a, StringNumber b)
    {
      if (ReferenceEquals (a, b)   ) return true;
      if (ReferenceEquals (a, null)) return false;
      return a.Equals (b);
    }

    public bool Equals (StringNumber other)
    {
      // NaN equals nothing, not even itself, and an infinity equals only its own instance.
      if ( ReferenceEquals (other, null) ||
           ReferenceEquals (this , NaN ) ) return false;
      if (ReferenceEquals (other, this)) return true;
      if (ReferenceEquals (this , PosInf) ||
          ReferenceEquals (this , NegInf) ) return false;
      return Equals (other.ToString());
    }
    /// <summary>
    /// Compares with the text Get would store for other; for parsable input that is other
    /// unchanged, so "7" and "07" are unequal.
    /// </summary>
    public bool Equals (string other) { return value.Equals((string)Get(other)); }
    public bool Equals (int    other) { return value.Equals((string)Get(other)); }
    public bool Equals (uint   other) { return value.Equals((string)Get(other)); }

    #region Converters
    public static implicit operator string (StringNumber value) { return ReferenceEquals (value, null) ? null : value.value; }
    public static implicit operator StringNumber (string value) { return StringNumber.Get (value); }
    #endregion Converters

    #region Operators
    public static bool operator ==(StringNumber a, StringNumber b) { return StringNumber.Equals (a, b); }
    public static bool operator !=(StringNumber a, StringNumber b) { return !StringNumber.Equals (a, b); }
    public static StringNumber operator + (StringNumber a, StringNumber b) { return StringNumber.Add (a, b); }
    #endregion Operators

    string value;
    long   num;
  }
}
