/*
 * Carries one agency's data as settable properties with no behavior of its own, exposed through
 * IAgency. Its Offices list holds IAgencyOffice items, and each AgencyOffice carries an AgencyId
 * pointing back, so the two sides of that link are set separately and nothing here keeps them in
 * step.
 */
using System;
using System.Collections.Generic;
using CysaRio.Framework.Entities;

namespace CysaRio.AlmeLio.Entities
{
  public class Agency : IAgency
  {
    public virtual int AgencyId { get; set; }
    public virtual string DisplayName { get; set; }
    public virtual string Uuid { get; set; }
    public virtual string AgencyCode { get; set; }
    public virtual int RegionId { get; set; }
    public virtual int AgencyStatusId { get; set; }
    public virtual int BusinessTypeId { get; set; }
    public virtual string LicenseNumber { get; set; }
    public virtual string TaxId { get; set; }
    /// <summary>
    /// Nullable, so an agency with no recorded value holds null rather than a default DateTime.
    /// </summary>
    public virtual DateTime? EandOExpirationDate { get; set; }
    public virtual string TrustAccountNumber { get; set; }
    public virtual string TrustRoutingNumber { get; set; }
    public virtual string CommissionAccountNumber { get; set; }
    public virtual string CommissionRoutingNumber { get; set; }
    public virtual DateTimeOffset? DateAppointed { get; set; }
    public virtual bool IsDeleted { get; set; }
    public virtual bool IsEnabled { get; set; }
    public virtual DateTimeOffset? DateAdded { get; set; }
    public virtual DateTimeOffset? LastModified { get; set; }


    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "CollectionNeverQueried.Global")]
    public virtual List<IAgencyOffice> Offices { get; set; }

    public virtual string DbaName { get; set; }
    public virtual string PrimaryContactName { get; set; }
    public virtual string Email { get; set; }

    /// <summary>
    /// Unlike every other member here, not virtual, so a derived type cannot override it.
    /// </summary>
    public int AuthorityProfileId { get; set; }
  }
}
