/*
 * Writing goes StartSerialize, then SerializeData and SerializeSprite calls that append Setting
 * and Sprite elements under one root, then SerializeDataToFile or PutSerializedDataToClipboard,
 * which both render through GetXml. Reading goes StartDeserialize or GetDataFromClipboard, which
 * parse and check the root, then GetProjectSetting and DeserializeSprite query that result. Both
 * directions share the document field, so a Start or clipboard call must come before any other
 * instance call. The colour, hash, padding and registry helpers are static and use no instance
 * state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

namespace sprite_editor
{
    /// <summary>
    /// Reads and writes project files (.spr, XML: one Setting element per project setting and one
    /// Sprite element per sprite), puts the same XML on the clipboard for copy and paste, and
    /// keeps the program's settings in the registry.
    /// </summary>
    public class ProjectFileSerializer
    {
        private const string RootElementName = "SpriteProject";
        private const string RegistryKeyName = @"Software\sprite_editor";

        /// <summary>
        /// Each StartSerialize, StartDeserialize or GetDataFromClipboard call replaces this, so an
        /// instance holds one project at a time.
        /// </summary>
        private XmlDocument document;

        public static string GetColorCode(Color color)
        {
            // Alpha is dropped: two lowercase hex digits per channel, so (0xCC, 0x44, 0xCC) gives
            // "#cc44cc".
            return "#" + color.R.ToString("x2") + color.G.ToString("x2") + color.B.ToString("x2");
        }

        public static Color GetColorFromWebColor(string colorCode)
        {
            // Needs six hex digits after any leading '#'; shorter text throws from Substring and
            // non-hex text from Convert. Alpha is always 255, so "#00cc55" reads back as opaque
            // (0, 204, 85).
            string hex = colorCode.TrimStart('#');
            return Color.FromArgb(255, Convert.ToInt32(hex.Substring(0, 2), 16),
                Convert.ToInt32(hex.Substring(2, 2), 16), Convert.ToInt32(hex.Substring(4, 2), 16));
        }

        public static string StringMD5(string text)
        {
            // Hashes the UTF-8 bytes and writes the 16-byte digest as 32 lowercase hex characters.
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder result = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                {
                    result.Append(b.ToString("x2"));
                }
                return result.ToString();
            }
        }

        public static string Spaces(int n)
        {
            return new string(' ', n);
        }

        /// <summary>
        /// A value that was never set reads as an empty string.
        /// </summary>
        public static string GetRegistrySetting(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryKeyName))
            {
                // The "as string" cast makes a value stored with a non-string type read as empty
                // too.
                return (key == null) ? "" : (key.GetValue(name) as string ?? "");
            }
        }

        public static void SetRegistrySetting(string name, string value)
        {
            // CreateSubKey opens the key, or creates it when it does not exist yet.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryKeyName))
            {
                key.SetValue(name, value);
            }
        }

        public static bool CheckClipboardData()
        {
            // A fresh instance does the parsing, so the document of any serializer the caller
            // holds stays untouched.
            return new ProjectFileSerializer().GetDataFromClipboard() != null;
        }

        public void StartSerialize()
        {
            document = new XmlDocument();
            document.AppendChild(document.CreateElement(RootElementName));
        }

        public void SerializeData(string name, string value)
        {
            XmlElement setting = document.CreateElement("Setting");
            setting.SetAttribute("name", name);
            // A null value is written as empty text, which GetProjectSetting cannot tell apart
            // from a missing setting.
            setting.InnerText = value ?? "";
            document.DocumentElement.AppendChild(setting);
        }

        public void SerializeData(string name, bool value)
        {
            // Writes "True" or "False", which bool.TryParse in GetProjectSettingBoolean reads
            // back.
            SerializeData(name, value.ToString());
        }

        public void SerializeSprite(int index, Sprite sprite)
        {
            XmlElement element = document.CreateElement("Sprite");
            // DeserializeSprite compares this attribute as text with index.ToString(), so both
            // sides must format the number the same way.
            element.SetAttribute("index", index.ToString());
            AddValue(element, "name", sprite.name);
            AddValue(element, "description", sprite.description);
            AddValue(element, "widthInBytes", sprite.widthInBytes.ToString());
            AddValue(element, "heightInPixels", sprite.heightInPixels.ToString());
            AddValue(element, "byteAlignment", sprite.byteAlignment.ToString());
            AddValue(element, "multicolorMode", sprite.multicolorMode.ToString());
            AddValue(element, "backgroundColor", GetColorCode(sprite.backgroundColor));
            AddValue(element, "multi1Color", GetColorCode(sprite.multi1Color));
            AddValue(element, "multi2Color", GetColorCode(sprite.multi2Color));
            AddValue(element, "characterColor", GetColorCode(sprite.characterColor));
            // A null palette is written as "", and GetBuiltInPalette("") gives null again on
            // reading.
            AddValue(element, "palette", sprite.palette?.name);
            // The "R" format with the invariant culture lets the float parse back to the same
            // value, whatever the decimal separator of the user's culture.
            AddValue(element, "zoomFactor", sprite.zoomFactor.ToString("R", CultureInfo.InvariantCulture));
            AddValue(element, "prerenderSoftwareSprite", sprite.prerenderSoftwareSprite.ToString());
            AddValue(element, "renderingPrecision", sprite.renderingPrecision.ToString());
            AddValue(element, "data", sprite.GetBinaryStringFromSpriteData());
            document.DocumentElement.AppendChild(element);
        }

        private void AddValue(XmlElement parent, string name, string value)
        {
            XmlElement child = document.CreateElement(name);
            child.InnerText = value ?? "";
            parent.AppendChild(child);
        }

        public void SerializeDataToFile(string fileName)
        {
            File.WriteAllText(fileName, GetXml());
        }

        public void PutSerializedDataToClipboard()
        {
            Clipboard.SetText(GetXml());
        }

        private string GetXml()
        {
            // Entitized line breaks keep "\r\n" in comments and descriptions as they were.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineHandling = NewLineHandling.Entitize;
            // No byte-order mark, so the string decoded below starts with the XML declaration and
            // not with U+FEFF.
            settings.Encoding = new UTF8Encoding(false);
            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, settings))
                {
                    // The writer is disposed before ToArray so its buffered output has reached the
                    // stream.
                    document.Save(writer);
                }
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        /// <summary>
        /// Throws when the file is missing, is not XML or is not a project file.
        /// </summary>
        public void StartDeserialize(string fileName)
        {
            document = LoadXml(File.ReadAllText(fileName));
        }

        private static XmlDocument LoadXml(string xml)
        {
            XmlDocument result = new XmlDocument();
            // Keeps whitespace inside text nodes, such as a description's spaces and line breaks,
            // as it was written.
            result.PreserveWhitespace = true;
            result.LoadXml(xml);
            // Well-formed XML with another root element is refused here; malformed XML has already
            // thrown from LoadXml.
            if (result.DocumentElement.Name != RootElementName)
            {
                throw new Exception("The file is not a sprite project file.");
            }
            return result;
        }

        public string GetProjectSetting(string name)
        {
            // GetElementsByTagName searches at any depth, and with duplicate names the first in
            // document order wins.
            foreach (XmlElement setting in document.DocumentElement.GetElementsByTagName("Setting"))
            {
                if (setting.GetAttribute("name") == name)
                {
                    return setting.InnerText;
                }
            }
            return "";
        }

        public bool GetProjectSettingBoolean(string name)
        {
            bool value;
            // A missing or unparsable setting reads as false.
            return bool.TryParse(GetProjectSetting(name), out value) && value;
        }

        /// <summary>
        /// Null when there is no sprite with that number.
        /// </summary>
        public Sprite DeserializeSprite(int index)
        {
            foreach (XmlElement element in document.DocumentElement.GetElementsByTagName("Sprite"))
            {
                if (element.GetAttribute("index") == index.ToString())
                {
                    return ReadSprite(element);
                }
            }
            return null;
        }

        /// <summary>
        /// Every sprite on the clipboard in order, or null when it holds no sprite data.
        /// </summary>
        public Sprite[] GetDataFromClipboard()
        {
            try
            {
                document = LoadXml(Clipboard.GetText());
            }
            catch
            {
                return null;
            }
            List<Sprite> sprites = new List<Sprite>();
            foreach (XmlElement element in document.DocumentElement.GetElementsByTagName("Sprite"))
            {
                sprites.Add(ReadSprite(element));
            }
            // A valid project holding no Sprite elements also gives null, so CheckClipboardData
            // reports false for it.
            return (sprites.Count == 0) ? null : sprites.ToArray();
        }

        private static Sprite ReadSprite(XmlElement element)
        {
            Sprite sprite = new Sprite();
            // A missing child element makes the indexer return null and this throws; bad numbers,
            // enum names, booleans or colours throw from their parsers.
            sprite.name = element["name"].InnerText;
            sprite.description = element["description"].InnerText;
            sprite.widthInBytes = Convert.ToInt32(element["widthInBytes"].InnerText);
            sprite.heightInPixels = Convert.ToInt32(element["heightInPixels"].InnerText);
            // Parses the enum names that ToString wrote in SerializeSprite.
            sprite.byteAlignment = (SpriteByteAlignment)Enum.Parse(typeof(SpriteByteAlignment), element["byteAlignment"].InnerText);
            sprite.multicolorMode = bool.Parse(element["multicolorMode"].InnerText);
            sprite.backgroundColor = GetColorFromWebColor(element["backgroundColor"].InnerText);
            sprite.multi1Color = GetColorFromWebColor(element["multi1Color"].InnerText);
            sprite.multi2Color = GetColorFromWebColor(element["multi2Color"].InnerText);
            sprite.characterColor = GetColorFromWebColor(element["characterColor"].InnerText);
            sprite.palette = Palette.GetBuiltInPalette(element["palette"].InnerText);
            sprite.zoomFactor = float.Parse(element["zoomFactor"].InnerText, CultureInfo.InvariantCulture);
            sprite.prerenderSoftwareSprite = bool.Parse(element["prerenderSoftwareSprite"].InnerText);
            sprite.renderingPrecision = (SoftwareSpriteRenderingPrecision)Enum.Parse(typeof(SoftwareSpriteRenderingPrecision), element["renderingPrecision"].InnerText);

            // Each byte's bits go back to the pixels right of that byte's top-left position;
            // the padding rows of character-based sprites are not pixels.
            sprite.data = new Hashtable();
            string hex = element["data"].InnerText.Trim();
            // Two hex digits per byte; an odd trailing digit is ignored, and "" leaves the sprite
            // without pixels.
            for (int index = 0; index < hex.Length / 2; index++)
            {
                int value = Convert.ToInt32(hex.Substring(index * 2, 2), 16);
                Point position = sprite.GetPositionFromByteIndex(index);
                // Byte positions at or below the sprite's height are skipped, so their bits set no
                // pixels.
                if (position.Y >= sprite.heightInPixels)
                {
                    continue;
                }
                for (int bit = 0; bit < 8; bit++)
                {
                    // Bit 0x80 is the leftmost pixel: byte 0x81 at position (8, 3) sets pixels (8,
                    // 3) and (15, 3).
                    if ((value & (0x80 >> bit)) != 0)
                    {
                        // Only set pixels get an entry, keyed "x,y"; pixels without a key are
                        // clear.
                        sprite.data[(position.X + bit).ToString() + "," + position.Y.ToString()] = "1";
                    }
                }
            }
            return sprite;
        }
    }
}
