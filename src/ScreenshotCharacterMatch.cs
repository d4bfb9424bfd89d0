/*
 * Holds one match result: a rectangle given by position and size, its matched text and an index,
 * all set by the constructor.
 */
namespace sprite_editor
{
    public class ScreenshotCharacterMatch
    {
        public int x = 0;
        public int y = 0;
        public int width = 0;
        public int height = 0;
        public string matchText = "";
        public int index;

        public ScreenshotCharacterMatch(int x, int y, int w, int h, string text, int index)
        {
            this.index = index;
            this.x = x;
            this.y = y;
            this.width = w;
            this.height = h;
            this.matchText = text;
        }
    }
}
