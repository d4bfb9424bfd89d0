namespace sprite_editor
{
    /// <summary>
    /// Colour of a sprite pixel. ColorMapper relies on the numbers: combo index + 1.
    /// </summary>
    public enum PixelColor
    {
        Background = 1,
        Multi1,
        Multi2,
        Foreground
    }

    public enum ShiftDirection
    {
        Up,
        Down,
        Left,
        Right
    }

    public enum SpriteByteAlignment
    {
        HorizontalInclusive,
        Vertical,
        CharacterBased
    }

    /// <summary>
    /// Number of pre-rendered, shifted frames of a software sprite.
    /// </summary>
    public enum SoftwareSpriteRenderingPrecision
    {
        Low2Frames,
        Medium4Frames,
        High8Frames
    }

    public enum AddSpriteAction
    {
        None,
        Select,
        SelectAndOpen
    }

    public enum GridColor
    {
        Light,
        Soft,
        Dark,
        Auto
    }
}
