/*
 * Plain data row with a PKID, an optional team number, a team code and a team name.
 */
using System;

namespace ObtaZo.Models
{
    public class TeamInfo
    {
        public int PKID { get; set; }
        public Nullable<int> TeamNo { get; set; }
        public string TeamCode { get; set; }
        public string TeamName { get; set; }
    }
}
