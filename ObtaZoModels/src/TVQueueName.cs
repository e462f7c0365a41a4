/*
 * Plain data row for a TV queue: ID, name, optional display offset and display options text.
 */
using System;

namespace ObtaZo.Models
{
    public class TVQueueName
    {
        public int QueueID { get; set; }
        public string QueueName { get; set; }
        public Nullable<int> displayoffset { get; set; }
        public string DisplayOptions { get; set; }
    }
}
