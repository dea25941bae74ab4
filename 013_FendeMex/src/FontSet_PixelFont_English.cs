/*
 * Builds the glyph table for a pixel font covering printable ASCII. Each character from space to
 * tilde gets a SpringFontCharacter holding its rectangle and four further integers. The
 * constructor sets the inherited FontBase fields: the character set, the texture asset name and a
 * start and end index. CreateFontSet fills a dictionary supplied by the caller. It adds 95 entries
 * in ascending character order, read from six rows of a sheet whose row tops are at Y 8, 25, 41,
 * 57, 73 and 89. Because every entry goes in through Dictionary.Add, the dictionary must not
 * already hold any of these characters.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using SEngine;

namespace FendeMex
{
    /// <summary>
    /// A compiled SpringXNA font.
    /// </summary>
    class FontSet_PixelFont_English : FontBase
    {
        /// <summary>
        /// Fills FontDictionary with one entry per character from space (32) to tilde (126), so a
        /// caller can look up a glyph by its char. The single local is reused: each block builds a
        /// new SpringFontCharacter, then adds it under its own Character property, so the key
        /// always matches the glyph. Dictionary.Add throws ArgumentException on a duplicate key.
        /// Calling this twice on the same dictionary, or on one that already holds any ASCII glyph,
        /// therefore fails at the first clash and leaves the earlier entries in place. A null
        /// dictionary fails at the first Add.
        /// </summary>
        public override void CreateFontSet(Dictionary<System.Char, SpringFontCharacter> FontDictionary)
        {
            // Row one, at Y 8, holds the sixteen codes 32 to 47. Each Rectangle reads X, Y, width,
            // height, and every "0 +" adds nothing, so the literal after it is the real value. The
            // space is the only glyph in the table that is 9 tall rather than 8, and it is 3 wide.
            // Every glyph passes the same trailing arguments 1, 0, 0, 0, so only the rectangle
            // differs from one character to the next.
            SpringFontCharacter fontCharacter = new SpringFontCharacter(' ',
                new Microsoft.Xna.Framework.Rectangle(0 + 8, 0 + 8, 0 + 3, 0 + 9),
                1, 0,
                0, 0);
            // The key is read back from the object just built, not written out again. This keeps
            // the key and the stored Character from drifting apart if the char literal above is
            // edited.
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 32

            // X positions step by about 13 pixels along a row but are not uniform. Space is at 8
            // and '!' at 19, an 11-pixel step. After that come 32, 45, 58, 71 and 84, each 13
            // apart. Since no formula reproduces every X, each position is a literal and must be
            // edited by hand if the sheet changes.
            fontCharacter = new SpringFontCharacter('!',
                new Microsoft.Xna.Framework.Rectangle(0 + 19, 0 + 8, 0 + 2, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 33

            fontCharacter = new SpringFontCharacter('"',
                new Microsoft.Xna.Framework.Rectangle(0 + 32, 0 + 8, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 34

            fontCharacter = new SpringFontCharacter('#',
                new Microsoft.Xna.Framework.Rectangle(0 + 45, 0 + 8, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 35

            fontCharacter = new SpringFontCharacter('$',
                new Microsoft.Xna.Framework.Rectangle(0 + 58, 0 + 8, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 36

            fontCharacter = new SpringFontCharacter('%',
                new Microsoft.Xna.Framework.Rectangle(0 + 71, 0 + 8, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 37

            // At 5 pixels, '&' is the widest glyph in the first row. The next glyph starts at 98,
            // 14 pixels on, not the usual 13. Widening or moving a glyph here does not shift its
            // neighbours, which keep their own literal X values.
            fontCharacter = new SpringFontCharacter('&',
                new Microsoft.Xna.Framework.Rectangle(0 + 84, 0 + 8, 0 + 5, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 38

            // The apostrophe needs the escape \' inside a char literal. Its box is 2 wide, the
            // narrowest width in the table.
            fontCharacter = new SpringFontCharacter('\'',
                new Microsoft.Xna.Framework.Rectangle(0 + 98, 0 + 8, 0 + 2, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 39

            // The parentheses are 3 wide, and ')' starts at 123, only 12 past '(' at 111. This is
            // one of the tighter steps, so the spacing from here to '/' does not follow 13 exactly
            // either.
            fontCharacter = new SpringFontCharacter('(',
                new Microsoft.Xna.Framework.Rectangle(0 + 111, 0 + 8, 0 + 3, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 40

            fontCharacter = new SpringFontCharacter(')',
                new Microsoft.Xna.Framework.Rectangle(0 + 123, 0 + 8, 0 + 3, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 41

            fontCharacter = new SpringFontCharacter('*',
                new Microsoft.Xna.Framework.Rectangle(0 + 135, 0 + 8, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 42

            fontCharacter = new SpringFontCharacter('+',
                new Microsoft.Xna.Framework.Rectangle(0 + 148, 0 + 8, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 43

            fontCharacter = new SpringFontCharacter(',',
                new Microsoft.Xna.Framework.Rectangle(0 + 161, 0 + 8, 0 + 3, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 44

            fontCharacter = new SpringFontCharacter('-',
                new Microsoft.Xna.Framework.Rectangle(0 + 173, 0 + 8, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 45

            // The '.' glyph is 2 wide at X 186. Its box is still 8 tall like the rest of the row,
            // so any vertical placement comes from where the dot sits inside that box, not from a
            // smaller rectangle.
            fontCharacter = new SpringFontCharacter('.',
                new Microsoft.Xna.Framework.Rectangle(0 + 186, 0 + 8, 0 + 2, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 46

            // The '/' glyph closes row one. Its box runs from X 199 to 203 (199 + 4), so the first
            // row spans X 8 to 203.
            fontCharacter = new SpringFontCharacter('/',
                new Microsoft.Xna.Framework.Rectangle(0 + 199, 0 + 8, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 47

            // Row two starts at Y 25, 17 below row one, while the later rows are 16 apart: 25, 41,
            // 57, 73, 89. It holds codes 48 to 63, the digits and then ':' through '?'. Digit '1'
            // is 3 wide, and the other digits are 4.
            fontCharacter = new SpringFontCharacter('0',
                new Microsoft.Xna.Framework.Rectangle(0 + 8, 0 + 25, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 48

            fontCharacter = new SpringFontCharacter('1',
                new Microsoft.Xna.Framework.Rectangle(0 + 21, 0 + 25, 0 + 3, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 49

            fontCharacter = new SpringFontCharacter('2',
                new Microsoft.Xna.Framework.Rectangle(0 + 33, 0 + 25, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 50

            fontCharacter = new SpringFontCharacter('3',
                new Microsoft.Xna.Framework.Rectangle(0 + 46, 0 + 25, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 51

            fontCharacter = new SpringFontCharacter('4',
                new Microsoft.Xna.Framework.Rectangle(0 + 59, 0 + 25, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 52

            fontCharacter = new SpringFontCharacter('5',
                new Microsoft.Xna.Framework.Rectangle(0 + 72, 0 + 25, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 53

            fontCharacter = new SpringFontCharacter('6',
                new Microsoft.Xna.Framework.Rectangle(0 + 85, 0 + 25, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 54

            fontCharacter = new SpringFontCharacter('7',
                new Microsoft.Xna.Framework.Rectangle(0 + 98, 0 + 25, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 55

            fontCharacter = new SpringFontCharacter('8',
                new Microsoft.Xna.Framework.Rectangle(0 + 111, 0 + 25, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 56

            fontCharacter = new SpringFontCharacter('9',
                new Microsoft.Xna.Framework.Rectangle(0 + 124, 0 + 25, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 57

            // The colon and semicolon are both 2 wide. Between '9' at 124 and '?' at 202, the row
            // keeps its 13-pixel step: 137, 150, 163, 176, 189, 202.
            fontCharacter = new SpringFontCharacter(':',
                new Microsoft.Xna.Framework.Rectangle(0 + 137, 0 + 25, 0 + 2, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 58

            fontCharacter = new SpringFontCharacter(';',
                new Microsoft.Xna.Framework.Rectangle(0 + 150, 0 + 25, 0 + 2, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 59

            fontCharacter = new SpringFontCharacter('<',
                new Microsoft.Xna.Framework.Rectangle(0 + 163, 0 + 25, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 60

            fontCharacter = new SpringFontCharacter('=',
                new Microsoft.Xna.Framework.Rectangle(0 + 176, 0 + 25, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 61

            fontCharacter = new SpringFontCharacter('>',
                new Microsoft.Xna.Framework.Rectangle(0 + 189, 0 + 25, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 62

            fontCharacter = new SpringFontCharacter('?',
                new Microsoft.Xna.Framework.Rectangle(0 + 202, 0 + 25, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 63

            // Row three is at Y 41 and holds codes 64 to 79. '@' is 6 wide, so 'A' starts at 23,
            // 15 past '@'. It does not start at 21, the usual 13-pixel step.
            fontCharacter = new SpringFontCharacter('@',
                new Microsoft.Xna.Framework.Rectangle(0 + 8, 0 + 41, 0 + 6, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 64

            // The capitals from 'A' to 'H' keep a 13-pixel step (23, 36, 49 and on to 114), each 4
            // wide and 8 tall.
            fontCharacter = new SpringFontCharacter('A',
                new Microsoft.Xna.Framework.Rectangle(0 + 23, 0 + 41, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 65

            fontCharacter = new SpringFontCharacter('B',
                new Microsoft.Xna.Framework.Rectangle(0 + 36, 0 + 41, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 66

            fontCharacter = new SpringFontCharacter('C',
                new Microsoft.Xna.Framework.Rectangle(0 + 49, 0 + 41, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 67

            fontCharacter = new SpringFontCharacter('D',
                new Microsoft.Xna.Framework.Rectangle(0 + 62, 0 + 41, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 68

            fontCharacter = new SpringFontCharacter('E',
                new Microsoft.Xna.Framework.Rectangle(0 + 75, 0 + 41, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 69

            fontCharacter = new SpringFontCharacter('F',
                new Microsoft.Xna.Framework.Rectangle(0 + 88, 0 + 41, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 70

            fontCharacter = new SpringFontCharacter('G',
                new Microsoft.Xna.Framework.Rectangle(0 + 101, 0 + 41, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 71

            fontCharacter = new SpringFontCharacter('H',
                new Microsoft.Xna.Framework.Rectangle(0 + 114, 0 + 41, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 72

            // 'I' is 2 wide, narrower than its neighbours, but 'J' still starts 13 later at 140.
            // The narrow box only leaves more empty space before the next glyph; it does not move
            // that glyph.
            fontCharacter = new SpringFontCharacter('I',
                new Microsoft.Xna.Framework.Rectangle(0 + 127, 0 + 41, 0 + 2, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 73

            fontCharacter = new SpringFontCharacter('J',
                new Microsoft.Xna.Framework.Rectangle(0 + 140, 0 + 41, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 74

            fontCharacter = new SpringFontCharacter('K',
                new Microsoft.Xna.Framework.Rectangle(0 + 153, 0 + 41, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 75

            fontCharacter = new SpringFontCharacter('L',
                new Microsoft.Xna.Framework.Rectangle(0 + 166, 0 + 41, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 76

            // 'M' is 6 wide at X 179. 'N' still follows at 192 and 'O' at 205, so the row ends at
            // X 209. That is the rightmost pixel any rectangle in the table reaches.
            fontCharacter = new SpringFontCharacter('M',
                new Microsoft.Xna.Framework.Rectangle(0 + 179, 0 + 41, 0 + 6, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 77

            fontCharacter = new SpringFontCharacter('N',
                new Microsoft.Xna.Framework.Rectangle(0 + 192, 0 + 41, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 78

            fontCharacter = new SpringFontCharacter('O',
                new Microsoft.Xna.Framework.Rectangle(0 + 205, 0 + 41, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 79

            // Row four is at Y 57 and holds codes 80 to 95, 'P' through '_'. 'P' starts again at
            // the left margin of 8 used by every row.
            fontCharacter = new SpringFontCharacter('P',
                new Microsoft.Xna.Framework.Rectangle(0 + 8, 0 + 57, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 80

            fontCharacter = new SpringFontCharacter('Q',
                new Microsoft.Xna.Framework.Rectangle(0 + 21, 0 + 57, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 81

            fontCharacter = new SpringFontCharacter('R',
                new Microsoft.Xna.Framework.Rectangle(0 + 34, 0 + 57, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 82

            fontCharacter = new SpringFontCharacter('S',
                new Microsoft.Xna.Framework.Rectangle(0 + 47, 0 + 57, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 83

            fontCharacter = new SpringFontCharacter('T',
                new Microsoft.Xna.Framework.Rectangle(0 + 60, 0 + 57, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 84

            fontCharacter = new SpringFontCharacter('U',
                new Microsoft.Xna.Framework.Rectangle(0 + 73, 0 + 57, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 85

            fontCharacter = new SpringFontCharacter('V',
                new Microsoft.Xna.Framework.Rectangle(0 + 86, 0 + 57, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 86

            // 'W' is 6 wide at X 98, but 'V' sits at 86, only 12 before it. 'X' follows 15 later
            // at 113, so the step around the wide letter is uneven in both directions.
            fontCharacter = new SpringFontCharacter('W',
                new Microsoft.Xna.Framework.Rectangle(0 + 98, 0 + 57, 0 + 6, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 87

            fontCharacter = new SpringFontCharacter('X',
                new Microsoft.Xna.Framework.Rectangle(0 + 113, 0 + 57, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 88

            fontCharacter = new SpringFontCharacter('Y',
                new Microsoft.Xna.Framework.Rectangle(0 + 126, 0 + 57, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 89

            fontCharacter = new SpringFontCharacter('Z',
                new Microsoft.Xna.Framework.Rectangle(0 + 139, 0 + 57, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 90

            fontCharacter = new SpringFontCharacter('[',
                new Microsoft.Xna.Framework.Rectangle(0 + 152, 0 + 57, 0 + 3, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 91

            // The backslash needs the escape '\\' inside a char literal. It is 4 wide at X 164,
            // between the 3-wide brackets at 152 and 177.
            fontCharacter = new SpringFontCharacter('\\',
                new Microsoft.Xna.Framework.Rectangle(0 + 164, 0 + 57, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 92

            fontCharacter = new SpringFontCharacter(']',
                new Microsoft.Xna.Framework.Rectangle(0 + 177, 0 + 57, 0 + 3, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 93

            fontCharacter = new SpringFontCharacter('^',
                new Microsoft.Xna.Framework.Rectangle(0 + 189, 0 + 57, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 94

            // '_' ends row four at X 202, so the row spans 8 to 206. Like every glyph other than
            // the space, its box is 8 tall, at Y 57 to 64.
            fontCharacter = new SpringFontCharacter('_',
                new Microsoft.Xna.Framework.Rectangle(0 + 202, 0 + 57, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 95

            // Row five is at Y 73 and holds codes 96 to 111, '`' through 'o'. The backtick is 3
            // wide, so 'a' starts at 20, 12 later, and the lowercase letters then step by 13.
            fontCharacter = new SpringFontCharacter('`',
                new Microsoft.Xna.Framework.Rectangle(0 + 8, 0 + 73, 0 + 3, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 96

            fontCharacter = new SpringFontCharacter('a',
                new Microsoft.Xna.Framework.Rectangle(0 + 20, 0 + 73, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 97

            fontCharacter = new SpringFontCharacter('b',
                new Microsoft.Xna.Framework.Rectangle(0 + 33, 0 + 73, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 98

            fontCharacter = new SpringFontCharacter('c',
                new Microsoft.Xna.Framework.Rectangle(0 + 46, 0 + 73, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 99

            fontCharacter = new SpringFontCharacter('d',
                new Microsoft.Xna.Framework.Rectangle(0 + 59, 0 + 73, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 100

            fontCharacter = new SpringFontCharacter('e',
                new Microsoft.Xna.Framework.Rectangle(0 + 72, 0 + 73, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 101

            fontCharacter = new SpringFontCharacter('f',
                new Microsoft.Xna.Framework.Rectangle(0 + 85, 0 + 73, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 102

            fontCharacter = new SpringFontCharacter('g',
                new Microsoft.Xna.Framework.Rectangle(0 + 98, 0 + 73, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 103

            fontCharacter = new SpringFontCharacter('h',
                new Microsoft.Xna.Framework.Rectangle(0 + 111, 0 + 73, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 104

            // 'i' is 2 wide at 124. 'j' follows at 137, so its narrow box leaves space before 'j'
            // and does not shift it.
            fontCharacter = new SpringFontCharacter('i',
                new Microsoft.Xna.Framework.Rectangle(0 + 124, 0 + 73, 0 + 2, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 105

            fontCharacter = new SpringFontCharacter('j',
                new Microsoft.Xna.Framework.Rectangle(0 + 137, 0 + 73, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 106

            fontCharacter = new SpringFontCharacter('k',
                new Microsoft.Xna.Framework.Rectangle(0 + 150, 0 + 73, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 107

            // 'l' is 4 wide, unlike 'i' and the capital 'I', which are both 2. Each width here is
            // set per glyph, not shared by a class of narrow letters.
            fontCharacter = new SpringFontCharacter('l',
                new Microsoft.Xna.Framework.Rectangle(0 + 163, 0 + 73, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 108

            // 'm' is 6 wide at X 176. 'n' starts 13 later at 189, so the right edge of 'm' at 182
            // leaves a 7-pixel gap to 'n'.
            fontCharacter = new SpringFontCharacter('m',
                new Microsoft.Xna.Framework.Rectangle(0 + 176, 0 + 73, 0 + 6, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 109

            fontCharacter = new SpringFontCharacter('n',
                new Microsoft.Xna.Framework.Rectangle(0 + 189, 0 + 73, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 110

            // 'o' ends row five at X 202, width 4, so this row also stops at X 206.
            fontCharacter = new SpringFontCharacter('o',
                new Microsoft.Xna.Framework.Rectangle(0 + 202, 0 + 73, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 111

            // Row six is at Y 89 and holds codes 112 to 126, fifteen glyphs where the other rows
            // have sixteen. Its boxes end at Y 97, the lowest pixel any rectangle reaches.
            fontCharacter = new SpringFontCharacter('p',
                new Microsoft.Xna.Framework.Rectangle(0 + 8, 0 + 89, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 112

            fontCharacter = new SpringFontCharacter('q',
                new Microsoft.Xna.Framework.Rectangle(0 + 21, 0 + 89, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 113

            fontCharacter = new SpringFontCharacter('r',
                new Microsoft.Xna.Framework.Rectangle(0 + 34, 0 + 89, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 114

            fontCharacter = new SpringFontCharacter('s',
                new Microsoft.Xna.Framework.Rectangle(0 + 47, 0 + 89, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 115

            fontCharacter = new SpringFontCharacter('t',
                new Microsoft.Xna.Framework.Rectangle(0 + 60, 0 + 89, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 116

            fontCharacter = new SpringFontCharacter('u',
                new Microsoft.Xna.Framework.Rectangle(0 + 73, 0 + 89, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 117

            fontCharacter = new SpringFontCharacter('v',
                new Microsoft.Xna.Framework.Rectangle(0 + 86, 0 + 89, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 118

            // 'w' copies the layout of capital 'W' one row up: 6 wide at X 98, after 'v' at 86 and
            // before 'x' at 113. Both rows show the same 12-pixel then 15-pixel step around the
            // wide glyph.
            fontCharacter = new SpringFontCharacter('w',
                new Microsoft.Xna.Framework.Rectangle(0 + 98, 0 + 89, 0 + 6, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 119

            fontCharacter = new SpringFontCharacter('x',
                new Microsoft.Xna.Framework.Rectangle(0 + 113, 0 + 89, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 120

            fontCharacter = new SpringFontCharacter('y',
                new Microsoft.Xna.Framework.Rectangle(0 + 126, 0 + 89, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 121

            fontCharacter = new SpringFontCharacter('z',
                new Microsoft.Xna.Framework.Rectangle(0 + 139, 0 + 89, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 122

            fontCharacter = new SpringFontCharacter('{',
                new Microsoft.Xna.Framework.Rectangle(0 + 152, 0 + 89, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 123

            // '|' is 2 wide at X 165, and the braces on either side are 4 wide at 152 and 178. The
            // steps here are 13 again.
            fontCharacter = new SpringFontCharacter('|',
                new Microsoft.Xna.Framework.Rectangle(0 + 165, 0 + 89, 0 + 2, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 124

            fontCharacter = new SpringFontCharacter('}',
                new Microsoft.Xna.Framework.Rectangle(0 + 178, 0 + 89, 0 + 4, 0 + 8),
                1, 0,
                0, 0);
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 125

            // '~' is the last glyph added and is 3 wide at X 191, so row six stops at 194. No
            // character above code 126 goes into the dictionary.
            fontCharacter = new SpringFontCharacter('~',
                new Microsoft.Xna.Framework.Rectangle(0 + 191, 0 + 89, 0 + 3, 0 + 8),
                1, 0,
                0, 0);
            // After this Add the dictionary holds 95 new entries, space through tilde. A lookup
            // for any other char, such as a newline or an accented letter, finds nothing that this
            // method added.
            FontDictionary.Add(fontCharacter.Character, fontCharacter);// 126
        }

        /// <summary>
        /// The constructor only sets the four inherited fields and builds no glyphs. The table
        /// exists only once CreateFontSet has run on a dictionary.
        /// </summary>
        public FontSet_PixelFont_English()
        {
            // Marks this font with the English member of CharSet, which the inherited CharacterSet
            // field stores.
            this.CharacterSet = CharSet.English;
            // The asset name "PixelFont_PNG" is a plain string with no path and no file extension.
            this.TextureFileName = "PixelFont_PNG";
            // The value 32 is the code of the space, the first character CreateFontSet adds.
            this.startIndex = 32;
            // The value 158 is stored as given. CreateFontSet itself adds nothing beyond code 126.
            this.endIndex = 158;
        }
    }
}
