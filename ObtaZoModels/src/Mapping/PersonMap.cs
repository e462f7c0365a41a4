/*
 * Configures, for Entity Framework 6 Code First, how the Person entity maps onto the People table.
 * It marks PKID as database-generated, sets maximum lengths for the text fields and binds each
 * property to a column of the same name. Unlike the other maps here, it declares no key, so EF
 * takes the key for Person from the entity type itself, through key attributes or its naming
 * conventions.
 */
using System.Data.Entity.ModelConfiguration;
using ObtaZo.Models.Mapping;
using System.ComponentModel.DataAnnotations.Schema;


namespace ObtaZo.Models.Mapping
{
    public class PersonMap : EntityTypeConfiguration<Person>
    {
        public PersonMap()
        {
            // Identity makes the database assign PKID on insert, after which EF reads the value
            // back into the entity. A PKID set on a new Person is not sent with the insert.
            this.Property(t => t.PKID)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // Each HasMaxLength below caps the string length that EF validation accepts on save
            // and, where Code First creates the schema, the column width. Name allows 100
            // characters, the widest limit in this map.
            this.Property(t => t.Name)
                .HasMaxLength(100);

            this.Property(t => t.Address1)
                .HasMaxLength(50);

            this.Property(t => t.Address2)
                .HasMaxLength(50);

            this.Property(t => t.City)
                .HasMaxLength(30);

            // State, MailCode and Sex are held to short codes of 3, 1 and 1 characters, so a full
            // word such as a spelled-out state name fails validation.
            this.Property(t => t.State)
                .HasMaxLength(3);

            this.Property(t => t.Zip)
                .HasMaxLength(10);

            this.Property(t => t.Country)
                .HasMaxLength(20);

            this.Property(t => t.MailCode)
                .HasMaxLength(1);

            // The three phone fields share a 14-character limit, which fits a formatted number
            // such as (555) 555-5555 exactly.
            this.Property(t => t.HomePhone)
                .HasMaxLength(14);

            this.Property(t => t.WorkPhone)
                .HasMaxLength(14);

            this.Property(t => t.Fax)
                .HasMaxLength(14);

            this.Property(t => t.Email)
                .HasMaxLength(50);

            // TaxId allows 11 characters, and any separators stored with the value count toward
            // that limit.
            this.Property(t => t.TaxId)
                .HasMaxLength(11);

            this.Property(t => t.Sex)
                .HasMaxLength(1);

            this.Property(t => t.Nationality)
                .HasMaxLength(20);

            this.Property(t => t.XRefSource)
                .HasMaxLength(20);

            // Table & Column Mappings
            this.ToTable("People");
            // From here on only column names are set. Properties with no HasMaxLength call above,
            // such as PersonNo, BirthDate or Member, keep EF's default facets for their types.
            this.Property(t => t.PKID).HasColumnName("PKID");
            this.Property(t => t.PersonNo).HasColumnName("PersonNo");
            this.Property(t => t.Name).HasColumnName("Name");
            this.Property(t => t.Address1).HasColumnName("Address1");
            this.Property(t => t.Address2).HasColumnName("Address2");
            this.Property(t => t.City).HasColumnName("City");
            this.Property(t => t.State).HasColumnName("State");
            this.Property(t => t.Zip).HasColumnName("Zip");
            this.Property(t => t.Country).HasColumnName("Country");
            this.Property(t => t.MailCode).HasColumnName("MailCode");
            this.Property(t => t.HomePhone).HasColumnName("HomePhone");
            this.Property(t => t.WorkPhone).HasColumnName("WorkPhone");
            this.Property(t => t.Fax).HasColumnName("Fax");
            this.Property(t => t.Email).HasColumnName("Email");
            this.Property(t => t.TaxId).HasColumnName("TaxId");
            this.Property(t => t.IdType).HasColumnName("IdType");
            this.Property(t => t.BirthDate).HasColumnName("BirthDate");
            this.Property(t => t.LastUsed).HasColumnName("LastUsed");
            this.Property(t => t.TextNo).HasColumnName("TextNo");
            this.Property(t => t.Member).HasColumnName("Member");
            this.Property(t => t.Sex).HasColumnName("Sex");
            this.Property(t => t.Eligible).HasColumnName("Eligible");
            this.Property(t => t.YearJoined).HasColumnName("YearJoined");
            this.Property(t => t.Nationality).HasColumnName("Nationality");
            this.Property(t => t.XRefSource).HasColumnName("XRefSource");
        }
    }
}
