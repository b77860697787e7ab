using System;
using System.Data;

namespace CrmDemo
{
    /// <summary>
    /// Null-tolerant column readers for data readers (SqlDataReader and IDataReader alike), also
    /// usable as extension methods. Decimals and dates come back as display text.
    /// </summary>
    public static class DataReaderUtils
    {
        /// <summary>
        /// NULL gives null; any other column type is converted to its text.
        /// </summary>
        public static string GetStringOrNull(this IDataRecord reader, int ordinal)
        {
            if (reader.IsDBNull(ordinal))
                return null;
            return Convert.ToString(reader.GetValue(ordinal));
        }

        /// <summary>
        /// NULL gives 0; smallint, int and bigint columns all convert.
        /// </summary>
        public static int GetInt32OrNull(this IDataRecord reader, int ordinal)
        {
            if (reader.IsDBNull(ordinal))
                return 0;
            return Convert.ToInt32(reader.GetValue(ordinal));
        }

        /// <summary>
        /// NULL gives 0.
        /// </summary>
        public static long GetInt64OrNull(this IDataRecord reader, int ordinal)
        {
            if (reader.IsDBNull(ordinal))
                return 0;
            return Convert.ToInt64(reader.GetValue(ordinal));
        }

        /// <summary>
        /// The value as text with two decimals ("1234.50"); NULL gives null.
        /// </summary>
        public static string GetDecimalOrNull(this IDataRecord reader, int ordinal)
        {
            if (reader.IsDBNull(ordinal))
                return null;
            return Convert.ToDecimal(reader.GetValue(ordinal)).ToString("0.00");
        }

        /// <summary>
        /// The date part only, as short date text; NULL gives null.
        /// </summary>
        public static string GetDateTimeOrNull(this IDataRecord reader, int ordinal)
        {
            if (reader.IsDBNull(ordinal))
                return null;
            return Convert.ToDateTime(reader.GetValue(ordinal)).ToShortDateString();
        }

        /// <summary>
        /// The time part only, as short time text; NULL gives null.
        /// </summary>
        public static string GetDateTimeOrNull_WithTimeOnly(this IDataRecord reader, int ordinal)
        {
            if (reader.IsDBNull(ordinal))
                return null;
            return Convert.ToDateTime(reader.GetValue(ordinal)).ToShortTimeString();
        }

        /// <summary>
        /// Date and time as text that Convert.ToDateTime reads back; NULL gives null.
        /// </summary>
        public static string GetDateTimeOrNull_FullDateTime(this IDataRecord reader, int ordinal)
        {
            if (reader.IsDBNull(ordinal))
                return null;
            return Convert.ToDateTime(reader.GetValue(ordinal)).ToString();
        }

        /// <summary>
        /// A time column as hh:mm:ss text; NULL gives null.
        /// </summary>
        public static string GetTimeOrNull(this IDataRecord reader, int ordinal)
        {
            if (reader.IsDBNull(ordinal))
                return null;
            object value = reader.GetValue(ordinal);
            if (value is TimeSpan)
                return ((TimeSpan)value).ToString(@"hh\:mm\:ss");
            return Convert.ToDateTime(value).ToString("HH:mm:ss");
        }
    }
}
