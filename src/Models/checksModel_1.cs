/*
 * Holds one grid row for the PEK_1 window as five text properties, each a plain get/set over its
 * own backing field with no parsing or checks. Values arrive already formatted as text, and each
 * property is null until set.
 */
namespace Test.Models
{
    class checksModel_1
    {
        /// <summary>
        /// PEK_1 stores here the one-based position, in the folder listing, of the first file of a
        /// run, as text; a run starting at index 2 gives "3".
        /// </summary>
        private string _objectName;

        /// <summary>
        /// TimeStart and TimeStop hold dates already turned into text, or an empty string when the
        /// file's number did not parse.
        /// </summary>
        private string _timeStart;

        private string _timeStop;

        private string _active_cxema;

        /// <summary>
        /// Whole seconds as text, truncated from milliseconds, or empty when the value did not
        /// parse.
        /// </summary>
        private string _interval;

        public string ObjectName
        {
            get
            {
                return _objectName;
            }

            set
            {
                _objectName = value;
            }
        }

        public string TimeStart
        {
            get
            {
                return _timeStart;
            }

            set
            {
                _timeStart = value;
            }
        }

        public string TimeStop
        {
            get
            {
                return _timeStop;
            }

            set
            {
                _timeStop = value;
            }
        }

        public string Active_Cxema
        {
            get
            {
                return _active_cxema;
            }

            set
            {
                _active_cxema = value;
            }
        }

        public string Interval
        {
            get
            {
                return _interval;
            }

            set
            {
                _interval = value;
            }
        }
    }
}
