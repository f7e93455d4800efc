/*
 * Stores a quote's answer to one listed question, with comments and a producer flag, and holds the
 * question Code beside QuestionListId.
 */
using System;
using CysaRio.Framework.Entities;

namespace CysaRio.AlmeLio.Entities
{
    public class UnderwritingQuestion : IUnderwritingQuestion
    {
        public virtual int UnderwritingQuestionId { get; set; }
        public virtual int QuoteId { get; set; }
        public virtual int QuestionListId { get; set; }
        /// <summary>
        /// Nullable, so an unanswered question stays null rather than reading as false.
        /// </summary>
        public virtual bool? Answer { get; set; }        
        public virtual string Comments { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual bool IsProducer { get; set; }
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }

        public virtual string Code { get; set; }
    }
}
