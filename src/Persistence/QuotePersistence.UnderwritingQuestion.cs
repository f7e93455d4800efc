using System.Data;
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Helpers;

namespace CysaRio.AlmeLio.Persistence
{
    public partial class QuotePersistence : AbstractPersistence, IQuotePersistence
    {
        public virtual IUnderwritingQuestion BuildUnderwritingQuestion(DataRow row)
        {
            dynamic resultQuery = row.AsDynamic();
            var result = ServiceLocator.Instance().GetService<IUnderwritingQuestion>();

            if (!row.IsNullOrMissing("UnderwritingQuestionId"))
            {
                result.UnderwritingQuestionId = resultQuery.UnderwritingQuestionId;
            }
            if (!row.IsNullOrMissing("QuoteId"))
            {
                result.QuoteId = resultQuery.QuoteId;
            }
            if (!row.IsNullOrMissing("QuestionListId"))
            {
                result.QuestionListId = resultQuery.QuestionListId;
            }
            if (!row.IsNullOrMissing("Answer"))
            {
                result.Answer = resultQuery.Answer;
            }
            if (!row.IsNullOrMissing("Comments"))
            {
                result.Comments = resultQuery.Comments;
            }
            if (!row.IsNullOrMissing("IsDeleted"))
            {
                result.IsDeleted = resultQuery.IsDeleted;
            }
            if (!row.IsNullOrMissing("DateAdded"))
            {
                result.DateAdded = resultQuery.DateAdded;
            }
            if (!row.IsNullOrMissing("LastModified"))
            {
                result.LastModified = resultQuery.LastModified;
            }
            if (!row.IsNullOrMissing("IsProducer"))
            {
                result.IsProducer = resultQuery.IsProducer;
            }

            return result;
        }
    }
}
