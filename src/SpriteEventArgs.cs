/*
 * Event-argument types that hand a flag or a Sprite to handlers; StampedSprite's capture button
 * sends its preview sprite in SpriteCapturedEventArgs.
 */
using System;

namespace sprite_editor
{
    public class CustomEventArgs : EventArgs
    {
        public bool Value;
    }

    public class SpriteRemappedArgs : EventArgs
    {
        public Sprite Sprite;
    }

    public class SpriteScreenshotRequestArgs : EventArgs
    {
        public Sprite Sprite;
    }

    public class SpriteCapturedEventArgs : EventArgs
    {
        public Sprite Sprite;
    }
}
