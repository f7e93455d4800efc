/*
 * Carries criteria for finding quotes by id, insured name, start date, producer code and
 * endorsement status. FromDate is an int rather than a date, and no property is virtual.
 */
using System;
using CysaRio.Framework.Entities;

namespace CysaRio.AlmeLio.Entities
{
    public class QuoteSearchRequest : IQuoteSearchRequest
    {
        public int QuoteId { get; set; }
        public string InsuredFirstName { get; set; }
        public string InsuredLastName { get; set; }
        public DateTime QuoteStarted { get; set; }
        public string ProducerCode { get; set; }
        public bool IsEndorsement { get; set; }
        public int FromDate { get; set; }
    }
}
