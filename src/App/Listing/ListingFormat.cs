namespace App.Listing
{
    #region Using Directives

    using System;
    using System.Collections.Generic;

    using EnterpriseDT.Net.FtpServer.Core;

    #endregion

    /// <summary>
    /// The various formats in which the file listing can be returned.
    /// </summary>
    internal class ListingFormat
    {
        private static ListingFormat windows = new ListingFormat("WINDOWS", "Windows", "Windows_NT");
        private static ListingFormat unix = new ListingFormat("UNIX", "Unix", "UNIX Type: L8");
        private static ListingFormat filename = new ListingFormat("FILENAME", "FilenameOnly", "");

        private static List<ListingFormat> allListingFormats = new List<ListingFormat>();
        static ListingFormat()
        {
            allListingFormats.Add(windows);
            allListingFormats.Add(unix);
            allListingFormats.Add(filename);
        }

        private String id;
        private String name;
        private String system;

        private ListingFormat(String id, String name, String system)
        {
            this.id = id;
            this.name = name;
            this.system = system;
        }

        /// <summary>Listing in the style of a Windows system.</summary>
        public static ListingFormat WINDOWS
        {
            get
            {
                return windows;
            }
        }

        /// <summary>Listing in the style of a Unix system.</summary>
        public static ListingFormat UNIX
        {
            get
            {
                return unix;
            }
        }

        /// <summary>Show filename only.</summary>
        public static ListingFormat FILENAME
        {
            get
            {
                return filename;
            }
        }

        /// <summary>
        /// Default listing format (Unix).
        /// </summary>
        public static ListingFormat GetDefault()
        {
            return UNIX;
        }

        /// <summary>
        /// Id (WINDOWS/UNIX/FILENAME)
        /// </summary>
        public String GetCode()
        {
            return id;
        }

        /// <summary>
        /// Name (Windows/Unix/FilenameOnly)
        /// </summary>
        public String Name
        {
            get
            {
                return name;
            }
        }

        /// <summary>
        /// System name
        /// </summary>
        public String GetSystemMarker()
        {
            return system;
        }

        /// <summary>
        /// Returns the listing-format as a ListingFormat object
        /// </summary>
        /// <param name="ftpListingFormatString">a ListingFormat object represented as a string</param>
        /// <exception cref="ServerErrorException">if the object type doesn't exist</exception>
        public static ListingFormat Parse(String ftpListingFormatString)
        {
            if (ftpListingFormatString == WINDOWS.GetCode())
            {
                return WINDOWS;
            }
            if (ftpListingFormatString == UNIX.GetCode())
            {
                return UNIX;
            }
            if (ftpListingFormatString == FILENAME.GetCode())
            {
                return FILENAME;
            }
            throw new ServerErrorException("Unknown listing-format: {0}", ftpListingFormatString);
        }

        /// <summary>All listing formats.</summary>
        public static List<ListingFormat> All
        {
            get
            {
                return allListingFormats;
            }
        }
    }
}
