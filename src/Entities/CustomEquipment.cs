/*
 * Lists one piece of added equipment on a vehicle by description and value, linked through
 * VehicleId, with an identifier, soft-delete flag and timestamps.
 */
using CysaRio.Framework.Entities;
using System;

namespace CysaRio.AlmeLio.Entities
{
    public class CustomEquipment : ICustomEquipment
    {
        public virtual int CustomEquipmentId { get; set; }
        public virtual int VehicleId { get; set; }
        public virtual string ItemDescription { get; set; }
        public virtual decimal ItemValue { get; set; }
        public virtual bool IsDeleted { get; set; }
        public virtual string Uuid { get; set; }
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }
    }
}
