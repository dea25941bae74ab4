/*
 * Holds the fixed text for the premium-currency overlay frames, as single strings or as arrays. In
 * an array, each element is drawn as its own line, so sentences run across elements. Many lines
 * start with a colour tag string from CommonData, and single-space elements serve as blank spacer
 * lines between groups.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FendeMex.PremiumCurrency.Layout;
using FendeMex.PremiumCurrency.Strings;
using FendeMex.Icons;

namespace FendeMex.PremiumCurrency.Strings
{
    class StringData
    {
        public static string
           USE_XX_HACKSILVER = CommonData.FrameTextOrangeColorTag + "USE [VALUE] [ICON] TO HIRE THE BLACK HAND";

        /// <summary>
        /// One sentence is split across three elements, so each element is a display line and not a
        /// sentence.
        /// </summary>
        public static string[]
            MERCENARIES_FRAME_MSG = new string[] {
                "HIRE THE BLACK HAND TO BRING YOU AWESOME",
                "LOOT INSTANTLY! IF YOU DON'T KNOW WHO TO" ,
                "SEND, YOU CAN TRUST THE BLACK HAND!"
            };


        public static string
            TO_HIRE_THE_BLACK_HAND = "TO HIRE THE BLACK HAND?";


        public static string TO_REPAIR_YOUR_WEAPON = "TO REPAIR YOUR WEAPON?";

        /// <summary>
        /// Each of these three arrays holds a single untagged line.
        /// </summary>
        public static string[]
            CANNOT_AFFORD_BOAT_SEATS_NO_GOLD = new string[] { "You do not have enough gold." },
            CANNOT_AFFORD_BOAT_SEATS_NO_RESOURCES = new string[] { "You do not have enough resources" },
            CANNOT_AFFORD_BOAT_SEATS_NO_GOLD_AND_RESOURCES = new string[] { "You do not have enough gold and resources" };


        /// <summary>
        /// The need-more-hacksilver arrays further down all have the same shape: two red-tagged
        /// lines giving the reason, a single-space spacer line, then an orange-tagged offer line.
        /// </summary>
        public static string[]
            NEED_MORE_GOLD_DESCRIPTION = new string[] {"Play pvp, single player raids, or exchange"
                                                             ,"hacksilver for more gold"},
            NEED_MORE_RESOURCES_DESCRIPTION = new string[]{"Play pvp, single player raids, or try your"
                                                             ,"luck at the black hand for chance to get" ,
                                                             "more resources"},
            NEED_MORE_HACKSILVER_TOEXCHANGE_FOR_GOLD = new string[]{CommonData.FrameTextRedColorTag + "you do not have enough hacksilver" ,
                                                                    CommonData.FrameTextRedColorTag + "to exchange for gold." , " ", 
                                                                    CommonData.FrameTextOrangeColorTag  + "buy more hacksilver?"},



           NEED_MORE_HACKSILVER_HIRE_BLACKHAND = new string[]{CommonData.FrameTextRedColorTag+ "you do not have enough hacksilver" ,
                                                                CommonData.FrameTextRedColorTag + "to hire the black hand." , " ", 
                                                                CommonData.FrameTextOrangeColorTag +"buy more hacksilver?"};

       /// <summary>
       /// Same shape as the other need-more-hacksilver arrays, with the weapon repair as the
       /// reason.
       /// </summary>
       public static string[] NEED_MORE_HACKSILVER_TO_REPAIR_WEAPON = new string[]{CommonData.FrameTextRedColorTag+ "you do not have enough hacksilver" ,
                                                                CommonData.FrameTextRedColorTag + "to repair your weapon." , " ", 
                                                                CommonData.FrameTextOrangeColorTag +"buy more hacksilver?"};




         /// <summary>
         /// The trailing comma adds no element, so this array holds two red-tagged lines with no
         /// spacer and no offer line.
         /// </summary>
         public static string[] NEED_MORE_GOLD_TO_LEVELUP_HERO = new string[]{CommonData.FrameTextRedColorTag+ "you do not have enough gold" ,
                                                                CommonData.FrameTextRedColorTag + "to level up.", };




        /// <summary>
        /// In CANNOT_EQUIP_SAME_WEAPON and BOAT_SEATS_MAX, the last element has no tag of its own
        /// after the tagged line before it.
        /// </summary>
        public static string[]
            CANNOT_EQUIP_SAME_WEAPON = new string[]{CommonData.FrameTextOrangeColorTag+  "weapon is already equipped!" ,
                                                        " " ,
                                                       CommonData.FrameTextColorTag + "you cannot equip 2 weapons of the",
                                                "same type"},

             NEW_BOAT_NOT_UNLOCKED = new string[]{CommonData.FrameTextOrangeColorTag + "this boat is locked!", " ", 
               CommonData.FrameTextColorTag + "try again later."},
             BOAT_SEATS_MAX = new string[] { 
                 CommonData.FrameTextOrangeColorTag + "Boat Is at Maximum size", " ", 
                 CommonData.FrameTextColorTag + "Buy a new boat to further","expand your army" };

        /// <summary>
        /// EQUIPMENT_REPAIR_BROKEN puts a tagged warning line before the same two-line repair
        /// question as EQUIPMENT_REPAIR, giving three lines.
        /// </summary>
        public static string[]
            EQUIPMENT_REPAIR = new string[] { "would you like to", "repair this weapon?" },
             EQUIPMENT_FULL_DURABIITY = new string[] {  "this weapon's durability", "is full" },
            EQUIPMENT_REPAIR_BROKEN = new string[] {CommonData.FrameTextColorTag +  "this weapon is broken!", 
                CommonData.FrameTextOrangeColorTag + "would you like to", "repair this weapon?" };


        /// <summary>
        /// The first element joins the red tag and the normal frame tag in one string, so a single
        /// line carries two tags.
        /// </summary>
        public static string[] EQUIPMENT_DISCARD_BROKEN = new string[] {CommonData.FrameTextRedColorTag + "Warning! " +
            CommonData.FrameTextColorTag + "if you unequip", CommonData.FrameTextColorTag + "a broken weapon, it ",
            CommonData.FrameTextColorTag + "will be lost forever.", 
            CommonData.FrameTextOrangeColorTag + "Are you sure you want",
            CommonData.FrameTextOrangeColorTag + "to destroy this weapon?" };

        /// <summary>
        /// Two untagged lines.
        /// </summary>
        public static string[] EQUIPMENT_SELL = new string[] { "would you like to sell",  "this weapon?"};
                                                                 

    }
}
