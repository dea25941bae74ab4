/*
 * Pairs one line of advert dialogue with the hero type that speaks it.
 */
namespace FendeMex.Adverts_Custom.AdData
{
    class CharacterText
    {
        public string Text;
        public FendeMex.HeroInfo.HEROTYPE GuyToSpeak;

        public CharacterText(string _Text, FendeMex.HeroInfo.HEROTYPE _GuyToSpeak)
        {
            Text = _Text;
            GuyToSpeak = _GuyToSpeak;
        }
    }
}
