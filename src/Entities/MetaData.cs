/*
 * Stores one name/value pair as strings, attached to a parent record by ParentId, with a
 * soft-delete flag; ParentId is a plain int and does not say which kind of record it points to.
 */
using System;
using CysaRio.Framework.Entities;

namespace CysaRio.AlmeLio.Entities
{
    public class MetaData : IMetaData
    {
        public virtual int MetaDataId { get; set; }
        public virtual int ParentId { get; set; }
        public virtual string DataName { get; set; }
        public virtual string DataValue { get; set; }

        public virtual bool IsDeleted { get; set; }
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }        
    }
}
