/*
 * Notes prior damage on a vehicle, with a description, a whole-number estimate, a soft-delete flag
 * and timestamps.
 */
using CysaRio.Framework.Entities;
using System;

namespace CysaRio.AlmeLio.Entities
{
    public class ExistingDamage : IExistingDamage
    {
        public int ExistingDamageId { get; set; }
        public int VehicleId { get; set; }
        /// <summary>
        /// The estimate is an int, so fractional amounts are not kept.
        /// </summary>
        public int DamageEstimate { get; set; }
        public string DamageDescription { get; set; }
        public bool IsDeleted { get; set; }
        public DateTime DateAdded { get; set; }
        public DateTime LastModified { get; set; }
    }
}
