/*
 * A seller's user record as the listings site gives it.
 */
namespace Obsalin
{
   public class OlxUserData
   {
      public string id { get; set; }
      public string name { get; set; }
      public string phone { get; set; }
   }
}
