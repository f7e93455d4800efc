/*
 * Names one symbol on a vehicle as a string name and value with a VehicleSymbolType from the
 * framework enums, linked by VehicleId, with soft delete and audit timestamps.
 */
using System;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Enums;

namespace CysaRio.AlmeLio.Entities
{
    public class VehicleSymbol : IVehicleSymbol
    {
        public virtual int VehicleSymbolId { get; set; }
        public virtual int VehicleId { get; set; }
        public virtual string Name { get; set; }
        public virtual string Value { get; set; }
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }        
        public virtual VehicleSymbolType VehicleSymbolTypeId { get; set; }
        public virtual bool IsDeleted { get; set; }
    }
}
