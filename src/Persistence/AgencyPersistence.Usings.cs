using Dapper;
using CysaRio.AlmeLio.Extensions;
using CysaRio.Framework.Persistence;
using System.Data.SqlClient;
using CysaRio.Security;
using CysaRio.Utils.Dapper;
using O365.Utils;
using GetService = CysaRio.Framework.Business.BusinessFactory;
using IAgency = CysaRio.Framework.Entities.IAgency;
using IAgencyOffice = CysaRio.Framework.Entities.IAgencyOffice;

namespace CysaRio.AlmeLio.Persistence
{
  public partial class AgencyPersistence : AbstractPersistence, IAgencyPersistence
  {
  }
}
