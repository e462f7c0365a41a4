/*
 * Maps SiteEventSlate to the SiteEventSlates table; everything else follows Entity Framework
 * conventions.
 */
using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
   internal class SiteEventSlateMap:EntityTypeConfiguration<SiteEventSlate>
   {
      public SiteEventSlateMap()
      {
         ToTable("SiteEventSlates");
      }
   }
}
