/*
 * Holds shared string constants and a fixed range of dates from 1900 to 2099, and turns the format
 * enums into .NET format strings. All of the temporary-file helpers go through
 * CreateTemporaryFileDirectory. It builds a folder for each product under the system temp path and
 * creates it if missing, so each helper can assume the folder exists before it names, copies or
 * opens a file there. New file names are fresh GUIDs, so repeated calls do not collide.
 */
using System;
using System.IO;
using LanmeRel.Core.Business;
using System.Reflection;

namespace LanmeRel.Core
{
    public static class CoreConstants
    {
        #region Constants

        public const string Copyright = "(c) 2007, LANMEREL CZ a.s.";

        public const string CompanyName = "LANMEREL CZ a.s.";

        public const string Quote = "\"";

        public const string ApplicationServerUri = "ApplicationServer";        

        #endregion

        #region Properties

        /// <summary>
        /// A new value is built on every read. Together with MaxDateTime it spans the start of 1900
        /// to the last whole second of 2099.
        /// </summary>
        public static DateTime MinDateTime
        {
            get
            {
                return new DateTime(1900, 1, 1, 0, 0, 0);
            }
        }

        public static DateTime MaxDateTime
        {
            get
            {
                return new DateTime(2099, 12, 31, 23, 59, 59);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Maps each DateTimeFormat member to a custom day.month.year pattern for
        /// DateTime.ToString. Any other value, such as an integer cast to the enum, throws
        /// ArgumentException.
        /// </summary>
        public static string DateTimeToString(DateTimeFormat format)
        {
            switch (format)
            {
                case DateTimeFormat.DayMonthYearFormat:
                    return "dd.MM.yyyy";
                case DateTimeFormat.DayMonthYearHourMinuteFormat:
                    return "dd.MM.yyyy HH:mm";
                case DateTimeFormat.DayMonthYearHourMinuteSecondFormat:
                    return "dd.MM.yyyy HH:mm:ss";
                default:
                    throw new ArgumentException("format");
            }
        }

        /// <summary>
        /// Maps the two TimeSpanFormat members to hour-minute patterns. Any other value throws
        /// ArgumentException.
        /// </summary>
        public static string TimeSpanToString(TimeSpanFormat format)
        {
            switch (format)
            {
                case TimeSpanFormat.HourMinuteFormat:
                    return "HH:mm";
                case TimeSpanFormat.HourMinuteSecondFormat:
                    return "HH:mm:ss";
                default:
                    throw new ArgumentException("format");
            }
        }

        /// <summary>
        /// N0 formats with group separators and no decimals, so 1234.4 formatted in en-US gives
        /// "1,234". Values outside the enum throw ArgumentException.
        /// </summary>
        public static string NumberToString(NumberStringFormat format)
        {
            switch (format)
            {
                case NumberStringFormat.NoFormat:
                    return "";
                case NumberStringFormat.NumericFormat:
                    return "N0";
                default:
                    throw new ArgumentException("format");
            }
        }

        /// <summary>
        /// Plain concatenation leaves a trailing backslash, so callers can append a file name
        /// directly. For example, a temp path of C:\Temp\ and product App give C:\Temp\App\.
        /// Creation happens only when the folder is absent.
        /// </summary>
        public static string CreateTemporaryFileDirectory(string productName)
        {
            var directory = Path.GetTempPath() + productName + @"\";
            
            if (!System.IO.Directory.Exists(directory))
                System.IO.Directory.CreateDirectory(directory);
            
            return directory;
        }

        /// <summary>
        /// The copy gets a new GUID name but keeps the source extension. Overwrite is set to true,
        /// and each call leaves another copy in the product folder.
        /// </summary>
        public static string CopyFileToTemporaryDirectory(string originFile, string productName)
        {
            var directory = CreateTemporaryFileDirectory(productName);
            var guid = Guid.NewGuid();
            var fullPath = directory + guid.ToString() + Path.GetExtension(originFile);
            File.Copy(originFile, fullPath, true);
            return fullPath;
        }

        /// <summary>
        /// This check also creates the product folder as a side effect. fileName is combined with
        /// that folder, so it is relative to it.
        /// </summary>
        public static bool ExistsTemporaryFile(string fileName, string productName)
        {
            var directory = CreateTemporaryFileDirectory(productName);
            return File.Exists(Path.Combine(directory, fileName));
        }

        /// <summary>
        /// Only a path is built; nothing is created on disk. The extension is expected without a
        /// leading dot, since a dot is inserted before it.
        /// </summary>
        public static string CreateTemporaryFile(string extension, string productName)
        {
            var directory = CreateTemporaryFileDirectory(productName);
            return directory + Guid.NewGuid().ToString() + "." + extension;
        }

        /// <summary>
        /// File.Create creates or truncates the GUID-named file and returns an open stream. The
        /// caller owns that stream and must dispose it.
        /// </summary>
        public static FileStream CreateTemporaryFileStream(string extension, string productName)
        {            
            return File.Create(CreateTemporaryFile(extension, productName));
        }

        /// <summary>
        /// Drops the time of day, so 14:30 on any day becomes 00:00:00.000 of that day. Null passes
        /// through unchanged.
        /// </summary>
        public static DateTime? DateTimeFrom(DateTime? dateTimeFrom)
        {
            if (dateTimeFrom == null)
                return null;
            return new DateTime(dateTimeFrom.Value.Year, dateTimeFrom.Value.Month, dateTimeFrom.Value.Day);
        }

        /// <summary>
        /// Moves the value to 23:59:59.997 of the same day, which serves as the upper end of a day
        /// range. Null passes through.
        /// </summary>
        public static DateTime? DateTimeTo(DateTime? dateTimeTo)
        {
            if (dateTimeTo == null)
                return null;
            return new DateTime(dateTimeTo.Value.Year, dateTimeTo.Value.Month, dateTimeTo.Value.Day, 23, 59, 59, 997);
        }

        /// <summary>
        /// When there is no entry assembly, the bare file name is returned, and it is resolved
        /// against the current directory.
        /// </summary>
        public static string GetLanmeRelHelpFileName()
        {
            var helpName = "Help.chm";
            var assembly = Assembly.GetEntryAssembly();

            if (assembly != null)
                helpName = Path.Combine(Path.GetDirectoryName(assembly.Location), helpName);

            return helpName;
        }
        #endregion
    }
}
