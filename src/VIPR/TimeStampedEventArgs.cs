/*
 * Base event data carrying a message and a time. They default to an empty message and the local
 * time at construction.
 */
using System;


namespace TelteFen.Tools.VIPR
{
    public class TimeStampedEventArgs : EventArgs
    {
        protected string _message;
        protected DateTime _timestamp;

        public string Message
        {
            get { return _message; }
            set { _message =value; }
        }

        public DateTime TimeStamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        public TimeStampedEventArgs()
        {
            _message = "";
            // DateTime.Now is local time, so timestamps taken in different time zones are not
            // directly comparable.
            _timestamp = DateTime.Now;
        }

        public TimeStampedEventArgs(string message) : this()
        {
            _message = message;
        }

        /// <summary>
        /// Chains through this(message) and this(), then overwrites the Now timestamp with the
        /// given one.
        /// </summary>
        public TimeStampedEventArgs(string message, DateTime timestamp) : this(message)
        {
            _timestamp = timestamp;
        }
    } 
}
