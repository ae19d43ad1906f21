/*
 * Holds the mutable state of one run in a single object: the constructor seeds every field with a
 * starting value, the public properties let other code read and change that state freely, and
 * SetData swaps in new result and log lists while stamping the time. There is no locking or
 * validation, so callers own any ordering or consistency between fields. The private backing
 * fields are hidden from the debugger, so each value shows once, under its property name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Obsalin
{
    /// <summary>
    /// A plain state holder whose properties are simple get and set wrappers around the private
    /// fields below.
    /// </summary>
    public class AppSession
    {
        /// <summary>
        /// This attribute is repeated on every backing field so the debugger lists only the public
        /// properties and not each value twice.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _code;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _lastProcess;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _searchKeyword;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _category;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _targetLimit;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isDebug;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isLoadImage;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _page;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _scrollKe;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isProcessing;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isStopScroll;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AppSettings _cfg;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<LeadTarget> _targets;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Lead> _results;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Log> _logs;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<string> _listIds;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<string> _listIdsStr;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _jmlInsert;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _jmlUpdate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _jmlIgnored;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _lastUpdate;

        public string Code { get => _code; set => _code = value; }
        public string Name { get => _name; set => _name = value; }
        public string LastProcess { get => _lastProcess; set => _lastProcess = value; }
        public string SearchKeyword { get => _searchKeyword; set => _searchKeyword = value; }
        public string Category { get => _category; set => _category = value; }
        public int TargetLimit { get => _targetLimit; set => _targetLimit = value; }
        public bool IsDebug { get => _isDebug; set => _isDebug = value; }
        public bool IsLoadImage { get => _isLoadImage; set => _isLoadImage = value; }
        public int Page { get => _page; set => _page = value; }
        public int ScrollKe { get => _scrollKe; set => _scrollKe = value; }
        public bool IsProcessing { get => _isProcessing; set => _isProcessing = value; }
        public bool IsStopScroll { get => _isStopScroll; set => _isStopScroll = value; }
        public AppSettings Cfg { get => _cfg; set => _cfg = value; }
        public List<LeadTarget> Targets { get => _targets; set => _targets = value; }
        public List<Lead> Results { get => _results; set => _results = value; }
        public List<Log> Logs { get => _logs; set => _logs = value; }
        public List<string> ListIds { get => _listIds; set => _listIds = value; }
        public List<string> ListIdsStr { get => _listIdsStr; set => _listIdsStr = value; }
        public int JmlInsert { get => _jmlInsert; set => _jmlInsert = value; }
        public int JmlUpdate { get => _jmlUpdate; set => _jmlUpdate = value; }
        public int JmlIgnored { get => _jmlIgnored; set => _jmlIgnored = value; }
        public DateTime LastUpdate { get => _lastUpdate; set => _lastUpdate = value; }

        /// <summary>
        /// Any property can still be changed after construction, so these values are only where a
        /// fresh run begins.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            // A new session defaults to a target limit of 6 until a caller sets its own.
            TargetLimit = 6;
            IsDebug = false;
            IsLoadImage = false;
            // Both Page and ScrollKe start at 1, not 0, so callers that count up begin from the
            // first one.
            Page = 1;
            ScrollKe = 1;
            IsProcessing = false;
            IsStopScroll = false;

            // The settings object is stored by reference and is not checked, so a null cfg is
            // accepted and later changes to it show through Cfg.
            Cfg = cfg;

            // Every list starts empty rather than null, so callers can Add or Count straight after
            // construction without a null check.
            Targets = new List<LeadTarget>();
            Results = new List<Lead>();
            Logs = new List<Log>();
            ListIds = new List<string>();
            ListIdsStr = new List<string>();

            // The three counters start at zero and change only when a caller sets them.
            JmlInsert = 0;
            JmlUpdate = 0;
            JmlIgnored = 0;

            // The stamp is in UTC, so any comparison or display must treat it as UTC.
            LastUpdate = DateTime.UtcNow;
        } 
        /// <summary>
        /// Replaces Results and Logs with the caller's own list objects, not copies, and records
        /// when that happened.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            // Neither argument is checked, so passing null leaves that property null, and later
            // edits the caller makes to either list appear in the session.
            Results = results;
            Logs = logs;
            LastUpdate = DateTime.UtcNow;
        }
    }
}
