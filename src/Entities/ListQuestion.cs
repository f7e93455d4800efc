/*
 * Describes one question on a program's question list: its code, text and number, whether a
 * comment or validation applies, and a boolean answer. Unlike most entities here, its properties
 * are not virtual.
 */
using System;
using CysaRio.Framework.Entities;

namespace CysaRio.AlmeLio.Entities
{
    public class ListQuestion : IQuestion
    {        
        public int QuestionListId { get; set; }       

        public string Code { get; set; }
        public string Question { get; set; }
        public bool IsProducer { get; set; }
        public DateTime DateAdded { get; set; }
        public DateTime LastModified { get; set; }
        public int ProgramId { get; set; }
        public bool RequiresComment { get; set; }
        public bool CommentOn { get; set; }
        public bool RequiresValidation { get; set; }
        public bool ValidateOn { get; set; }
        /// <summary>
        /// A plain bool that defaults to false, unlike the nullable Answer on UnderwritingQuestion.
        /// </summary>
        public bool Answer { get; set; }
        public int QuestionNumber { get; set; }
    }
}
