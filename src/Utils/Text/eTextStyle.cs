/*
 * Text style flags, combinable with bitwise OR.
 */
using System;

namespace Telbetec.Utils.Text
{
  [Flags]
  internal enum eTextStyle : int
  {
    None      = 0x00,
    Bold      = 0x01,
    Italic    = 0x02,
    Underline = 0x04,
    Strikeout = 0x08,

    Clear     = 0x10
  }
}
