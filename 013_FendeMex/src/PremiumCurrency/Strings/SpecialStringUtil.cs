/*
 * Wraps each plain string as a SpecialString with one colour, one alignment word and an empty icon
 * array, keeping the input order; an empty array gives an empty list.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FendeMex.Icons;
using FendeMex.Utility;
using FendeMex.PremiumCurrency.Layout;

namespace FendeMex.PremiumCurrency.Strings
{
    class SpecialStringUtil
    {
        public static List<SpecialString> ConvertNormalStringsToSpecialStrings(string[] strings, Color defaultColor, string alignment = "left")
        {
            List<SpecialString> newlist = new List<SpecialString>();

            foreach (string st in strings)
                newlist.Add(new SpecialString(st, alignment, defaultColor, new IconData.SPRITE[] { }));


            return newlist;
        }

    }
}
