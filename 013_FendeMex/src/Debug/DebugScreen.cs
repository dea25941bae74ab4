/*
 * Provides a debug screen whose constructor, update and draw methods have empty bodies, plus a
 * private method that tries two character-filter regular expressions on a test string.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Text.RegularExpressions;



namespace FendeMex.Debug
{
    class DebugScreen
    {
        #region constructer
        public DebugScreen()
        {
           


        }
        #endregion

        #region regextest

        void RegexTest()
        {

            //Const text to test this with.
            string sTestString = "                 abcdefghijklmnopqrstuvwxyz1234567890                ";


            Regex regExDefString = new Regex("[^" + " -~"+ "]");

            regExDefString = new Regex("[^ a-zA-Z0-9.,!?]");

            string sTrimmed = sTestString.Trim();
            // Replace runs on the untrimmed string, so the padding spaces stay; characters outside
            // space, letters, digits and .,!? would become "!", and this string has none.
            string sReplaced = regExDefString.Replace(sTestString, "!");
        }
        #endregion

        #region update
        public void UpdateDebugScreen(float deltaTime, SEngine.Input.TouchInput touchInput, Player player)
        {




        }
        
        #endregion

        #region draw
        public void DrawDebugScreen(SpriteBatch pointspritebatch)
        {
            


        }

        
        #endregion
    }
}
