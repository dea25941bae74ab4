/*
 * Builds a character-to-glyph table for a bitmap font. CreateFontSet adds one SpringFontCharacter
 * for each printable ASCII code from 32 (space) to 126 ('~'), each with an XNA Rectangle giving x,
 * y, width and a fixed height of 16. The glyphs sit in six rows whose y values step by 24 (8, 32,
 * 56, 80, 104, 128), with sixteen codes per row except the last, which holds fifteen. The
 * constructor only sets base-class fields and fills no table. Callers pass the dictionary in, and
 * every entry goes in through Dictionary.Add.
 */
using System.Collections.Generic;
using SEngine;
namespace FendeMex
{
	/// <summary>
	/// A FontBase subclass that supplies fixed glyph data for one font; it adds only the override
	/// below and the constructor's field settings.
	/// </summary>
	internal class FontSet_Outlined_English : FontBase
	{
		/// <summary>
		/// Adds 95 entries in ascending code order, each built and inserted by the same two-line
		/// pair. Dictionary.Add throws ArgumentException on a key already present. Calling this
		/// twice on one dictionary, or on one that already holds any of these characters, therefore
		/// fails at the first clash and leaves the entries added before it in place. A null
		/// dictionary fails at the first Add. Nothing is returned; the caller's dictionary is the
		/// output.
		/// </summary>
		public override void CreateFontSet(Dictionary<char, SpringFontCharacter> FontDictionary)
		{
			// Space is written as (char)32 rather than a literal, but the key is still code 32.
			// Rectangle arguments follow the XNA order x, y, width, height, so this glyph spans x
			// 9 to 11 and y 8 to 24. The four trailing values are 1f, 0f, 0f, 0f for every glyph
			// in this set, so entries differ only in character and rectangle.
			SpringFontCharacter springFontCharacter = new SpringFontCharacter((char)32, new Microsoft.Xna.Framework.Rectangle(9, 8, 2, 16), 1f, 0f, 0f, 0f);
			// The key is read back from the Character property of the glyph just built, not from
			// the literal. Reassigning the variable for the next glyph does not change an entry
			// already added.
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			// '!' has width 5, the narrowest rectangle in the table, spanning x 23 to 28.
			springFontCharacter = new SpringFontCharacter('!', new Microsoft.Xna.Framework.Rectangle(23, 8, 5, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('"', new Microsoft.Xna.Framework.Rectangle(38, 8, 7, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('#', new Microsoft.Xna.Framework.Rectangle(51, 8, 10, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('$', new Microsoft.Xna.Framework.Rectangle(67, 8, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('%', new Microsoft.Xna.Framework.Rectangle(82, 8, 11, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('&', new Microsoft.Xna.Framework.Rectangle(99, 8, 11, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			// The apostrophe gets width 13, wider than most letters. '(' starts at 135, which is
			// 116 + 13 + 6, so the two rectangles do not overlap.
			springFontCharacter = new SpringFontCharacter('\'', new Microsoft.Xna.Framework.Rectangle(116, 8, 13, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('(', new Microsoft.Xna.Framework.Rectangle(135, 8, 7, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter(')', new Microsoft.Xna.Framework.Rectangle(148, 8, 7, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('*', new Microsoft.Xna.Framework.Rectangle(161, 8, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('+', new Microsoft.Xna.Framework.Rectangle(177, 8, 7, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter(',', new Microsoft.Xna.Framework.Rectangle(191, 8, 6, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('-', new Microsoft.Xna.Framework.Rectangle(203, 8, 7, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			// '.' also spans 13 units, from 216 to 229, and '/' begins at 235. A width change here
			// must keep the right edge below the next glyph's x, or the rectangles overlap.
			springFontCharacter = new SpringFontCharacter('.', new Microsoft.Xna.Framework.Rectangle(216, 8, 13, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('/', new Microsoft.Xna.Framework.Rectangle(235, 8, 10, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			// The second row starts here: y moves from 8 to 32 and x restarts near the left,
			// holding '0' through '?' (codes 48 to 63). For a code c from 32 to 126, the row is (c
			// - 32) / 16 and y is 8 + 24 × row. For '0' that gives (48 - 32) / 16 = 1 and y = 32.
			springFontCharacter = new SpringFontCharacter('0', new Microsoft.Xna.Framework.Rectangle(7, 32, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('1', new Microsoft.Xna.Framework.Rectangle(23, 32, 7, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('2', new Microsoft.Xna.Framework.Rectangle(37, 32, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('3', new Microsoft.Xna.Framework.Rectangle(52, 32, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('4', new Microsoft.Xna.Framework.Rectangle(67, 32, 10, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('5', new Microsoft.Xna.Framework.Rectangle(83, 32, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('6', new Microsoft.Xna.Framework.Rectangle(98, 32, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('7', new Microsoft.Xna.Framework.Rectangle(113, 32, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('8', new Microsoft.Xna.Framework.Rectangle(128, 32, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('9', new Microsoft.Xna.Framework.Rectangle(143, 32, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			// ':' has width 13, spanning x 158 to 171, and ';' starts at 177.
			springFontCharacter = new SpringFontCharacter(':', new Microsoft.Xna.Framework.Rectangle(158, 32, 13, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter(';', new Microsoft.Xna.Framework.Rectangle(177, 32, 6, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('<', new Microsoft.Xna.Framework.Rectangle(189, 32, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('=', new Microsoft.Xna.Framework.Rectangle(204, 32, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('>', new Microsoft.Xna.Framework.Rectangle(219, 32, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('?', new Microsoft.Xna.Framework.Rectangle(234, 32, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			// The third row, at y 56, begins with '@' (code 64) and runs through 'O' (79).
			springFontCharacter = new SpringFontCharacter('@', new Microsoft.Xna.Framework.Rectangle(7, 56, 11, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			// Worked check of the row rule: 'A' is 65, (65 - 32) / 16 = 2 by integer division, and
			// 8 + 24 × 2 = 56, the y used here. The x values in a row are not evenly spaced, so
			// each glyph's x has to be read from its own line and cannot be computed.
			springFontCharacter = new SpringFontCharacter('A', new Microsoft.Xna.Framework.Rectangle(25, 56, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('B', new Microsoft.Xna.Framework.Rectangle(41, 56, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('C', new Microsoft.Xna.Framework.Rectangle(57, 56, 8, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('D', new Microsoft.Xna.Framework.Rectangle(71, 56, 8, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('E', new Microsoft.Xna.Framework.Rectangle(87, 56, 8, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('F', new Microsoft.Xna.Framework.Rectangle(101, 56, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('G', new Microsoft.Xna.Framework.Rectangle(117, 56, 8, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('H', new Microsoft.Xna.Framework.Rectangle(131, 56, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('I', new Microsoft.Xna.Framework.Rectangle(147, 56, 7, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('J', new Microsoft.Xna.Framework.Rectangle(161, 56, 8, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('K', new Microsoft.Xna.Framework.Rectangle(175, 56, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('L', new Microsoft.Xna.Framework.Rectangle(190, 56, 7, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('M', new Microsoft.Xna.Framework.Rectangle(205, 56, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('N', new Microsoft.Xna.Framework.Rectangle(221, 56, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			// 'O' ends the third row with a right edge of 245 (236 + 9).
			springFontCharacter = new SpringFontCharacter('O', new Microsoft.Xna.Framework.Rectangle(236, 56, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			// The fourth row, at y 80, holds 'P' through '_' (codes 80 to 95).
			springFontCharacter = new SpringFontCharacter('P', new Microsoft.Xna.Framework.Rectangle(7, 80, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('Q', new Microsoft.Xna.Framework.Rectangle(22, 80, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('R', new Microsoft.Xna.Framework.Rectangle(38, 80, 8, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('S', new Microsoft.Xna.Framework.Rectangle(53, 80, 8, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('T', new Microsoft.Xna.Framework.Rectangle(69, 80, 7, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('U', new Microsoft.Xna.Framework.Rectangle(83, 80, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('V', new Microsoft.Xna.Framework.Rectangle(99, 80, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			// 'W' takes width 11, two more than most capitals, which pushes 'X' out to x 132.
			springFontCharacter = new SpringFontCharacter('W', new Microsoft.Xna.Framework.Rectangle(115, 80, 11, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('X', new Microsoft.Xna.Framework.Rectangle(132, 80, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('Y', new Microsoft.Xna.Framework.Rectangle(147, 80, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('Z', new Microsoft.Xna.Framework.Rectangle(162, 80, 10, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('[', new Microsoft.Xna.Framework.Rectangle(178, 80, 7, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('\\', new Microsoft.Xna.Framework.Rectangle(191, 80, 10, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter(']', new Microsoft.Xna.Framework.Rectangle(207, 80, 7, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('^', new Microsoft.Xna.Framework.Rectangle(220, 80, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			// '_' reaches x 246 (235 + 11), the largest right edge in the table. The whole table
			// fits inside a box 246 wide and 144 high, the height being the last row's bottom edge
			// (128 + 16).
			springFontCharacter = new SpringFontCharacter('_', new Microsoft.Xna.Framework.Rectangle(235, 80, 11, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			// The fifth row, at y 104, begins with the backtick (code 96) and runs through 'o'
			// (111).
			springFontCharacter = new SpringFontCharacter('`', new Microsoft.Xna.Framework.Rectangle(7, 104, 6, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('a', new Microsoft.Xna.Framework.Rectangle(19, 104, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('b', new Microsoft.Xna.Framework.Rectangle(34, 104, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('c', new Microsoft.Xna.Framework.Rectangle(49, 104, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('d', new Microsoft.Xna.Framework.Rectangle(64, 104, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('e', new Microsoft.Xna.Framework.Rectangle(79, 104, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('f', new Microsoft.Xna.Framework.Rectangle(94, 104, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('g', new Microsoft.Xna.Framework.Rectangle(109, 104, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('h', new Microsoft.Xna.Framework.Rectangle(124, 104, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('i', new Microsoft.Xna.Framework.Rectangle(139, 104, 7, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('j', new Microsoft.Xna.Framework.Rectangle(152, 104, 8, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('k', new Microsoft.Xna.Framework.Rectangle(166, 104, 8, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('l', new Microsoft.Xna.Framework.Rectangle(180, 104, 7, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('m', new Microsoft.Xna.Framework.Rectangle(193, 104, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('n', new Microsoft.Xna.Framework.Rectangle(208, 104, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('o', new Microsoft.Xna.Framework.Rectangle(223, 104, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			// The sixth and last row, at y 128, starts at 'p' (112) and holds fifteen glyphs
			// ending at '~' (126); no entry is added for code 127 or above.
			springFontCharacter = new SpringFontCharacter('p', new Microsoft.Xna.Framework.Rectangle(7, 128, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('q', new Microsoft.Xna.Framework.Rectangle(22, 128, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('r', new Microsoft.Xna.Framework.Rectangle(37, 128, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('s', new Microsoft.Xna.Framework.Rectangle(52, 128, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('t', new Microsoft.Xna.Framework.Rectangle(67, 128, 8, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('u', new Microsoft.Xna.Framework.Rectangle(81, 128, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('v', new Microsoft.Xna.Framework.Rectangle(96, 128, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			// 'w' is widened to 11 like 'W', so 'x' starts at 128 (111 + 11 + 6).
			springFontCharacter = new SpringFontCharacter('w', new Microsoft.Xna.Framework.Rectangle(111, 128, 11, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('x', new Microsoft.Xna.Framework.Rectangle(128, 128, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('y', new Microsoft.Xna.Framework.Rectangle(143, 128, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('z', new Microsoft.Xna.Framework.Rectangle(158, 128, 9, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('{', new Microsoft.Xna.Framework.Rectangle(173, 128, 7, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			// '|' spans 13 units, from 186 to 199, and '}' starts at 205.
			springFontCharacter = new SpringFontCharacter('|', new Microsoft.Xna.Framework.Rectangle(186, 128, 13, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			springFontCharacter = new SpringFontCharacter('}', new Microsoft.Xna.Framework.Rectangle(205, 128, 7, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
			// '~' is the last key added. The dictionary has now gained 95 entries, one for each
			// code from 32 to 126 with no gaps.
			springFontCharacter = new SpringFontCharacter('~', new Microsoft.Xna.Framework.Rectangle(218, 128, 10, 16), 1f, 0f, 0f, 0f);
			FontDictionary.Add(springFontCharacter.Character, springFontCharacter);
		}

		/// <summary>
		/// Sets only inherited fields and builds no glyphs; the table exists only after a caller
		/// passes a dictionary to CreateFontSet.
		/// </summary>
		public FontSet_Outlined_English()
		{
			// Marks this set as the English character set through the base-class property.
			base.CharacterSet = CharSet.English;
			// Stores the texture file name as a bare string with no path or dot extension; how it
			// is resolved depends on whatever reads TextureFileName.
			base.TextureFileName = "Outlined_PNG";
			// startIndex 32 equals the code of the first key CreateFontSet adds, the space.
			startIndex = 32;
			endIndex = 158;
		}
	}
}
