/*
 * Names one program by id, with audit timestamps; quotes, question lists and payment plan list
 * items refer to it through ProgramId.
 */
using System;
using CysaRio.Framework.Entities;

namespace CysaRio.AlmeLio.Entities
{
    public class Program : IProgram
    {
        public virtual int ProgramId { get; set; }
        public virtual string ProgramName { get; set; }
        public virtual DateTime DateAdded { get; set; }
        public virtual DateTime LastModified { get; set; }        
    }
}
