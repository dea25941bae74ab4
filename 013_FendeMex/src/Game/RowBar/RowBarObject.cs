/*
 * Empty row-bar object: its constructor, update and draw methods have no body, so calling them
 * changes nothing.
 */
namespace FendeMex.Game.RowBar
{
    class RowBarObject
    {
        public RowBarObject()
        {

        }

        public void UpdateRowBarObject(float DeltaTime, SEngine.Input.TouchInput touchinput)
        {

        }
        public void DrawRowBarObject(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatch)
        {


        }

    }
}
