/*
 * Entity Framework 6 context for a Jet (Microsoft Access) show database. It exposes one DbSet per
 * entity type and registers the fluent mappings when the model is first built. A static
 * constructor runs once, before any instance exists. It gives the Jet provider a one-row DUAL
 * source and switches off database initialization, so the existing schema must already match the
 * mappings. Each instance connects through MyExtensions.DBConnectionString and logs its SQL at
 * Debug level. Both save methods wrap entity validation failures in
 * FormattedDbEntityValidationException.
 */
using System.Data.Entity;
using System.Linq;
using JetEntityFrameworkProvider;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace ObtaZo.Models
{
    public class ShowContext : DbContext
    {
        static ShowContext()
        {
            // COUNT(*) without GROUP BY always yields exactly one row. That lets this subquery on
            // the Access system table MSysRelationships stand in as the single-row source the Jet
            // provider uses when a query needs a FROM clause but has no table of its own. It works
            // only while that system table is readable through the connection.
            JetConnection.DUAL = "(SELECT COUNT(*) FROM MSysRelationships)";
            // A null initializer means Entity Framework never creates, migrates or checks the
            // database for this context. A mapping that disagrees with the real tables shows up
            // only when a query or save fails.
            Database.SetInitializer<ShowContext>(null);
        }

        /// <summary>
        /// Every instance is built from whatever MyExtensions.DBConnectionString returns, and
        /// callers have no way to pass a different connection.
        /// </summary>
        public ShowContext()
            : base(MyExtensions.DBConnectionString())
        {
            // Each instance sends the SQL, parameters and timing messages it emits to the global
            // logger at Debug level, so large reads produce a lot of log output.
            Database.Log = s => FWUtils.GlobalLogger.Logger.Debug(s);
        }

        /// <summary>
        /// Callers query and add entities through these sets. Table names come from the maps'
        /// ToTable calls rather than from the property names; for example, ShowCommandMap sends
        /// ShowCommand to the ShowCommands table.
        /// </summary>
        public DbSet<Run> Runs { get; set; }
        public DbSet<RunGroup> RunGroups { get; set; }
        public DbSet<Draw> Draws { get; set; }
        public DbSet<MainEvent> MainEvents { get; set; }
        public DbSet<Discipline> Disciplines { get; set; }
        public DbSet<CloudCommand> CloudCommands { get; set; }
        public DbSet<CloudCommandsProcessed> CloudCommandsProcessed { get; set; }
        public DbSet<ShowCommand> ShowCommands { get; set; }


        public DbSet<Agent> Agents { get; set; }
        public DbSet<Allaround> Allarounds { get; set; }
        public DbSet<AllDayXRef> AllDayXRefs { get; set; }
        public DbSet<AppTrx> AppTrxes { get; set; }
        public DbSet<Assnno> Assnnoes { get; set; }
        public DbSet<Assn> Assns { get; set; }
        public DbSet<AssnType> AssnTypes { get; set; }
        public DbSet<BackNumber> BackNumbers { get; set; }
        public DbSet<Backsel> Backsels { get; set; }
        public DbSet<Charge> Charges { get; set; }
        public DbSet<Circuit> Circuits { get; set; }
        public DbSet<ClassDef> ClassDefs { get; set; }
        public DbSet<ShowClass> ShowClasses { get; set; }
        public DbSet<Distribution> Distributions { get; set; }
        public DbSet<Division> Divisions { get; set; }
        public DbSet<EntErr> EntErrs { get; set; }
        public DbSet<Entry> Entries { get; set; }
        public DbSet<Feetype> Feetypes { get; set; }
        public DbSet<Find_duplicates_for_Backno> Find_duplicates_for_Backnoes { get; set; }
        public DbSet<GateStatu> GateStatus { get; set; }
        public DbSet<Go> Gos { get; set; }
        public DbSet<GrandRe> GrandRes { get; set; }
        public DbSet<Horse> Horses { get; set; }
        public DbSet<JudgeCard> JudgeCards { get; set; }
        public DbSet<Location> Locations { get; set; }
        public DbSet<Membership> Memberships { get; set; }
        public DbSet<Ownhist> Ownhists { get; set; }
        public DbSet<Pattern> Patterns { get; set; }
        public DbSet<Paymodel> Paymodels { get; set; }
        public DbSet<Person> People { get; set; }
        public DbSet<PreSetInfo> PreSetInfoes { get; set; }
        public DbSet<Ptsmodel> Ptsmodels { get; set; }
        public DbSet<Reltnshp> Reltnshps { get; set; }
        public DbSet<ReltnshpType> ReltnshpTypes { get; set; }
        public DbSet<Result> Results { get; set; }
        public DbSet<ScoreEvent> ScoreEvents { get; set; }
        public DbSet<ScoreStat> ScoreStats { get; set; }
        public DbSet<Showfee> Showfees { get; set; }
        public DbSet<Show> Shows { get; set; }
        public DbSet<TeamInfo> TeamInfoes { get; set; }
        public DbSet<TVQueueName> TVQueueNames { get; set; }
        public DbSet<UpdateAQHACode> UpdateAQHACodes { get; set; }
        public DbSet<Venue> Venues { get; set; }
        public DbSet<VRHAAClass> VRHAAClasses { get; set; }

        /// <summary>
        /// Entity Framework calls this only while building the model, once for the context type,
        /// and caches the result rather than running it per instance. Adding a configuration here
        /// also brings its entity type into the model, so SiteEventSlateMap adds a type that has no
        /// DbSet on this context. A new entity needs its map added here for its table name and key
        /// settings to apply.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.RunMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.RunGroupMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.DrawMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.MainEventsMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.SiteEventSlateMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.CloudCommandMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.CloudCommandsProcessedMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.ShowCommandMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.DisciplineMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.AgentMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.AllaroundMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.AllDayXRefMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.AppTrxMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.AssnnoMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.AssnMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.AssnTypeMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.BacknoMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.BackselMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.ChargeMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.CircuitMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.ClassMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.ClsxrefMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.DistributionMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.DivisionMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.EntErrMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.EntryMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.FeetypeMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.Find_duplicates_for_BacknoMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.GateStatuMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.GoMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.GrandReMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.HorseMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.JudgeCardMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.LocationMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.MembershipMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.OwnhistMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.PatternMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.PaymodelMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.PersonMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.PreSetInfoMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.PtsmodelMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.ReltnshpMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.ReltnshpTypeMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.ResultMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.ScoreEventMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.ScoreStatMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.ShowfeeMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.ShowMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.TeamInfoMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.TVQueueNameMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.UpdateAQHACodeMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.VenueMap());
            modelBuilder.Configurations.Add(new ObtaZo.Models.Mapping.VRHAAClassMap());
        }

        /// <summary>
        /// Opens a context, reads every row of seventeen tables, then disposes the context without
        /// saving. The reads force the model to be built and run an unfiltered SELECT against each
        /// of those tables, so a mapping that does not fit the schema throws here. The cost grows
        /// with the size of each table.
        /// </summary>
        public static void DoDataBaseStuff()
        {
            using (ShowContext context = new ShowContext())
            {
                List<MainEvent> mainEvents = context.MainEvents.ToList();
                List<Horse> horses = context.Horses.ToList();
                List<Person> people = context.People.ToList();
                List<Entry> entries = context.Entries.ToList();
                List<BackNumber> backNumbers = context.BackNumbers.ToList();
                List<Show> shows = context.Shows.ToList();
                List<ShowClass> showClasses = context.ShowClasses.ToList();
                List<Go> gos = context.Gos.ToList();
                List<Run> runs = context.Runs.ToList();
                List<RunGroup> runGroups = context.RunGroups.ToList();
                List<Draw> draws = context.Draws.ToList();
                List<ScoreEvent> scoreEvents = context.ScoreEvents.ToList();
                List<Result> results = context.Results.ToList();
                List<ShowCommand> showCommands = context.ShowCommands.ToList();
                List<CloudCommand> cloudCommands = context.CloudCommands.ToList();
                List<CloudCommandsProcessed> cloudCommandsProcessed = context.CloudCommandsProcessed.ToList();
                List<Discipline> disciplines = context.Disciplines.ToList();
            }
        }

        /// <summary>
        /// Only DbEntityValidationException, which Entity Framework raises during validation before
        /// any SQL is sent, is replaced. Update and concurrency exceptions pass through unchanged,
        /// and on success the base count of written state entries is returned.
        /// </summary>
        public override int SaveChanges()
        {
            try
            {
                return base.SaveChanges();
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                // The new exception's stack trace starts here, and it receives the original
                // exception. Callers must catch FormattedDbEntityValidationException.
                throw new FormattedDbEntityValidationException(ex);
            }
        }

        /// <summary>
        /// As SaveChanges, validation failures, which complete the task faulted, are rethrown as
        /// FormattedDbEntityValidationException.
        /// </summary>
        public override async Task<int> SaveChangesAsync()
        {
            try
            {
                // Awaiting makes a faulted save task throw inside this try so the catch can run.
                // Returning the task without awaiting it would hand the raw validation exception
                // straight to the caller.
                return await base.SaveChangesAsync();
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                throw new FormattedDbEntityValidationException(ex);
            }
        }

    }
}
