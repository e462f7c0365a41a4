using System.Data.Entity.ModelConfiguration;

namespace ObtaZo.Models.Mapping
{
   /// <summary>
   /// Shares its name with the entity, so the entity is named in full.
   /// </summary>
   internal class SiteEventSlate:EntityTypeConfiguration<ObtaZo.Models.SiteEventSlate>
   {
      public SiteEventSlate()
      {
         // Only the table name is set; everything else follows EF conventions.
         ToTable("SiteEventSlates");
      }
   }
}
