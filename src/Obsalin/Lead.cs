/*
 * The rows that a run keeps in its AppSession: an ad to read (LeadTarget), the lead made from its
 * seller (Lead), and a log line (Log).
 */
using System;

namespace Obsalin
{
    public class Lead
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public string Name { get; set; }

        public string Phone { get; set; }

        public string City { get; set; }
    }

    public class LeadTarget
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public string Url { get; set; }
    }

    public class Log
    {
        public DateTime Time { get; set; }

        public string Message { get; set; }
    }
}
