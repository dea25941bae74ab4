namespace PixelCharacter.Speech
{
    /// <summary>
    /// Where the speech bubble sits from its anchor (the speaker's head). The bubble's tail points
    /// back at the anchor. The other spellings in the code point at these names.
    /// </summary>
    public enum SpeechDirection
    {
        None,
        Up,
        Right,
        Left,
        Down,
        DownRight,
        DownLeft,
        //Left or Right, whichever side of the screen has more room
        Automatic,

        NoDirection = None,
        Normal = None,
        UP = Up,
        Top = Up,
        pixelSpeechDirection_top = Up,
        RIGHT = Right,
        right = Right,
        E = Right,
        DirectionRight = Right,
        TalkRight = Right,
        DirAnchor_BottomLeft = Right,
        W = Left,
        DirectionLeft = Left,
        DirAnchor_BottomRight = Left,
        LeftUp = Left,
        UpLeft2 = Left,
        DiagonalLeft = Left,
        BelowLookingDown = Down,
        LoweRight = DownRight,
        RightDown = DownRight,
        RightAndDown = DownRight,
        DownRight_Horiz = DownRight,
        Down_BubbleLeft = DownLeft,
    }
}
