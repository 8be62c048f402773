/*
 * Holds a user name, a timeout, left and right margins and an options string as a read-only value
 * that the base class can turn into a marked Base64 string and back.
 */
using System;

namespace Auction.CommonUtils
{
    [Serializable]
    public class ReportSettings : SerializableAs64BaseString
    {
        private string _userName;
        private int _poolTimeout;
        private int _rightMargin;
        private int _leftMargin;
        private string _options;

        /// <summary>
        /// Leaves both strings null and all three integers zero, and no property can change them
        /// afterwards.
        /// </summary>
        public ReportSettings()
        {
        }

        /// <summary>
        /// The parameter names shadow the fields, so each assignment needs the this. prefix to
        /// reach the field.
        /// </summary>
        public ReportSettings(string _userName, int _poolTimeout, int _rightMargin, int _leftMargin, string _options)
        {
            this._userName = _userName;
            this._poolTimeout = _poolTimeout;
            this._rightMargin = _rightMargin;
            this._leftMargin = _leftMargin;
            this._options = _options;
        }

        public string UserName
        {
            get { return _userName; }
        }

        public int PoolTimeout
        {
            get { return _poolTimeout; }
        }

        public int RightMargin
        {
            get { return _rightMargin; }
        }

        public int LeftMargin
        {
            get { return _leftMargin; }
        }

        public string options
        {
            get { return _options; }
        }
    }
}
