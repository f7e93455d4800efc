/*
 * Holds a violation record as plain settable properties with no logic of its own, exposed through
 * the IViolation interface.
 */
namespace CysaRio.AlmeLio.Entities
{
    using System;
    using CysaRio.Framework.Entities;

    /// <summary>
    /// Every property is virtual, so a subclass can override any of them; the class does no
    /// validation or defaulting itself.
    /// </summary>
    public class Violation : IViolation
    {
        public virtual int ViolationId { get; set; }
        public virtual int DriverId { get; set; }
        public virtual int SourceId { get; set; }
        public virtual DateTime IncidentDate { get; set; }
        /// <summary>
        /// Unlike IncidentDate, this is nullable, so a record can exist without a conviction date;
        /// it defaults to null.
        /// </summary>
        public virtual DateTime? ConvictionDate { get; set; }
        public virtual int DMVPoints { get; set; }
        public virtual int SeverityId { get; set; }
        public virtual bool CausedBI { get; set; }
        public virtual bool FaultChallenged { get; set; }
        public virtual bool CanChallenge { get; set; }
        /// <summary>
        /// Setting this flag does not change any other property.
        /// </summary>
        public virtual bool IsDeleted { get; set; }
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }
        public virtual string Uuid { get; set; }
        public virtual int ViolationListId { get; set; }
        public virtual string Code { get; set; }
        /// <summary>
        /// No range is enforced here, so values outside 0 to 100 are kept as set.
        /// </summary>
        public virtual int PercentAtFault { get; set; }
        public virtual int Points { get; set; }
        public virtual int ViolationNumber { get; set; }
    }
}
