// Stand-in for the maker's update service, which can't be had here. It reads the list file
// CheckForUpdates.txt beside the program: one line a product, "product|current version|release
// notes URL", the URL optional.
using System;
using System.IO;

namespace BLSoft
{
    public static class CheckForUpdates
    {
        private static String[] FindProduct(String productName)
        {
            String list = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CheckForUpdates.txt");

            if (File.Exists(list))
            {
                foreach (String line in File.ReadAllLines(list))
                {
                    String[] fields = line.Split('|');
                    if (fields.Length >= 2 && fields[0] == productName)
                        return fields;
                }
            }

            return null;
        }

        /// <summary>
        /// Empty when the product is not listed.
        /// </summary>
        public static String GetCurrentVersion(String productName)
        {
            String[] fields = FindProduct(productName);
            return fields == null ? String.Empty : fields[1];
        }

        /// <summary>
        /// False when a newer version is listed, or when the product is not listed at all.
        /// </summary>
        public static bool IsUpToDate(String productName, String productVersion)
        {
            Version current;
            return Version.TryParse(GetCurrentVersion(productName), out current) && current <= new Version(productVersion);
        }

        /// <summary>
        /// Null when the list gives no release notes for the product.
        /// </summary>
        public static String GetReleaseNotesURL(String productName)
        {
            String[] fields = FindProduct(productName);
            return fields != null && fields.Length > 2 && fields[2].Length > 0 ? fields[2] : null;
        }
    }
}
