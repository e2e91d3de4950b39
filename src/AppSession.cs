/*
 * Holds the mutable state of one bot instance: identity, search inputs, paging and scroll
 * position, run flags, settings, collected data lists and counters. The constructor sets every
 * member to a known starting value, and SetData later swaps in result and log lists. Both stamp
 * LastUpdate with the current UTC time.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
    /// <summary>
    /// Session per-session untuk bot instance
    /// </summary>
    public class AppSession
    {
        // Identity
        public string Code { get; set; }
        public string Name { get; set; }
        public string LastProcess { get; set; }
        
        // Search keyword settings
        public string SearchKeyword { get; set; }
        public string Category { get; set; }
        public int TargetLimit { get; set; }
        
        // Running state
        public bool IsDebug { get; set; }
        public bool IsLoadImage { get; set; }
        public int Page { get; set; }
        public int ScrollKe { get; set; }
        public bool IsProcessing { get; set; }
        public bool IsStopScroll { get; set; }
        
        // Configuration
        public AppSettings Cfg { get; set; }
        
        // Data containers
        public List<LeadTarget> Targets { get; set; }
        public List<Lead> Results { get; set; }
        public List<Log> Logs { get; set; }
        public List<string> ListIds { get; set; }
        public List<string> ListIdsStr { get; set; }
        
        // Statistics
        public int JmlInsert { get; set; }
        public int JmlUpdate { get; set; }
        public int JmlIgnored { get; set; }
        
        /// <summary>
        /// Timestamp terakhir session diupdate
        /// </summary>
        public DateTime LastUpdate { get; set; }
        
        /// <summary>
        /// Constructor AppSession
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            Code = code;
            Name = name;
            LastProcess = "";
            SearchKeyword = "";
            Category = "";
            // The limit defaults to 10 until a caller sets another value.
            TargetLimit = 10;
            
            IsDebug = false;
            IsLoadImage = false;
            // Page and ScrollKe both start at 1, so they count from one, not zero.
            Page = 1;
            ScrollKe = 1;
            IsProcessing = false;
            IsStopScroll = false;
            
            Cfg = cfg;
            
            // Every list starts empty rather than null, so callers can add to it straight away.
            Targets = new List<LeadTarget>();
            Results = new List<Lead>();
            Logs = new List<Log>();
            ListIds = new List<string>();
            ListIdsStr = new List<string>();
            
            JmlInsert = 0;
            JmlUpdate = 0;
            JmlIgnored = 0;
            
            // UTC is used so the timestamp does not depend on the machine's time zone.
            LastUpdate = DateTime.UtcNow;
        }
        
        /// <summary>
        /// Mengatur data untuk session
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            // The caller's list objects are stored as given, not copied, so later changes to them
            // show through the session. A null argument leaves the property null.
            Results = results;
            Logs = logs;
            LastUpdate = DateTime.UtcNow;
        }
    }
}
