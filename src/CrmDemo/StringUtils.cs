using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;

namespace CrmDemo
{
    /// <summary>
    /// Text helpers: database null mapping, input validation, number formats, file names, and the
    /// machine's MAC and public addresses.
    /// </summary>
    static class StringUtils
    {
        /// <summary>
        /// null becomes DBNull; any other string is passed on unconverted.
        /// </summary>
        public static object dbNullIfNull(string value)
        {
            if (value == null)
                return DBNull.Value;
            return value;
        }

        public static object dbNullIfNull(bool value)
        {
            return value;
        }

        public static object dbNullIfNull_Int32(string value)
        {
            if (value == null)
                return DBNull.Value;
            return Convert.ToInt32(value);
        }

        public static object dbNullIfNull_Int64(string value)
        {
            if (value == null)
                return DBNull.Value;
            return Convert.ToInt64(value);
        }

        public static object dbNullIfNull_DateTime(string value)
        {
            if (value == null)
                return DBNull.Value;
            return Convert.ToDateTime(value);
        }

        public static string emptyStringIfNull(string value)
        {
            return value ?? "";
        }

        /// <summary>
        /// An empty text box gives null, so an optional field is left out.
        /// </summary>
        public static string nullIfNull(string value)
        {
            if (string.IsNullOrEmpty(value))
                return null;
            return value;
        }

        public static bool isEmptyOrNull(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// True for the "-None-" placeholder item of the combo boxes.
        /// </summary>
        public static bool isNone(string value)
        {
            return value != null && value.Trim().Equals("-None-", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Digits only, or with allowDecimal digits with one decimal separator. Signs are not
        /// accepted; empty text is not a number.
        /// </summary>
        public static bool IsNumber(string value, bool allowDecimal)
        {
            if (string.IsNullOrEmpty(value))
                return false;
            string text = value.Trim();
            if (!allowDecimal)
                return Regex.IsMatch(text, @"^[0-9]+$");
            string separator = Regex.Escape(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            return Regex.IsMatch(text, @"^([0-9]+(" + separator + "[0-9]*)?|" + separator + "[0-9]+)$");
        }

        public static bool isAlphaNumeric(string value, bool allowSpaces)
        {
            if (string.IsNullOrEmpty(value))
                return false;
            foreach (char c in value)
            {
                if (!char.IsLetterOrDigit(c) && !(allowSpaces && c == ' '))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Any text with at least one visible character: letters, digits, punctuation, symbols,
        /// spaces and line breaks; other control characters fail.
        /// </summary>
        public static bool isAlphaNumericWithSpecialChars(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return false;
            foreach (char c in value)
            {
                if (char.IsControl(c) && c != '\r' && c != '\n' && c != '\t')
                    return false;
            }
            return true;
        }

        public static bool IsValidEmailAddress(string value)
        {
            if (string.IsNullOrEmpty(value))
                return false;
            return Regex.IsMatch(value.Trim(), @"^[^@\s]+@[^@\s.]+(\.[^@\s.]+)+$");
        }

        /// <summary>
        /// An absolute http(s) or ftp address, or a host name such as www.example.com without the
        /// scheme.
        /// </summary>
        public static bool IsValidUrl(string value)
        {
            if (string.IsNullOrEmpty(value) || value.Trim().Contains(" "))
                return false;
            string text = value.Trim();
            if (!text.Contains("://"))
                text = "http://" + text;
            Uri uri;
            if (!Uri.TryCreate(text, UriKind.Absolute, out uri))
                return false;
            if (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps && uri.Scheme != Uri.UriSchemeFtp)
                return false;
            return uri.Host.Contains(".") || uri.IsLoopback;
        }

        public static bool IsValidDate(string value)
        {
            DateTime date;
            return DateTime.TryParse(value, out date);
        }

        public static string toYesNo(bool value)
        {
            return value ? "Yes" : "No";
        }

        /// <summary>
        /// Number text rounded to two decimals; null or text that is not a number is returned
        /// unchanged.
        /// </summary>
        public static string roundOff2Decimal(string value)
        {
            decimal number;
            if (value == null || !decimal.TryParse(value, out number))
                return value;
            return Math.Round(number, 2, MidpointRounding.AwayFromZero).ToString("0.00");
        }

        public static double roundOff2Decimal_Double(double value)
        {
            return Math.Round(value, 2, MidpointRounding.AwayFromZero);
        }

        public static int zeroIfNull(string value)
        {
            int number;
            if (string.IsNullOrEmpty(value) || !int.TryParse(value.Trim(), out number))
                return 0;
            return number;
        }

        public static int zeroIfNull_Int(string value)
        {
            return zeroIfNull(value);
        }

        public static double zeroIfNull_Double(string value)
        {
            double number;
            if (string.IsNullOrEmpty(value) || !double.TryParse(value.Trim(), out number))
                return 0;
            return number;
        }

        public static string zeroIfNullOrEmpty(string value)
        {
            if (string.IsNullOrEmpty(value))
                return "0";
            return value;
        }

        /// <summary>
        /// Time stamp down to the millisecond, so each generated file gets a new name.
        /// </summary>
        public static string getTimeRandomNumber()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmssfff");
        }

        public static string getExcelExtension(bool xlsx)
        {
            return xlsx ? ".xlsx" : ".xls";
        }

        /// <summary>
        /// Keeps letters A-Z, digits and the underscore (a company name becomes a database name).
        /// </summary>
        public static string removeSpecialCharacters(string value)
        {
            if (value == null)
                return null;
            return Regex.Replace(value, "[^A-Za-z0-9_]", "");
        }

        /// <summary>
        /// The user ids joined with commas, without a trailing comma.
        /// </summary>
        public static string commaSeparatedString(List<UserAccount> users)
        {
            List<string> ids = new List<string>();
            if (users != null)
            {
                foreach (UserAccount user in users)
                    ids.Add(user.getUserId().ToString());
            }
            return string.Join(",", ids);
        }

        /// <summary>
        /// Hardware address of the first network interface that is up and not loopback; "" when
        /// there is none.
        /// </summary>
        public static string GetMacAddress()
        {
            try
            {
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (nic.OperationalStatus != OperationalStatus.Up || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                        continue;
                    string mac = nic.GetPhysicalAddress().ToString();
                    if (mac.Length > 0)
                        return mac;
                }
            }
            catch (Exception)
            {
            }
            return "";
        }

        /// <summary>
        /// Asks the address service named by the PublicIPLookupUrl setting for this machine's
        /// public address. An empty setting, a failure, a slow answer or an answer that is not an
        /// IP address gives "".
        /// </summary>
        public static string getPublicIPAddress()
        {
            string url = Properties.Settings.Default.PublicIPLookupUrl;
            if (string.IsNullOrEmpty(url))
                return "";
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Proxy = null;
                request.Timeout = 3000;
                request.ReadWriteTimeout = 3000;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    string text = reader.ReadToEnd().Trim();
                    IPAddress address;
                    if (IPAddress.TryParse(text, out address))
                        return address.ToString();
                }
            }
            catch (Exception)
            {
            }
            return "";
        }

        public static void deleteAllFilesFromLogoFolder()
        {
            deleteAllFiles(Properties.Settings.Default.LogoPath);
        }

        public static void deleteAllFilesFromCampaignFolder()
        {
            deleteAllFiles(Properties.Settings.Default.CampaignPath);
        }

        /// <summary>
        /// Deletes the files directly in the folder; a missing folder or a file in use is skipped.
        /// </summary>
        private static void deleteAllFiles(string folder)
        {
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
                return;
            foreach (string file in Directory.GetFiles(folder))
            {
                try
                {
                    File.Delete(file);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
    }
}
