/*
 * One step of a run.
 */
using System;

namespace Obsalin
{
   public class Log
   {
      public DateTime Time { get; set; } = DateTime.UtcNow;
      public string Message { get; set; }
   }
}
