/*
 * Holds the settings for one advert scene: floor and sky types, the scenery bits type, a grass
 * flag, the lines of character text, a button label, a web link and an external link shortcut.
 */
using System.Collections.Generic;
using SEngine;
using FendeMex.Adverts_Custom.AdWorld;

namespace FendeMex.Adverts_Custom.AdData
{
    internal class AdInfo
    {
        public List<CharacterText> Text;
        public AD_WORLD_FLOOR floor;
        public ADVERT_SKYTYPE Sky;
        public AdverBitsType bits;
        public ExternalLinks appstorelinkerShortCut;
        public string ButtonText;
        public string WWWLINK;
        public bool HasGrass;

        public AdInfo(AD_WORLD_FLOOR _AD_WORLD_FLOOR, ADVERT_SKYTYPE _ADVERT_SKYTYPE, AdverBitsType _AdverBitsType, 
                     bool _HasGrass, List<CharacterText> TextToSay, string _ButtonText, string WWLink, ExternalLinks extrenallink)
        {
            HasGrass = _HasGrass;
            floor = _AD_WORLD_FLOOR;
            Sky = _ADVERT_SKYTYPE;
            bits = _AdverBitsType;

            // The list is stored by reference, so later changes the caller makes to TextToSay also
            // show up in Text.
            Text = TextToSay;

            ButtonText = _ButtonText;
            WWWLINK = WWLink;

            appstorelinkerShortCut = extrenallink;
        }
    }
}
