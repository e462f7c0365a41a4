/*
 * Show command with a numeric code from the Command enum. Submit stamps the submission time, adds
 * the command to the ShowContext's ShowCommands set and saves at once.
 */
using System;

namespace ObtaZo.Models
{
    public class ShowCommand : CommandBase
    {
        public enum Command
        {
            AddEntry = 1100,
            AddEntryUnknownExhib = 1110,
            ChangeRider = 1200,
            ChangeRiderUnknownExhib = 1210,
            MoveEntry = 1300,
            SetGateState = 1500
        }

        /// <summary>
        /// CommandCd is stored as a plain int, so it can hold values outside the enum.
        /// </summary>
        public int CommandCd { get; set; }

        /// <summary>
        /// The parameterless constructor lets Entity Framework materialize rows; CommandCd stays 0,
        /// which matches no Command member.
        /// </summary>
        public ShowCommand()
        {

        }

        public ShowCommand(Command command)
        {
            CommandCd = (int)command;
        }

        protected void AddCommand(ShowContext context)
        {
            context.ShowCommands.Add(this);
        }

        public void Submit(ShowContext context)
        {
            DoSubmit(context);
        }
      

        /// <summary>
        /// SubmittedAt is set before the add because CommandBase marks it [Required]. SaveChanges
        /// saves this command together with any other pending changes in the context.
        /// </summary>
        private void DoSubmit(ShowContext context)
        {
            SubmittedAt = DateTime.Now;
            AddCommand(context);
            context.SaveChanges();
        }
    }
}
