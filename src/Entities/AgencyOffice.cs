/*
 * Carries one office's data as settable properties exposed through IAgencyOffice, ILocation and
 * IAddressable. It keeps two address sets, the Address1/City/State/PostalCode group and the
 * Mailing-prefixed group, each with its own coordinates, and no code here links or copies one to
 * the other. AgencyId ties the office to its agency, and the Producers list holds the office's
 * IProducer items, which carry an OfficeId back.
 */
using System;
using System.Collections.Generic;
using CysaRio.Framework;
using CysaRio.Framework.Entities;

namespace CysaRio.AlmeLio.Entities
{
  public class AgencyOffice : IAgencyOffice, ILocation, IAddressable
  {
    public virtual int OfficeId { get; set; }
    public virtual int AgencyId { get; set; }
    public virtual string OfficeCode { get; set; }
    public virtual string OfficeName { get; set; }
    public virtual string PrimaryContact { get; set; }
    public virtual string PrimaryContactEmail { get; set; }
    public virtual string OfficeFax { get; set; }
    public virtual string MailingAddress1 { get; set; }
    public virtual string MailingAddress2 { get; set; }
    public virtual string MailingCity { get; set; }
    public virtual string MailingState { get; set; }
    public virtual string MailingZip { get; set; }
    public virtual bool IsEnabled { get; set; }
    public virtual int LocationId { get; set; }
    public virtual int LocationNumber { get; set; }
    public virtual int QuoteId { get; set; }
    public virtual bool IsDeleted { get; set; }
    public virtual string VerifiedHash { get; set; }
    public virtual string GeoCodeHash { get; set; }
    public virtual string Uuid { get; set; }
    /// <summary>
    /// Non-nullable, unlike the agency's dates, so an unset value reads as default(DateTimeOffset)
    /// rather than null.
    /// </summary>
    public virtual DateTimeOffset DateAdded { get; set; }
    public virtual DateTimeOffset LastModified { get; set; }
    public virtual bool VerificationOverride { get; set; }
    public virtual string Address1 { get; set; }
    public virtual string Address2 { get; set; }
    public virtual string City { get; set; }
    public virtual string County { get; set; }
    public virtual string State { get; set; }
    public virtual string PostalCode { get; set; }
    /// <summary>
    /// A plain double, so an office with no coordinates set reads 0 rather than a missing value.
    /// </summary>
    public virtual double Latitude { get; set; }
    public virtual double Longitude { get; set; }
    public virtual string ZipFour { get; set; }
    public virtual string OfficePhone { get; set; }

    [System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "CollectionNeverQueried.Global")]
    public virtual List<IProducer> Producers { get; set; }
    public virtual int StatusId { get; set; }
    public virtual int RegionId { get; set; }
    public virtual string MailingZipFour { get; set; }
    public virtual string MailingCounty { get; set; }
    public virtual double MailingLatitude { get; set; }
    public virtual double MailingLongitude { get; set; }
    public virtual string MailingPhoneNumber { get; set; }
    public virtual string MailingFaxNumber { get; set; }
    public virtual bool InheritAgencyCode { get; set; }
    public virtual bool IsDefault { get; set; }
    public virtual int AuthorityProfileId { get; set; }

    /// <summary>
    /// Every call throws NotSupportedException whatever the argument, so code comparing addresses
    /// through IAddressable cannot use an AgencyOffice for it.
    /// </summary>
    public bool SameAddress(IAddressable address2)
    {
      throw new NotSupportedException();
    }
  }
}
