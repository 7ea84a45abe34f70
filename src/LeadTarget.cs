/*
 * A listing found for the keyword, whose seller may become a lead.
 */
namespace Obsalin
{
   public class LeadTarget
   {
      public string Id { get; set; }
      public string Title { get; set; }
      public string Url { get; set; }
      public string UserId { get; set; }
   }
}
