/*
 * Carries one producer's data as plain auto-properties with no behavior. AgencyId and OfficeId tie
 * it to its agency and office, and unlike the two other entity types its members are not virtual,
 * so derived types cannot override them.
 */
using System;

namespace CysaRio.AlmeLio.Entities
{
  public class Producer : Framework.Entities.IProducer
  {
    public int ProducerId { get; set; }
    public int AgencyId { get; set; }
    public int OfficeId { get; set; }
    public int AuthorityProfileId { get; set; }
    public string ProducerCode { get; set; }
    public string CellPhone { get; set; }
    public string OfficePhone { get; set; }
    public string Email { get; set; }
    public bool IsEnabled { get; set; }
    public bool IsDeleted { get; set; }
    public bool IsDefaultProducer { get; set; }
    public string Login { get; set; }
    public string Password { get; set; }
    /// <summary>
    /// Non-nullable, so an unset value reads as default(DateTimeOffset).
    /// </summary>
    public DateTimeOffset DateAdded { get; set; }
    public DateTimeOffset LastModified { get; set; }
    public string DisplayName { get; set; }
    public string Uuid { get; set; }
    public int StatusId { get; set; }
    public string ProducerNumber { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public bool InheritAgencyCode { get; set; }
    public bool IsDefault { get; set; }
  }
}
