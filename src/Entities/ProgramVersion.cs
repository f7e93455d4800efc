/*
 * Ties a version number to a program with the date it takes effect. EffectiveDate carries an
 * offset, while the audit timestamps are plain DateTime values.
 */
using System;
using CysaRio.Framework.Entities;

namespace CysaRio.AlmeLio.Entities
{
    public class ProgramVersion : IProgramVersion
    {
        public virtual int ProgramVersionId { get; set; }
        public virtual int ProgramId { get; set; }
        public virtual int VersionNumber { get; set; }
        public virtual DateTimeOffset EffectiveDate { get; set; }
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }
    }
}
