/*
 * Keeps one run's settings and progress in mutable properties that other code reads and writes
 * directly; the constructor starts every string empty and every list new, so callers can append
 * without null checks, and SetData swaps in the result and log lists together.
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
		public int TargetLimit { get; set; } = 10;
		public bool IsDebug { get; set; } = false;
		public bool IsLoadImage { get; set; } = false;
		public int Page { get; set; } = 1;
		public int ScrollKe { get; set; } = 1;
		public bool IsProcessing { get; set; } = false;
		public bool IsStopScroll { get; set; } = false;
		public AppSettings Cfg { get; set; }
		public List<LeadTarget> Targets { get; set; }
		public List<Lead> Results { get; set; }
		public List<Log> Logs { get; set; }
		public List<string> ListIds { get; set; }
		public List<string> ListIdsStr { get; set; }

		public int JmlInsert { get; set; } = 0;
		public int JmlUpdate { get; set; } = 0;
		public int JmlIgnored { get; set; } = 0;
		public DateTime LastUpdate { get; set; } = DateTime.UtcNow;

		public AppSession(string code, string name, AppSettings cfg)
		{
			Code = code;
			Name = name;
			LastProcess = "";
			SearchKeyword = "";
			Category = "";
			Cfg = cfg;
			Targets = new List<LeadTarget>();
			Results = new List<Lead>();
			Logs = new List<Log>();
			ListIds = new List<string>();
			ListIdsStr = new List<string>();
		}
		/// <summary>
		/// Stores the given lists by reference rather than copying them, so later changes the
		/// caller makes show here too; after construction only this method refreshes LastUpdate.
		/// </summary>
		public void SetData(List<Lead> results , List<Log> logs)
		{
			Results = results;
			Logs = logs;
			LastUpdate = DateTime.UtcNow;
		}
	}
}
