/*
 * Fills a caller-supplied dictionary with one glyph entry for each printable ASCII character from
 * space to tilde, 95 entries in all. Each entry maps a character to a rectangle in a single
 * texture. CreateFontSet is an override that only adds to the dictionary it is given and never
 * clears or reads it. The constructor separately sets the character set, the texture path and the
 * index range on inherited members. The glyph table itself is built only when CreateFontSet runs,
 * not at construction.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FendeMex
{
	/// <summary>
	/// Glyph rectangles form a grid of six rows in character-code order. The first five rows hold
	/// sixteen characters each and the last holds fifteen. Rows step 21 pixels down from y = 8, and
	/// every rectangle is 13 pixels high.
	/// </summary>
	class FontSet_OCRAExtended_English : SEngine.FontBase
	{
        /// <summary>
        /// Entries go in through Dictionary.Add, which throws ArgumentException when the key
        /// already exists. Calling this twice on the same dictionary, or on one that already holds
        /// any of these characters, stops at the first duplicate and keeps the entries added before
        /// it. Each brace block builds one entry and adds it under that entry's own Character
        /// property, so the key always matches the glyph. The float 1.0f and the three zeros after
        /// the rectangle are the same in every entry; only the character and the rectangle vary.
        /// </summary>
        public override void CreateFontSet(Dictionary<char, SEngine.SpringFontCharacter> FontDictionary)
        {
            {
                // First row, y = 8, space through '/'. Within a row, each x follows x(next) = x +
                // width + 8. For example, the space at x 8 with width 4 ends at 12, so '!' starts
                // at 12 + 8 = 20. Widening one rectangle by more than 8 pixels without moving the
                // later x values makes it overlap the next cell.
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter(' ',new Rectangle(8,8,4,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                // '!' is 11 wide, so the next cell starts at 20 + 11 + 8 = 39.
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('!',new Rectangle(20,8,11,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('"',new Rectangle(39,8,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('#',new Rectangle(54,8,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('$',new Rectangle(69,8,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('%',new Rectangle(84,8,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('&',new Rectangle(99,8,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                // The apostrophe must be escaped inside a char literal. It is 4 wide, so '('
                // starts at 114 + 4 + 8 = 126.
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('\'',new Rectangle(114,8,4,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('(',new Rectangle(126,8,4,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter(')',new Rectangle(138,8,4,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('*',new Rectangle(150,8,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('+',new Rectangle(165,8,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                // ',' is 5 wide, which puts '-' at 180 + 5 + 8 = 193 instead of the 195 a 7-wide
                // cell would give.
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter(',',new Rectangle(180,8,5,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('-',new Rectangle(193,8,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                // '.' is 11 wide like '!', so '/' starts at 208 + 11 + 8 = 227 and ends the row at
                // x 234.
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('.',new Rectangle(208,8,11,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('/',new Rectangle(227,8,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                // The second row returns to x = 8 and moves 21 pixels down to y = 29, that is 8 +
                // 21. It holds the digits and ':' through '?'.
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('0',new Rectangle(8,29,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('1',new Rectangle(23,29,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('2',new Rectangle(38,29,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('3',new Rectangle(53,29,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                // '4' is only 6 wide, so '5' starts at 68 + 6 + 8 = 82, and every later x in this
                // row is one pixel left of where a 7-wide '4' would put it.
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('4',new Rectangle(68,29,6,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('5',new Rectangle(82,29,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('6',new Rectangle(97,29,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('7',new Rectangle(112,29,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('8',new Rectangle(127,29,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('9',new Rectangle(142,29,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                // ':' is 11 wide, giving ';' at 157 + 11 + 8 = 176.
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter(':',new Rectangle(157,29,11,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter(';',new Rectangle(176,29,5,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('<',new Rectangle(189,29,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('=',new Rectangle(204,29,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('>',new Rectangle(219,29,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                // '?' is the last cell of the row. It runs from x 234 to 241, so its right edge is
                // 241.
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('?',new Rectangle(234,29,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                // The third row is at y = 50, which is 29 + 21, and holds '@' through 'O'.
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('@',new Rectangle(8,50,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('A',new Rectangle(23,50,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('B',new Rectangle(38,50,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('C',new Rectangle(53,50,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('D',new Rectangle(68,50,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('E',new Rectangle(83,50,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('F',new Rectangle(98,50,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('G',new Rectangle(113,50,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('H',new Rectangle(128,50,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('I',new Rectangle(143,50,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                // 'J' is 6 wide, so 'K' starts at 158 + 6 + 8 = 172 rather than 173.
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('J',new Rectangle(158,50,6,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('K',new Rectangle(172,50,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('L',new Rectangle(187,50,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('M',new Rectangle(202,50,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('N',new Rectangle(217,50,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('O',new Rectangle(232,50,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                // The fourth row is at y = 71 and holds 'P' through '_'.
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('P',new Rectangle(8,71,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('Q',new Rectangle(23,71,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('R',new Rectangle(38,71,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('S',new Rectangle(53,71,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('T',new Rectangle(68,71,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('U',new Rectangle(83,71,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('V',new Rectangle(98,71,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('W',new Rectangle(113,71,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('X',new Rectangle(128,71,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('Y',new Rectangle(143,71,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('Z',new Rectangle(158,71,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('[',new Rectangle(173,71,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                // The backslash must be escaped as '\\' to form a single-character literal.
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('\\',new Rectangle(188,71,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter(']',new Rectangle(203,71,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('^',new Rectangle(218,71,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                // '_' is 9 wide, the widest cell in this row. Its rectangle spans x 233 up to, but
                // not including, 242.
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('_',new Rectangle(233,71,9,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                // The fifth row is at y = 92. '`' is 5 wide, so 'a' starts at 8 + 5 + 8 = 21
                // instead of 23.
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('`',new Rectangle(8,92,5,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('a',new Rectangle(21,92,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('b',new Rectangle(36,92,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('c',new Rectangle(51,92,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('d',new Rectangle(66,92,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('e',new Rectangle(81,92,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                // 'f' is 6 wide, so 'g' starts at 96 + 6 + 8 = 110.
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('f',new Rectangle(96,92,6,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('g',new Rectangle(110,92,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('h',new Rectangle(125,92,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                // 'i' is 5 wide, so 'j' starts at 140 + 5 + 8 = 153. 'j' is then 6 wide, so 'k'
                // starts at 153 + 6 + 8 = 167.
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('i',new Rectangle(140,92,5,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('j',new Rectangle(153,92,6,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('k',new Rectangle(167,92,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                // 'l' is 5 wide, so 'm' starts at 182 + 5 + 8 = 195.
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('l',new Rectangle(182,92,5,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('m',new Rectangle(195,92,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('n',new Rectangle(210,92,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                // 'o' ends the fifth row. It runs from x 225 and its right edge is 232.
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('o',new Rectangle(225,92,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                // The sixth and last row is at y = 113 and holds 'p' through '~'. That is fifteen
                // entries, one fewer than the earlier rows.
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('p',new Rectangle(8,113,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('q',new Rectangle(23,113,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('r',new Rectangle(38,113,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('s',new Rectangle(53,113,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('t',new Rectangle(68,113,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('u',new Rectangle(83,113,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('v',new Rectangle(98,113,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('w',new Rectangle(113,113,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('x',new Rectangle(128,113,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                // 'y' is 6 wide, so 'z' starts at 143 + 6 + 8 = 157.
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('y',new Rectangle(143,113,6,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('z',new Rectangle(157,113,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('{',new Rectangle(172,113,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                // '|' is 11 wide, so '}' starts at 187 + 11 + 8 = 206.
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('|',new Rectangle(187,113,11,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('}',new Rectangle(206,113,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
            {
                // '~' is the final entry. No character outside space through '~' receives an entry
                // from this method.
                SEngine.SpringFontCharacter f = new SEngine.SpringFontCharacter('~',new Rectangle(221,113,7,13),1.0f,0,0,0);
                FontDictionary.Add(f.Character,f);
            }
        }
		/// <summary>
		/// Sets only inherited members and leaves the glyph dictionary untouched, so the table is
		/// still empty until CreateFontSet is called.
		/// </summary>
		public FontSet_OCRAExtended_English()
		{
			CharacterSet = SEngine.CharSet.English;
			TextureFileName = "OCRAExtended_PNG";
			// 32 is the character code of ' ', the first entry CreateFontSet adds.
			startIndex=32;
			endIndex=158;
    	}
	}
}
