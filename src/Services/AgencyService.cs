/*
 * Exposes save and lookup calls for agencies, agency offices and producers, reading keys or
 * entities from request.Data and passing them to one persistence object that each instance takes
 * from the service locator when it is created. Save methods hand the entity over and report
 * success. Select and search methods copy the persistence result into the Data of a new response.
 * Only GetDefaultProducer checks its result and can report failure. None of the methods catch
 * exceptions, so any error thrown by persistence reaches the caller.
 */
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Services;
using System.Collections.Generic;

namespace CysaRio.AlmeLio.Services
{
    public class AgencyService : IAgencyService
    {
        /// <summary>
        /// Shared by every instance; only GetDefaultProducer uses it, to build its response.
        /// </summary>
        private static IServiceLocator Locator = ServiceLocator.Instance();
        /// <summary>
        /// Resolved once per instance at construction, so every method on an instance shares this
        /// persistence object.
        /// </summary>
        private readonly IAgencyPersistence persistence = ServiceLocator.Instance().GetService<IAgencyPersistence>();

        /// <summary>
        /// Success is set without looking at any outcome from persistence; a failed save shows up
        /// only as an exception.
        /// </summary>
        public virtual IServiceResponse SaveAgency(IServiceRequest request) {
            persistence.SaveAgency(request.Data.Agency);
            return new ServiceResponse { Success = true };
        }

        public virtual IServiceResponse SaveAgencyOffice(IServiceRequest request)
        {
            persistence.SaveAgencyOffice(request.Data.AgencyOffice);
            return new ServiceResponse { Success = true };
        }

        public virtual IServiceResponse SaveProducer(IServiceRequest request)
        {
            persistence.SaveProducer(request.Data.Producer);
            return new ServiceResponse { Success = true };
        }


        public virtual IServiceResponse SelectAgency(IServiceRequest request) {
            // Both id and code are handed on together; if persistence returns null, the response
            // still carries Success true with a null Agency.
            IAgency agency = persistence.SelectAgency(request.Data.agencyId, request.Data.agencyCode);
            IServiceResponse response = new ServiceResponse();
            response.Data.Agency = agency;
            response.Success = true;
            return response;
        }

        public virtual IServiceResponse SelectAgencyOffice(IServiceRequest request)
        {
            // The agency id travels with the office id and code, so persistence can narrow the
            // office lookup to one agency.
            IAgencyOffice agencyOffice = persistence.SelectAgencyOffice(request.Data.agencyOfficeId, request.Data.agencyOfficeCode, request.Data.agencyId);
            IServiceResponse response = new ServiceResponse();
            response.Data.AgencyOffice = agencyOffice;
            response.Success = true;
            return response;
        }

        public virtual IServiceResponse SelectAgencyOfficesByAgencyId(IServiceRequest request)
        {
            List<IAgencyOffice> agencyOffices = persistence.SelectAgencyOfficesByAgencyId(request.Data.agencyId);
            IServiceResponse response = new ServiceResponse();
            response.Data.AgencyOffices = agencyOffices;
            response.Success = true;
            return response;
        }

        public virtual IServiceResponse SelectProducer(IServiceRequest request)
        {
            // Four keys go to persistence; as with the other lookups, a null producer is still
            // reported as a success.
            IProducer producer = persistence.SelectProducer(request.Data.producerId, request.Data.producerCode, request.Data.agencyId, request.Data.officeId);
            IServiceResponse response = new ServiceResponse();
            response.Data.Producer = producer;
            response.Success = true;
            return response;
        }

        public virtual IServiceResponse SelectProducersByAgencyId(IServiceRequest request)
        {
            List < IProducer > producers= persistence.SelectProducersByAgencyId(request.Data.agencyId);
            IServiceResponse response = new ServiceResponse();
            response.Data.Producers = producers;
            response.Success = true;
            return response;
        }

        public virtual IServiceResponse SelectProducersByOfficeId(IServiceRequest request)
        {
            List<IProducer> producers = persistence.SelectProducersByOfficeId(request.Data.officeId);
            IServiceResponse response = new ServiceResponse();
            response.Data.Producers = producers;
            response.Success = true;
            return response;
        }

        /// <summary>
        /// Unlike the methods above, this one is not virtual, so a subclass cannot override it.
        /// </summary>
        public IServiceResponse SearchProducers(IServiceRequest request)
        {
            // The seven criteria are passed by position, so their order here must match the
            // persistence signature.
            List<IProducer> producers = persistence.SearchProducers(request.Data.ProducerCode, request.Data.OfficeLocationCode, request.Data.AgencyCode, request.Data.AgencyName, request.Data.Region, request.Data.ProducerName, request.Data.Status);
            IServiceResponse response = new ServiceResponse();
            response.Data.Producers = producers;
            response.Success = true;
            return response;
        }

        public IServiceResponse GetDefaultProducer(IServiceRequest request)
        {
            // The response is resolved from the locator rather than created with new, so its
            // concrete type depends on what is registered.
            IServiceResponse response = Locator.GetService<IServiceResponse>();
            string code = request.Data.Code;
            IProducer producer = persistence.GetDefaultProducer(code);
            // A null producer means there is no default for the code; the caller then gets Success
            // false and the message, with Data.Producer left unset.
            if (producer != null)
            {
                response.Data.Producer = producer;
                response.Success = true;
            }
            else
            {
                response.Success = false;
                response.Message = "Producer not found";
            }
            return response;
            }
    }
}
