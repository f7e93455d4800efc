/*
 * Records one electronic signature on a quote: its key, signature text, the signer's IP address
 * and the time of signing, with UTC offset.
 */
using CysaRio.Framework.Entities;
using System;

namespace CysaRio.AlmeLio.Entities
{
    public class ESignature : IESignature
    {
        public int ESignatureId { get; set; }

        public int QuoteId { get; set; }

        public string Key { get; set; }

        public string Signature { get; set; }

        public string IPAddress { get; set; }

        public DateTimeOffset SignedOn { get; set; }
    }
}
