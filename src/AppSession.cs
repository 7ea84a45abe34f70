/*
 * Keeps mutable per-run state in one object that callers read and overwrite through public
 * setters. The constructor gives every member a starting value, so the lists are non-null and the
 * counters are zero after construction. SetData later swaps in whole result and log lists and
 * refreshes LastUpdate.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
   public class AppSession
   {
      public string Code { get; set; }
      public string Name { get; set; }
      public string LastProcess { get; set; }
      public string SearchKeyword { get; set; }
      public string Category { get; set; }
      public int TargetLimit { get; set; }
      public bool IsDebug { get; set; }
      public bool IsLoadImage { get; set; }
      public int Page { get; set; }
      public int ScrollKe { get; set; }
      public bool IsProcessing { get; set; }
      public bool IsStopScroll { get; set; }
      public AppSettings Cfg { get; set; }
      public List<LeadTarget> Targets { get; set; }
      public List<Lead> Results { get; set; }
      public List<Log> Logs { get; set; }
      public List<string> ListIds { get; set; }
      public List<string> ListIdsStr { get; set; }
      public int JmlInsert { get; set; }
      public int JmlUpdate { get; set; }
      public int JmlIgnored { get; set; }
      public DateTime LastUpdate { get; set; }

      /// <summary>
      /// Only code, name and cfg come from the caller; cfg is stored as given, so a null argument
      /// leaves Cfg null.
      /// </summary>
      public AppSession(string code, string name, AppSettings cfg)
      {
         Code = code;
         Name = name;
         LastProcess = "";
         SearchKeyword = "";
         Category = "";
         TargetLimit = 10;
         IsDebug = false;
         IsLoadImage = false;
         Page = 1;
         ScrollKe = 1;
         IsProcessing = false;
         IsStopScroll = false;
         Cfg = cfg;
         Targets = new List<LeadTarget>();
         Results = new List<Lead>();
         Logs = new List<Log>();
         ListIds = new List<string>();
         ListIdsStr = new List<string>();
         JmlInsert = 0;
         JmlUpdate = 0;
         JmlIgnored = 0;
         // LastUpdate is kept in UTC, so compare it with DateTime.UtcNow rather than local time.
         LastUpdate = DateTime.UtcNow;
      }

      /// <summary>
      /// Stores the given list references without copying, so the caller's later changes show in
      /// the session; passing null leaves Results or Logs null.
      /// </summary>
      public void SetData(List<Lead> results, List<Log> logs)
      {
         Results = results;
         Logs = logs;
         LastUpdate = DateTime.UtcNow;
      }
   }
}
