/*
 * Event data for setting-change notifications. It adds two things to TimeStampedEventArgs: the
 * SharedSettings member that changed and a form name. Settings builds these with the two-argument
 * constructor and a null form name.
 */
using System;


namespace TelteFen.Tools.VIPR
{
    public class TMAWEventArgs : TimeStampedEventArgs
    {
        protected SharedSettings _whatChanged;
        protected string _formName;

        public SharedSettings WhatChanged
        {
            get { return _whatChanged; }
            set { _whatChanged = value; }
        }

        public string FormName
        {
            get { return _formName; }
            set { _formName = value; }
        }

        public TMAWEventArgs() : base()
        {
            // Parameterless arguments mean nothing specific changed. base() has already set an
            // empty message and the current time.
            _whatChanged = SharedSettings.None;
            _formName = "";
        }

        /// <summary>
        /// Chains to this(), so Message stays empty and TimeStamp is the construction time. A null
        /// formName, as Settings passes, replaces the empty default with null.
        /// </summary>
        public TMAWEventArgs(string formName, SharedSettings whatChanged) : this()
        {
            _formName = formName;
            _whatChanged = whatChanged;
        }

        /// <summary>
        /// Goes through base(message), which itself runs the base parameterless constructor, so
        /// TimeStamp is still the construction time.
        /// </summary>
        public TMAWEventArgs(string formName, SharedSettings whatChanged, string message) : base(message)
        {
            _formName = formName;
            _whatChanged = whatChanged;
        }

        /// <summary>
        /// Keeps the supplied timestamp instead of DateTime.Now.
        /// </summary>
        public TMAWEventArgs(string formName, SharedSettings whatChanged, string message, DateTime timestamp) : base(message, timestamp)
        {
            _formName = formName;
            _whatChanged = whatChanged;
        }
    }
}
