using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace sprite_editor
{
    /// <summary>
    /// Editable sprite whose pixels live in a Hashtable keyed "x,y" with "1" or "0" string values;
    /// a missing key reads as an unset pixel.
    /// </summary>
    public class Sprite
    {
        public string name;
        public string description;
        public int widthInBytes;
        public int heightInPixels;
        public SpriteByteAlignment byteAlignment;
        public bool multicolorMode;
        public Color backgroundColor;
        public Color multi1Color;
        public Color multi2Color;
        public Color characterColor;
        public Palette palette;
        public Hashtable data;
        public float zoomFactor;
        public bool prerenderSoftwareSprite;
        public SoftwareSpriteRenderingPrecision renderingPrecision;
        public string cachedFingerprint;

        public Sprite Clone()
        {
            // Create the new sprite
            Sprite newSprite = new Sprite();

            // Copy all values
            newSprite.name = this.name;
            newSprite.description = this.description;
            newSprite.widthInBytes = this.widthInBytes;
            newSprite.heightInPixels = this.heightInPixels;
            newSprite.byteAlignment = this.byteAlignment;
            newSprite.multicolorMode = this.multicolorMode;
            // Round-tripping through the colour code and back yields a Color rebuilt from its code
            // rather than a named or system colour.
            newSprite.backgroundColor = ProjectFileSerializer.GetColorFromWebColor(ProjectFileSerializer.GetColorCode(this.backgroundColor));
            newSprite.multi1Color = ProjectFileSerializer.GetColorFromWebColor(ProjectFileSerializer.GetColorCode(this.multi1Color));
            newSprite.multi2Color = ProjectFileSerializer.GetColorFromWebColor(ProjectFileSerializer.GetColorCode(this.multi2Color));
            newSprite.characterColor = ProjectFileSerializer.GetColorFromWebColor(ProjectFileSerializer.GetColorCode(this.characterColor));
            // The palette is shared by reference between the original and the clone.
            newSprite.palette = this.palette;
            newSprite.data = new Hashtable();
            newSprite.zoomFactor = this.zoomFactor;
            newSprite.prerenderSoftwareSprite = this.prerenderSoftwareSprite;
            newSprite.renderingPrecision = this.renderingPrecision;
            newSprite.cachedFingerprint = this.cachedFingerprint;

            // Copy the strings, because those are not automatically
            // clones.
            foreach (string key in this.data.Keys)
            {
                // The pixel values are immutable strings, so sharing them still gives the clone
                // its own independent table.
                newSprite.data[key] = this.data[key];
            }

            return newSprite;
        }

        /// <summary>
        /// Fingerprint depends only on the dimensions and the set of pixels equal to "1", so "0"
        /// entries and missing keys give the same result.
        /// </summary>
        public static string GetFingerprintFromSpriteData(Hashtable pixelData, int width, int height)
        {
            // First, compile a string with the positions of all the pixels that
            // are set in the spritedata.
            List<string> sortedSpriteData = new List<string>();
            foreach (string key in pixelData.Keys)
            {
                if ((string)pixelData[key] == "1")
                {
                    sortedSpriteData.Add(key);
                }
            }

            // Sort the textual format number that represent the X/Y coordinate of the set pixels.
            sortedSpriteData.Sort();

            // Width and height go first so that equal pixel sets on sprites of different sizes
            // hash differently, e.g. "(24;21)".
            StringBuilder fingerprintBuilder = new StringBuilder("(" + width.ToString() + ";" + height.ToString() + ")");
            foreach (string pos in sortedSpriteData)
            {
                // Build a string with all positions in sorted order. 
                fingerprintBuilder.Append(pos + ";");
            }

            // Calculate and return the fingerprint as a md5 hash.
            return ProjectFileSerializer.StringMD5(fingerprintBuilder.ToString()).Substring(0, 8);
        }

        public string GetFingerprintFromSpriteData()
        {
            // Width is passed in pixels, i.e. eight per byte column.
            return (GetFingerprintFromSpriteData(this.data, this.widthInBytes * 8, this.heightInPixels));
        }

        /// <summary>
        /// Number of 8x8 character cells covered: byte columns times height rounded up to whole
        /// characters, e.g. 3 bytes by 21 pixels gives 3*3=9. Heights above 64 leave height at 0
        /// and return 0.
        /// </summary>
        public int SizeInChars
        {
            get
            {
                int height = 0;
                if (heightInPixels <= 8)
                {
                    height = 1;
                }
                else if (heightInPixels <= 16)
                {
                    height = 2;
                }
                else if (heightInPixels <= 24)
                {
                    height = 3;
                }
                else if (heightInPixels <= 32)
                {
                    height = 4;
                }
                else if (heightInPixels <= 40)
                {
                    height = 5;
                }
                else if (heightInPixels <= 48)
                {
                    height = 6;
                }
                else if (heightInPixels <= 56)
                {
                    height = 7;
                }
                else if (heightInPixels <= 64)
                {
                    height = 8;
                }
                return (widthInBytes * height);
            }
        }

        /// <summary>
        /// Formats the binary data as comma-separated numbers, starting a new line after every
        /// maxNumbersInOneLine values; a leftover partial line is added at the end. Hex values are
        /// written as "$" followed by two lowercase digits.
        /// </summary>
        public string[] GetExportedData(bool hex, int maxNumbersInOneLine)
        {
            List<string> output = new List<string>();

            StringBuilder lineOutput = new StringBuilder();
            int count = 0;
            byte[] data = GetBinaryData();
            foreach (byte d in data)
            {
                if (count != 0)
                {
                    lineOutput.Append(", ");
                }
                if (hex)
                {
                    lineOutput.Append("$" + d.ToString("x2"));
                }
                else
                {
                    lineOutput.Append(d.ToString());
                }
                count++;
                // With maxNumbersInOneLine at zero or below, the count is already at or above the
                // limit after one value, so every value goes on its own line.
                if (count >= maxNumbersInOneLine)
                {
                    count = 0;
                    output.Add(lineOutput.ToString());
                    lineOutput.Clear();
                }
            }
            // An empty sprite gives an empty array rather than a single blank line.
            if (lineOutput.Length != 0)
            {
                output.Add(lineOutput.ToString());
            }
            return (output.ToArray());
        }

        /// <summary>
        /// Without prerendering this is one byte per row per byte column. Prerendered sprites get
        /// one extra byte column for the shifted bits, times the number of shifted copies: 21 rows,
        /// 3 bytes and 8 frames give 21*4*8=672.
        /// </summary>
        public int CompiledSizeInBytes
        {
            get
            {
                if (prerenderSoftwareSprite == false)
                {
                    return (this.heightInPixels * this.widthInBytes);
                }
                int directions;
                if (renderingPrecision == SoftwareSpriteRenderingPrecision.High8Frames)
                {
                    directions = 8;
                }
                else if (renderingPrecision == SoftwareSpriteRenderingPrecision.Medium4Frames)
                {
                    directions = 4;
                }
                else
                {
                    directions = 2;
                }
                return (this.heightInPixels * (this.widthInBytes + 1) * directions);
            }
        }

        /// <summary>
        /// Maps one image pixel, or in multicolor mode a pair of horizontal pixels, to a sprite
        /// colour and writes the matching bits into pixelData at spriteX/spriteY. Every colour read
        /// must already be in colorMappingCache, otherwise this throws.
        /// </summary>
        public static PixelColor GetPixelColorByPosition(Bitmap bmp, int x, int y, int spriteX, int spriteY, bool multicolor, ref Hashtable colorMappingCache, ref Hashtable pixelData)
        {
            Color col1 = bmp.GetPixel(x, y);
            if (colorMappingCache[col1] == null)
            {
                throw new System.Exception("Color (" + col1.ToString() + ") is missing from cache");
            }
            PixelColor pixelColor = ((PixelColor)colorMappingCache[col1]);
            if (multicolor == true)
            {
                // Multicolor reads x+1 as well, so x must leave room for one more pixel to the
                // right in the bitmap.
                Color col2 = bmp.GetPixel(x + 1, y);
                if (colorMappingCache[col2] == null)
                {
                    throw new System.Exception("Color (" + col2.ToString() + ") is missing from cache");
                }
                PixelColor pixelColor2 = ((PixelColor)colorMappingCache[col2]);
                // The bit pairs used here, 01 for Multi1, 10 for Multi2 and 11 for Foreground,
                // match the pairs written by FillSpriteWithColor. Two Background pixels write
                // nothing and leave any existing bits in place.
                if (pixelColor == pixelColor2)
                {
                    // Both pixels belong to the same color.
                    if (pixelColor == PixelColor.Multi1)
                    {
                        pixelData[spriteX.ToString() + "," + spriteY.ToString()] = "0";
                        pixelData[(spriteX + 1).ToString() + "," + spriteY.ToString()] = "1";
                    }
                    else if (pixelColor == PixelColor.Multi2)
                    {
                        pixelData[spriteX.ToString() + "," + spriteY.ToString()] = "1";
                        pixelData[(spriteX + 1).ToString() + "," + spriteY.ToString()] = "0";
                    }
                    else if (pixelColor == PixelColor.Foreground)
                    {
                        pixelData[spriteX.ToString() + "," + spriteY.ToString()] = "1";
                        pixelData[(spriteX + 1).ToString() + "," + spriteY.ToString()] = "1";
                    }
                    return pixelColor;
                }
                else
                {
                    // The pixels don't belong to the same color. 
                    pixelData[spriteX.ToString() + "," + spriteY.ToString()] = ((pixelColor == PixelColor.Background) ? "0" : "1");
                    pixelData[(spriteX + 1).ToString() + "," + spriteY.ToString()] = ((pixelColor2 == PixelColor.Background) ? "0" : "1");
                    if (pixelColor != PixelColor.Background)
                    {
                        if (pixelColor2 != PixelColor.Background)
                        {
                            return (PixelColor.Foreground);
                        }
                        else
                        {
                            return (PixelColor.Multi2);
                        }
                    }
                    else
                    {
                        if (pixelColor2 != PixelColor.Background)
                        {
                            return (PixelColor.Multi1);
                        }
                        else
                        {
                            return (PixelColor.Background);
                        }
                    }
                }
            }
            else
            {
                pixelData[spriteX.ToString() + "," + spriteY.ToString()] = ((pixelColor == PixelColor.Background) ? "0" : "1");
                if (pixelColor != PixelColor.Background)
                {
                    return (PixelColor.Foreground);
                }
                else
                {
                    return (PixelColor.Background);
                }
            }
        }

        /// <summary>
        /// Packs the pixels into bytes, most significant bit leftmost, following
        /// GetByteIndexForPos. Character-based layout pads the height to whole characters, so the
        /// padding bytes stay zero.
        /// </summary>
        public byte[] GetBinaryData()
        {
            if (this.data == null)
            {
                return (new byte[0] { });
            }
            int bytesSize;
            if (this.byteAlignment == SpriteByteAlignment.CharacterBased)
            {
                int alignedHeight = SpriteEditor.AlignHeight(this.heightInPixels, this.byteAlignment);
                bytesSize = alignedHeight * this.widthInBytes;
            }
            else
            {
                bytesSize = this.heightInPixels * this.widthInBytes;
            }
            byte[] binaryData = new byte[bytesSize];
            for (int spriteHeightIndex = 0; spriteHeightIndex < this.heightInPixels; spriteHeightIndex++)
            {
                for (int spriteWidthIndex = 0; spriteWidthIndex < this.widthInBytes * 8; spriteWidthIndex++)
                {
                    int index = this.GetByteIndexForPos(spriteWidthIndex, spriteHeightIndex);

                    // Only the exact string "1" sets a bit; any other value, or a missing key,
                    // leaves it clear.
                    if ((string)this.data[spriteWidthIndex.ToString() + "," + spriteHeightIndex.ToString()] == "1")
                    {
                        int bitIndex = 7 - ((spriteWidthIndex % 8));
                        binaryData[index] = (byte)(binaryData[index] | (1 << bitIndex));
                    }
                }
            }
            return (binaryData);
        }

        public string GetBinaryStringFromSpriteData()
        {
            byte[] binaryData = this.GetBinaryData();
            StringBuilder binaryValues = new StringBuilder();
            foreach (byte b in binaryData)
            {
                binaryValues.Append(b.ToString("X2"));
            }
            return (binaryValues.ToString());
        }

        /// <summary>
        /// Inverse of GetByteIndexForPos: returns the top-left pixel of the byte, with x always a
        /// multiple of 8.
        /// </summary>
        public Point GetPositionFromByteIndex(int index)
        {
            if (this.byteAlignment == SpriteByteAlignment.HorizontalInclusive)
            {
                int row = index / widthInBytes;
                int column = (index % widthInBytes) * 8;
                return (new Point(column, row));
            }
            else if (this.byteAlignment == SpriteByteAlignment.Vertical)
            {
                int column = (index / heightInPixels) * 8;
                int row = index % heightInPixels;
                return (new Point(column, row));
            }
            else 
            {
                // Character layout: each 8x8 cell takes 8 consecutive bytes, and the cells run
                // left to right, then down.
                int charRow = index % 8;
                int charColumn = (index / 8) % widthInBytes;
                int charIndex = (index / 8) / widthInBytes;                
                return (new Point((charColumn * 8), (charIndex * 8) + charRow));
            }
        }

        /// <summary>
        /// Inserts a row at spritePosY, moving it and every row below down by one, or deletes row
        /// spritePosY and moves the rows below it up. Height is left unchanged, so pixels pushed
        /// past the last row stay in the table but are never exported.
        /// </summary>
        public void AddRemoveRowFromSprite(int spritePosX, int spritePosY, bool addRow)
        {
            // We make a temp hashtable which we fill with the new location of the sprites pixels. 
            Hashtable newSpriteData = new Hashtable();

            // Move data in sprite down/up
            foreach (string key in this.data.Keys)
            {
                // Keys that don't parse as "x,y" are dropped silently, since the exception is
                // swallowed and the table is rebuilt without them.
                try
                {
                    string[] dimensions = key.Split(',');
                    int x = System.Convert.ToInt32(dimensions[0]);
                    int y = System.Convert.ToInt32(dimensions[1]);
                    if (addRow == true)
                    {
                        if (y >= spritePosY)
                        {
                            y++;
                        }
                    }
                    else
                    {
                        if (y == spritePosY)
                        {
                            continue;
                        }
                        if (y > spritePosY)
                        {
                            y--;
                        }
                    }
                    newSpriteData[x.ToString() + "," + y.ToString()] = this.data[key];
                }
                catch (System.Exception)
                {
                }
            }

            // Attempt to clear the sprite data. Otherwise the old pixels will be retained.
            this.data.Clear();

            // Finally, copy the pixel data over to the actual WorkingSprite.data
            foreach (string key in newSpriteData.Keys)
            {
                this.data[key] = newSpriteData[key];
            }
        }

        /// <summary>
        /// Same as the row version but for columns. Multicolor works on whole two-pixel columns:
        /// &amp; 4094 clears bit 0, which rounds x down to even for values below 4096.
        /// </summary>
        public void AddRemoveColumnFromSprite(int spritePosX, int spritePosY, bool addColumn)
        {
            // We make a temp hashtable which we fill with the new location of the sprites pixels. 
            Hashtable newSpriteData = new Hashtable();

            // Move data to the left/right 
            foreach (string key in this.data.Keys)
            {
                try
                {
                    string[] dimensions = key.Split(',');
                    int x = System.Convert.ToInt32(dimensions[0]);
                    int y = System.Convert.ToInt32(dimensions[1]);
                    if (addColumn == true)
                    {
                        if (this.multicolorMode == true)
                        {
                            // Take a possible single-wide pixel into account. A single-wide
                            // pixel that is "aligned" on the base pixel boundry will be doubled
                            // wide here. a misaligned single-wide pixel will not though, it will
                            // instead be moved two pixels over to the right.
                            if ((x & 4094) >= (spritePosX & 4094))
                            {
                                x += 2;
                            }
                        }
                        else
                        {
                            if (x >= spritePosX)
                            {
                                x++;
                            }
                        }
                    }
                    else
                    {
                        if (this.multicolorMode == true)
                        {
                            // If we are on the the odd half of a double-wide pixel, we ignore that pixel
                            // for deletion.
                            if ((x & 4094) == (spritePosX & 4094))
                            {
                                continue;
                            }
                            // Correct coordinates for pixels on the right side of the deleted row.
                            else if ((x & 4094) > (spritePosX & 4094))
                            {
                                x -= 2;
                            }
                        }
                        else
                        {
                            if (x == spritePosX)
                            {
                                continue;
                            }
                            if (x > spritePosX)
                            {
                                x--;
                            }
                        }
                    }
                    newSpriteData[x.ToString() + "," + y.ToString()] = this.data[key];
                }
                catch (System.Exception)
                {
                }
            }

            // Attempt to clear the sprite data. Otherwise the old pixels will be retained.
            this.data.Clear();

            // Finally, copy the pixel data over to the actual WorkingSprite.data
            foreach (string key in newSpriteData.Keys)
            {
                this.data[key] = newSpriteData[key];
            }
        }

        /// <summary>
        /// Byte offset of a pixel for each layout. With 3 bytes of width, pixel (10,9) gives
        /// horizontal 9*3+1=28; vertical 1*height+9; character ((1*3)+1)*8+1=33.
        /// </summary>
        public int GetByteIndexForPos(int spritePosX, int spritePosY)
        {
            if (this.byteAlignment == SpriteByteAlignment.HorizontalInclusive)
            {
                int byteX = spritePosX / 8;
                return (spritePosY * this.widthInBytes + byteX);
            }
            else if (this.byteAlignment == SpriteByteAlignment.Vertical)
            {
                int byteX = spritePosX / 8;
                return (byteX * this.heightInPixels + spritePosY);
            }
            else 
            {
                int byteX = spritePosX / 8;
                // Categorize Y into z x/y grid consisting of characters. Base 8x8.
                int charY = spritePosY / 8;
                // Multiple with byte width, to get index to right line of characters.
                int charIndex = charY * this.widthInBytes;
                // Add the byte index for the column in the right row.
                charIndex += byteX;
                // Multiple row of characters by 8 because we have to access the 8-byte block for the right character.
                charIndex *= 8;
                // Add line index inside character block.
                charIndex += (spritePosY & 0x7);
                return (charIndex);
            }
        }

        /// <summary>
        /// Mirrors the sprite in place, horizontally or vertically. Multicolor horizontal flips
        /// move whole two-pixel pairs, so the bit order inside each pair is kept.
        /// </summary>
        public void FlipImage(bool horizontalFlip)
        {
            // We make a temp hashtable which we fill with the new location of the sprites pixels. 
            Hashtable newSpriteData = new Hashtable();

            // Create a flipped version of the sprite - we just have to move the pixels from one x position to the other.
            foreach (string key in this.data.Keys)
            {
                try
                {
                    if (horizontalFlip == true)
                    {
                        // On multicolored sprites, we have to swap two x pixels at a time, because a multicolor pixel
                        // consists of two colored horizontal pixels. 
                        if (this.multicolorMode == true)
                        {
                            string[] dimensions = key.Split(',');
                            int x = System.Convert.ToInt32(dimensions[0]);
                            int y = System.Convert.ToInt32(dimensions[1]);
                            string leftPixel;
                            string rightPixel;
                            if ((x & 1) == 0)
                            {
                                // An absent neighbour is stored as "", which GetBinaryData treats
                                // as unset.
                                leftPixel = (this.data[x.ToString() + "," + y.ToString()] == null) ? "" : this.data[x.ToString() + "," + y.ToString()].ToString();
                                rightPixel = (this.data[(x + 1).ToString() + "," + y.ToString()] == null) ? "" : this.data[(x + 1).ToString() + "," + y.ToString()].ToString();
                            }
                            else
                            {
                                leftPixel = (this.data[(x - 1).ToString() + "," + y.ToString()] == null) ? "" : this.data[(x - 1).ToString() + "," + y.ToString()].ToString();
                                rightPixel = (this.data[x.ToString() + "," + y.ToString()] == null) ? "" : this.data[x.ToString() + "," + y.ToString()].ToString();
                            }
                            // The mirrored x is rounded down to even, so the pair lands at the
                            // start of its mirrored two-pixel slot. Both halves of a pair map to
                            // the same target and write the same values there.
                            x = ((this.widthInBytes * 8) - 1 - x) & 4094;
                            newSpriteData[x.ToString() + "," + y.ToString()] = leftPixel;
                            newSpriteData[(x + 1).ToString() + "," + y.ToString()] = rightPixel;
                        }
                        else
                        {
                            string[] dimensions = key.Split(',');
                            int x = System.Convert.ToInt32(dimensions[0]);
                            int y = System.Convert.ToInt32(dimensions[1]);
                            x = ((this.widthInBytes * 8) - 1 - x);
                            newSpriteData[x.ToString() + "," + y.ToString()] = this.data[key];
                        }
                    }
                    else
                    {
                        string[] dimensions = key.Split(',');
                        int x = System.Convert.ToInt32(dimensions[0]);
                        int y = System.Convert.ToInt32(dimensions[1]);
                        y = (this.heightInPixels - 1 - y);
                        newSpriteData[x.ToString() + "," + y.ToString()] = this.data[key];
                    }
                }
                catch (System.Exception)
                {
                }
            }

            // Attempt to clear the sprite data. Otherwise the old pixels will be retained.
            this.data.Clear();

            // Finally, copy the pixel data over to the actual WorkingSprite.data
            foreach (string key in newSpriteData.Keys)
            {
                this.data[key] = newSpriteData[key];
            }
        }

        /// <summary>
        /// Turns a square sprite a quarter turn. Non-square sprites are left unchanged. Multicolor
        /// sprites get a half turn instead, done as two flips.
        /// </summary>
        public void RotateImage(bool clockwise)
        {
            // Can't rotate a sprite if it isn't square pixel shaped
            if ((this.widthInBytes * 8) != this.heightInPixels)
            {
                return;
            }
            // Multicolored sprite rotation doesn't work - it requires more difficult computation that is not
            // possible. It's possible to emulate it, however, by just performing a horizontal and a vertical
            // flip. 
            if (this.multicolorMode == true)
            {
                FlipImage(true);
                FlipImage(false);
                return;
            }

            // We make a temp hashtable which we fill with the new location of the sprites pixels. 
            Hashtable newSpriteData = new Hashtable();

            // Create a rotated version of the sprite. We can do that by just shuffling around some Part 
            // of the sprite x/y position.
            foreach (string key in this.data.Keys)
            {
                try
                {
                    string[] dimensions = key.Split(',');
                    int x = System.Convert.ToInt32(dimensions[0]);
                    int y = System.Convert.ToInt32(dimensions[1]);
                    if (clockwise == true)
                    {
                        int newX = ((this.widthInBytes * 8) - y - 1);
                        int newY = x;

                        newSpriteData[newX.ToString() + "," + newY.ToString()] = this.data[key];
                    }
                    else
                    {
                        int newX = y;
                        int newY = (this.heightInPixels - x - 1);

                        newSpriteData[newX.ToString() + "," + newY.ToString()] = this.data[key];
                    }
                }
                catch (System.Exception)
                {
                }
            }

            // Attempt to clear the sprite data. Otherwise the old pixels will be retained.
            this.data.Clear();

            // Finally, copy the pixel data over to the actual WorkingSprite.data
            foreach (string key in newSpriteData.Keys)
            {
                this.data[key] = newSpriteData[key];
            }
        }

        /// <summary>
        /// Moves every pixel one step, or one two-pixel step in multicolor mode. With rotateAround
        /// set, pixels leaving one edge come back at the opposite edge; otherwise they are dropped.
        /// </summary>
        public void ShiftImage(ShiftDirection direction, bool rotateAround)
        {
            // We make a temp hashtable which we fill with the new location of the sprites pixels. 
            Hashtable newSpriteData = new Hashtable();

            foreach (string key in this.data.Keys)
            {
                try
                {
                    string[] dimensions = key.Split(',');
                    int x = System.Convert.ToInt32(dimensions[0]);
                    int y = System.Convert.ToInt32(dimensions[1]);
                    if (direction == ShiftDirection.Up)
                    {
                        y--;
                    }
                    else if (direction == ShiftDirection.Down)
                    {
                        y++;
                    }
                    else if (direction == ShiftDirection.Left)
                    {
                        x -= (this.multicolorMode == true) ? 2 : 1;
                    }
                    else if (direction == ShiftDirection.Right)
                    {
                        x += (this.multicolorMode == true) ? 2 : 1;
                    }
                    if (rotateAround == true)
                    {
                        if (x < 0)
                        {
                            x = this.widthInBytes * 8 + x;
                        }
                        if (x >= (this.widthInBytes * 8))
                        {
                            x -= (this.widthInBytes * 8);
                        }
                        // A vertical step is always one row, so wrapping it to the last or first
                        // row is exact.
                        if (y < 0)
                        {
                            y = this.heightInPixels - 1;
                        }
                        if (y >= this.heightInPixels)
                        {
                            y = 0;
                        }
                    } 
                    else if (x < 0 || x >= (this.widthInBytes * 8) || y < 0 || y >= this.heightInPixels)
                    {
                        continue;
                    }        
                    newSpriteData[x.ToString() + "," + y.ToString()] = this.data[key];
                }
                catch (System.Exception)
                {
                }
            }

            // Attempt to clear the sprite data. Otherwise the old pixels will be retained.
            this.data.Clear();

            // Finally, copy the pixel data over to the actual WorkingSprite.data
            foreach (string key in newSpriteData.Keys)
            {
                this.data[key] = newSpriteData[key];
            }
        }

        /// <summary>
        /// Clears the sprite, then for any colour other than Background writes every pixel pair
        /// with that colour's bit pattern. Foreground sets every bit, so it also suits hires
        /// sprites.
        /// </summary>
        public void FillSpriteWithColor(PixelColor color)
        {
            // Empty the current contents of the sprite. 
            this.data.Clear();
            if (color != PixelColor.Background)
            {
                for (int y = 0; y < this.heightInPixels; y++)
                {
                    for (int x = 0; x < this.widthInBytes * 8; x += 2)
                    {
                        if (color == PixelColor.Foreground)
                        {
                            this.data[x.ToString() + "," + y.ToString()] = "1";
                            this.data[(x + 1).ToString() + "," + y.ToString()] = "1";
                        }
                        else if (color == PixelColor.Multi1)
                        {
                            this.data[x.ToString() + "," + y.ToString()] = "0";
                            this.data[(x + 1).ToString() + "," + y.ToString()] = "1";
                        }
                        else if (color == PixelColor.Multi2)
                        {
                            this.data[x.ToString() + "," + y.ToString()] = "1";
                            this.data[(x + 1).ToString() + "," + y.ToString()] = "0";
                        }
                    }
                }
            }
        }
    }
}
