/*
 * Holds a quote's payment account: name on the account, account and routing numbers, a token, card
 * last four digits, expiry and card type, with timestamps.
 */
using CysaRio.Framework.Entities;
using System;

namespace CysaRio.AlmeLio.Entities
{
    public class EFTBankAccount : IBankAccount
    {
        public virtual int BankAccountId { get; set; }

        public virtual int QuoteId { get; set; }

        public virtual string NameOnAccount { get; set; }

        public virtual string AccountNumber { get; set; }

        public virtual string RoutingNumber { get; set; }

        public virtual string Token { get; set; }

        public virtual DateTime DateAdded { get; set; }

        public virtual DateTime LastModified { get; set; }

        public virtual string CCLastFourDigits { get; set; }

        /// <summary>
        /// The card expiry is kept as a string, so its format is whatever the writer stored;
        /// nothing here parses it.
        /// </summary>
        public virtual string CCExpirationDate { get; set; }

        public virtual string CardType { get; set; }
    }
}
