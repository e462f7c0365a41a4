/*
 * Configures, for Entity Framework 6 Code First, how the Paymodel entity is stored. PKID is a
 * database-generated identity key, Descr is capped at 50 characters, the table name is pinned, and
 * each property is bound to a named column. All of this happens in the constructor through the
 * fluent calls inherited from EntityTypeConfiguration. The rules apply only once an instance is
 * added to a model builder's configurations. Every property maps to a column of the same name
 * except PayModel1.
 */
using System.Data.Entity.ModelConfiguration;
using ObtaZo.Models.Mapping;
using System.ComponentModel.DataAnnotations.Schema;


namespace ObtaZo.Models.Mapping
{
    /// <summary>
    /// An instance holds only configuration, not data, and EF reads it while building the model.
    /// </summary>
    public class PaymodelMap : EntityTypeConfiguration<Paymodel>
    {
        /// <summary>
        /// Each Property call returns the configuration for that property, and later calls on the
        /// same property add to it. That is how PKID gets both its identity option and, further
        /// down, its column name.
        /// </summary>
        public PaymodelMap()
        {
            // Primary Key
            this.HasKey(t => t.PKID);

            // Properties
            this.Property(t => t.PKID)
                .HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);

            // A Descr longer than 50 characters fails EF validation on SaveChanges. Where Code
            // First creates the schema, the same limit sets the column width, so lowering it on an
            // existing database needs a matching column change.
            this.Property(t => t.Descr)
                .HasMaxLength(50);

            // Table & Column Mappings
            this.ToTable("Paymodel");
            // Column names are pinned even where they equal the property name. Renaming a property
            // in code therefore leaves the database column unchanged instead of following the new
            // name.
            this.Property(t => t.PKID).HasColumnName("PKID");
            // PayModel1 is the only property here whose name differs from its column. Without this
            // line EF would look for a column named PayModel1.
            this.Property(t => t.PayModel1).HasColumnName("PayModel");
            this.Property(t => t.Descr).HasColumnName("Descr");
            this.Property(t => t.Place).HasColumnName("Place");
            this.Property(t => t.NumHorses).HasColumnName("NumHorses");
            // MONEY1 through MONEY30 are thirty separate columns on one row rather than rows of a
            // child table. Adding a thirty-first value means a new property, a new line here and a
            // new column.
            this.Property(t => t.MONEY1).HasColumnName("MONEY1");
            this.Property(t => t.MONEY2).HasColumnName("MONEY2");
            this.Property(t => t.MONEY3).HasColumnName("MONEY3");
            this.Property(t => t.MONEY4).HasColumnName("MONEY4");
            this.Property(t => t.MONEY5).HasColumnName("MONEY5");
            this.Property(t => t.MONEY6).HasColumnName("MONEY6");
            this.Property(t => t.MONEY7).HasColumnName("MONEY7");
            this.Property(t => t.MONEY8).HasColumnName("MONEY8");
            this.Property(t => t.MONEY9).HasColumnName("MONEY9");
            this.Property(t => t.MONEY10).HasColumnName("MONEY10");
            this.Property(t => t.MONEY11).HasColumnName("MONEY11");
            this.Property(t => t.MONEY12).HasColumnName("MONEY12");
            this.Property(t => t.MONEY13).HasColumnName("MONEY13");
            this.Property(t => t.MONEY14).HasColumnName("MONEY14");
            this.Property(t => t.MONEY15).HasColumnName("MONEY15");
            this.Property(t => t.MONEY16).HasColumnName("MONEY16");
            this.Property(t => t.MONEY17).HasColumnName("MONEY17");
            this.Property(t => t.MONEY18).HasColumnName("MONEY18");
            this.Property(t => t.MONEY19).HasColumnName("MONEY19");
            this.Property(t => t.MONEY20).HasColumnName("MONEY20");
            this.Property(t => t.MONEY21).HasColumnName("MONEY21");
            this.Property(t => t.MONEY22).HasColumnName("MONEY22");
            this.Property(t => t.MONEY23).HasColumnName("MONEY23");
            this.Property(t => t.MONEY24).HasColumnName("MONEY24");
            this.Property(t => t.MONEY25).HasColumnName("MONEY25");
            this.Property(t => t.MONEY26).HasColumnName("MONEY26");
            this.Property(t => t.MONEY27).HasColumnName("MONEY27");
            this.Property(t => t.MONEY28).HasColumnName("MONEY28");
            this.Property(t => t.MONEY29).HasColumnName("MONEY29");
            this.Property(t => t.MONEY30).HasColumnName("MONEY30");
            // PCT1 through PCT30 are numbered like the MONEY series, for example MONEY7 and PCT7.
            // Nothing in this mapping ties a MONEY column to its PCT partner.
            this.Property(t => t.PCT1).HasColumnName("PCT1");
            this.Property(t => t.PCT2).HasColumnName("PCT2");
            this.Property(t => t.PCT3).HasColumnName("PCT3");
            this.Property(t => t.PCT4).HasColumnName("PCT4");
            this.Property(t => t.PCT5).HasColumnName("PCT5");
            this.Property(t => t.PCT6).HasColumnName("PCT6");
            this.Property(t => t.PCT7).HasColumnName("PCT7");
            this.Property(t => t.PCT8).HasColumnName("PCT8");
            this.Property(t => t.PCT9).HasColumnName("PCT9");
            this.Property(t => t.PCT10).HasColumnName("PCT10");
            this.Property(t => t.PCT11).HasColumnName("PCT11");
            this.Property(t => t.PCT12).HasColumnName("PCT12");
            this.Property(t => t.PCT13).HasColumnName("PCT13");
            this.Property(t => t.PCT14).HasColumnName("PCT14");
            this.Property(t => t.PCT15).HasColumnName("PCT15");
            this.Property(t => t.PCT16).HasColumnName("PCT16");
            this.Property(t => t.PCT17).HasColumnName("PCT17");
            this.Property(t => t.PCT18).HasColumnName("PCT18");
            this.Property(t => t.PCT19).HasColumnName("PCT19");
            this.Property(t => t.PCT20).HasColumnName("PCT20");
            this.Property(t => t.PCT21).HasColumnName("PCT21");
            this.Property(t => t.PCT22).HasColumnName("PCT22");
            this.Property(t => t.PCT23).HasColumnName("PCT23");
            this.Property(t => t.PCT24).HasColumnName("PCT24");
            this.Property(t => t.PCT25).HasColumnName("PCT25");
            this.Property(t => t.PCT26).HasColumnName("PCT26");
            this.Property(t => t.PCT27).HasColumnName("PCT27");
            this.Property(t => t.PCT28).HasColumnName("PCT28");
            this.Property(t => t.PCT29).HasColumnName("PCT29");
            this.Property(t => t.PCT30).HasColumnName("PCT30");
            // GuarMoney gets no length or key settings, so EF applies its defaults for the
            // property's type.
            this.Property(t => t.GuarMoney).HasColumnName("GuarMoney");
        }
    }
}
