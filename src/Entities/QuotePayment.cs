/*
 * Another payment record for a quote, close to Payment, but with DateProcessed as a plain
 * DateTime, a non-nullable DateAdded and no recurring-payment fields.
 */
using System;
using CysaRio.Framework.Entities;

namespace CysaRio.AlmeLio.Entities
{
    public class QuotePayment : IQuotePayment
    {
        public virtual int PaymentId { get; set; }
        public virtual int QuoteId { get; set; }
        public virtual int PaymentMethodId { get; set; }
        public virtual decimal Amount { get; set; }
        public virtual DateTime DateProcessed { get; set; }
        public virtual string Token { get; set; }
        public virtual string Note { get; set; }
        public virtual bool Success { get; set; }
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }        
        public virtual string RemoteAddress { get; set; }
    }
}
