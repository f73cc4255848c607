/*
 * A plain title-and-content pair of strings that raises no change notices.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class PartBaseModel 
    {
        public string Title { get; set; }
        public string Content { get; set; }
    }
}
