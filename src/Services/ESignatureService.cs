/*
 * Serves e-signature requests by passing request data to a persistence layer and placing the
 * result in a response obtained from the service locator, marked successful. Success is set only
 * after the persistence call returns.
 */
using System.Collections.Generic;
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Services;

namespace CysaRio.AlmeLio.Services
{
    public class ESignatureService : IESignatureService
    {
        /// <summary>
        /// Resolved once per service instance when it is constructed, whereas the static locator
        /// below is fetched once for the type.
        /// </summary>
        private readonly IESignaturePersistence persistence = ServiceLocator.Instance().GetService<IESignaturePersistence>();
        private readonly static IServiceLocator Locator = ServiceLocator.Instance();

        public IServiceResponse GetSignatures(IServiceRequest request)
        {
            // Signatures are looked up by the quote id carried in the request data.
            List<IESignature> signatures = persistence.GetSignatures(request.Data.QuoteId);
            var response = Locator.GetService<IServiceResponse>();

            response.Data.ESignatures = signatures;
            response.Success = true;

            return response;
        }

        public IServiceResponse InsertESignature(IServiceRequest request)
        {
            int signatureId = persistence.InsertESignature(request.Data.ESignature);
            var response = Locator.GetService<IServiceResponse>();

            response.Data.ESignatureId = signatureId;
            response.Success = true;

            return response;
        }
    }
}
