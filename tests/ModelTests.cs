/*
 * Checks the ObtaZo model classes directly. It covers how Result maps a judge number to its score
 * slot through a Go, and how run and draw levels become labels and tablet cuts. It also checks
 * when an optional id counts as present, and that ShowContext's mappings compile into an Entity
 * Framework model without a database.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using ObtaZo.Models;
using Xunit;

namespace Backend.Tests
{
    public class ModelTests
    {
        [Fact]
        public void AJudgesScoreGoesToTheSlotTheGoGivesThatJudge()
        {
            // The slot is chosen by which Judge property of the Go holds the judge number. 99 sits
            // in Judge12No, so its score lands in slot 12, and 22 in Judge2No lands in slot 2,
            // while slot 1 stays null.
            var go = new Go { Judge1No = 11, Judge2No = 22, Judge12No = 99 };
            var result = new Result { PKID = 5 };

            result.AssignScoreForJudge(go, 99, 71.5, "S");
            result.AssignScoreForJudge(go, 22, 68, "D");

            result.GetScoreAndStatus(12, out double score, out string status);
            Assert.Equal(71.5, score);
            Assert.Equal("S", status);
            result.GetScoreAndStatus(2, out score, out status);
            Assert.Equal(68, score);
            Assert.Equal("D", status);
            Assert.Null(result.Score1);
        }

        [Fact]
        public void AJudgeWhoIsNotOnTheGoHasNoSlot()
        {
            var go = new Go { Judge1No = 11 };
            var result = new Result { PKID = 5 };

            // Judge 33 matches no Judge property, so a plain Exception is thrown and no slot is
            // written. Reading slot 13 fails the same way, with the result's PKID 5 in the
            // message.
            Exception e = Assert.Throws<Exception>(() => result.AssignScoreForJudge(go, 33, 70, "S"));
            Assert.Contains("Bad judge index", e.Message);
            Assert.Null(result.Score1);
            e = Assert.Throws<Exception>(() => result.GetScoreAndStatus(13, out double score, out string status));
            Assert.Equal("Bad judge index in result 5", e.Message);
        }

        [Fact]
        public void RoundsAreLabelledFromTheStartingLevel()
        {
            // A label depends on FinalLevel relative to the starting level passed in. Equal levels
            // give Initial Run, one above gives Semi-Final, and level 0 from a start of 0 gives an
            // empty string.
            Assert.Equal("Initial Run", new Run { FinalLevel = -2 }.Label(-2));
            Assert.Equal("Semi-Final", new Run { FinalLevel = -1 }.Label(-2));
            Assert.Equal("", new Run { FinalLevel = 0 }.Label(0));
            Assert.Equal("2nd Runoff", Run.FinalLevelAsString(2, -1));
            Assert.Equal("Finals", Run.FinalLevelAsString(-4, -5));
            Assert.Equal("8th Semi", Draw.FinalLevelAsString(-3));
            Assert.Equal("Finals", Draw.FinalLevelAsString(1));
            Assert.Equal("Qtr Final", Result.FinalLevelAsString(-2));
        }

        [Fact]
        public void TabletCutsCountFromTheStartingLevel()
        {
            // The cut is the distance above the start: -1 - (-2) = 1 and 0 - (-2) = 2.
            // LegacyTabletCutToFinalLevel goes back by adding the start: 1 + 0 = 1 and 1 + (-2) =
            // -1.
            Assert.Equal(1, Run.LegacyTabletCut(-1, -2));
            Assert.Equal(2, Run.LegacyTabletCut(0, -2));
            Assert.Equal(1, Run.LegacyTabletCutToFinalLevel(1, 0));
            Assert.Equal(-1, Run.LegacyTabletCutToFinalLevel(1, -2));
        }

        [Fact]
        public void ZeroAndNullAreNoShowDatabaseId()
        {
            // Only a non-null, non-zero id counts as existing: null and 0 give false, and 7 gives
            // true.
            Assert.False(((int?)null).IdExistsInShowDB());
            Assert.False(((int?)0).IdExistsInShowDB());
            Assert.True(((int?)7).IdExistsInShowDB());
        }

        [Fact]
        public void TheShowContextsMapsBuildAModel()
        {
            // The context itself opens the Access file, so only its OnModelCreating is called.
            var builder = new DbModelBuilder();
            // GetUninitializedObject skips every constructor, and reflection reaches the
            // non-public OnModelCreating to apply the context's fluent mappings to the builder.
            object context = FormatterServices.GetUninitializedObject(typeof(ShowContext));
            typeof(ShowContext).GetMethod("OnModelCreating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(context, new object[] { builder });
            // The T of each DbSet<T> property is registered, so the model covers the same entities
            // the context exposes.
            foreach (PropertyInfo set in typeof(ShowContext).GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>)))
            {
                builder.RegisterEntityType(set.PropertyType.GetGenericArguments()[0]);
            }

            // Building against SqlClient provider info needs no connection, and Compile makes an
            // invalid mapping fail at this point.
            DbModel model = builder.Build(new DbProviderInfo("System.Data.SqlClient", "2008"));
            model.Compile();

            // Go must carry a ClsXRefPKID column in the store model, and Person must have the
            // single key PersonNo.
            Assert.Contains(model.StoreModel.EntityTypes, t => t.Name == "Go" && t.Properties.Any(p => p.Name == "ClsXRefPKID"));
            Assert.Contains(model.ConceptualModel.EntityTypes, t => t.Name == "Person" && t.KeyProperties.Single().Name == "PersonNo");
        }
    }
}
