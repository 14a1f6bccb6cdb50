/*
 * Splits a config file's text at single quotes, reads or replaces the segment after the one that
 * names a setting, and writes the segments back joined by quotes.
 */
using System;
using System.IO;

namespace VALNOTEC.BELROTIX.Configuration.Javascript
{
    public class JavascriptConfigManager
    {
        private string[] file;
        private static readonly char ValuesDivider = '\'';

        private string Path { get; set; }

        public JavascriptConfigManager(string path)
        {
            Path = path;
            LoadAppSettings();
        }

        private void LoadAppSettings()
        {
            file = File.ReadAllText(Path).Split(ValuesDivider);
        }

        public string GetSetting(string name)
        {
            int settingNodeIndex = FindSettingNode(name);
            return file[settingNodeIndex];
        }

        public void SetSetting(string name, string value)
        {
            int settingNodeIndex = FindSettingNode(name);
            file[settingNodeIndex] = value;
        }

        private int FindSettingNode(string name)
        {
            // Stopping one short keeps i + 1 in range; the first segment containing name as a
            // substring wins, so in a: 'x', ab: 'y' the name b returns y.
            for (int i = 0; i < file.Length - 1; i++)
            {
                if (file[i].Contains(name))
                {
                    return i + 1;
                }
            }

            throw new ArgumentException($"Setting '{name}' not found.");
        }

        public void Save()
        {
            // Rejoining with the same quote restores unchanged text exactly.
            File.WriteAllText(Path, string.Join(ValuesDivider.ToString(), file));
        }
    }
}
