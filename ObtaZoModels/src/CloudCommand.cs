/*
 * Reads pending cloud commands from the show's Access database and turns each row into a
 * CloudCommand object. FindCommands builds its connection from MyExtensions.DBConnectionString. It
 * selects every CloudCommands row that has no matching CloudCommandsProcessed row and returns them
 * oldest first, so a command drops out of later results once a processed row points at it.
 * Nullable argument columns get fixed fill-in values while each row is read. AddCommand takes a
 * different path and attaches an instance to a ShowContext's CloudCommands collection.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using FWUtils;


namespace ObtaZo.Models {
    public class CloudCommand : CommandBase 
    {
        /// <summary>
        /// Command code strings of the kind read into CommandCd from the commandCd column; a row
        /// carries the string value, not the constant name.
        /// </summary>
        public const string CMD_ACTIVITIES_RDY= "ActivitiesRdy";
        public const string CMD_ADD_ACTIVITY = "AddActivity";
        public const string CMD_ENTRY_ORDERING_RDY = "EntryOrdingRdy";
        public const string CMD_IND_RSLT_SET_RDY = "IndRsltSetRdy";
        public const string CMD_GRP_RSLT_SET_RDY = "GrpRsltSetRdy";
        public const string CMD_CALC_RSLT_RDY = "CalcRsltRdy";
        public const string CMD_GO_FNL_RLSTS_RDY = "GoFnlRsltsRdy";

        public CloudCommand() : base() { }

        public string CommandCd { get; set; }
        public string MainEventGuid { get; set; }
        /// <summary>
        /// Adds this instance to the context's CloudCommands collection and does not touch the
        /// OleDb path used by FindCommands; being protected, it can only be called from
        /// CloudCommand and types derived from it.
        /// </summary>
        protected void AddCommand(ShowContext context)
        {
            context.CloudCommands.Add(this);
        }

        /// <summary>
        /// Opens a new OleDb connection on every call and returns a newly built list, which is
        /// empty when no unprocessed command exists.
        /// </summary>
        public static IList<CloudCommand> FindCommands(ShowContext showContext)
        {
            
            string connectionString = MyExtensions.DBConnectionString();
            var conn = new OleDbConnection(connectionString);
            List<CloudCommand> cloudCommands = new List<CloudCommand>();

            using (conn)
            {
                // The LEFT JOIN with the IS NULL test keeps only commands that lack a
                // CloudCommandsProcessed row, and ORDER BY SubmittedAt puts the oldest first. The
                // column order here fixes the ordinals 0 to 15 used by the reader below, so adding
                // or moving a column means renumbering every Get call.
                var cmdStr = "SELECT " +
                             "cloudCommands.Pkid, commandCd, submittedAt, ArgInt0, ArgInt1, ArgInt2, ArgInt3, ArgInt4, ArgInt5, " +
                             "     ArgStr0, ArgStr1, ArgStr2, ArgStr3, ArgStr4, ArgStr5, MainEventGuid " +
                             "FROM CloudCommands " +
                             "LEFT JOIN CloudCommandsProcessed ON CloudCommands.PKID = CloudCommandsProcessed.CloudCommandsPKID " +
                             "WHERE CloudCommandsProcessed.PKID IS NULL ORDER BY CloudCommands.SubmittedAt";
                var cmd = new OleDbCommand(cmdStr, conn);
                conn.Open();
                var reader = cmd.ExecuteReader();
                if (reader.HasRows) {
                    while (reader.Read()) {
                        var cloudCommand = new CloudCommand();
                        // Pkid, CommandCd and SubmittedAt are read without null checks, so a null in
                        // those columns throws.
                        cloudCommand.Pkid = reader.GetInt32(0);
                        cloudCommand.CommandCd = reader.GetString(1);
                        cloudCommand.SubmittedAt = reader.GetDateTime(2);
                        // A null integer argument becomes 0, so a stored 0 and a missing value
                        // look the same to callers.
                        cloudCommand.ArgInt0 = reader.IsDBNull(3) ? 0 : reader.GetInt32(3);
                        cloudCommand.ArgInt1 = reader.IsDBNull(4) ? 0 : reader.GetInt32(4);
                        cloudCommand.ArgInt2 = reader.IsDBNull(5) ? 0 : reader.GetInt32(5);
                        cloudCommand.ArgInt3 = reader.IsDBNull(6) ? 0 : reader.GetInt32(6);
                        cloudCommand.ArgInt4 = reader.IsDBNull(7) ? 0 : reader.GetInt32(7);
                        cloudCommand.ArgInt5 = reader.IsDBNull(8) ? 0 : reader.GetInt32(8);
                        // A null string argument becomes the text "X" rather than null or empty,
                        // so a missing value cannot be told apart from a stored "X".
                        cloudCommand.ArgStr0 = reader.IsDBNull(9) ? "X" : reader.GetString(9);
                        cloudCommand.ArgStr1 = reader.IsDBNull(10) ? "X" : reader.GetString(10);
                        cloudCommand.ArgStr2 = reader.IsDBNull(11) ? "X" : reader.GetString(11);
                        cloudCommand.ArgStr3 = reader.IsDBNull(12) ? "X" : reader.GetString(12);
                        cloudCommand.ArgStr4 = reader.IsDBNull(13) ? "X" : reader.GetString(13);
                        cloudCommand.ArgStr5 = reader.IsDBNull(14) ? "X" : reader.GetString(14); 
                        // Unlike the ArgStr columns, a missing MainEventGuid stays null.
                        cloudCommand.MainEventGuid = reader.IsDBNull(15) ? null : reader.GetString(15);
                        cloudCommands.Add(cloudCommand);
                    }
                }
                else
                {
                    //  Do nothing since list is already empty
                }
                // The reader is closed before the using block disposes the connection.
                reader.Close();
            }
            return cloudCommands;

        }
        
    }}
