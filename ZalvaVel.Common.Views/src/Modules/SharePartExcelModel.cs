/*
 * A flat row of sequence number, part id, name, spec, brand, amount and price, all plain settable
 * properties.
 */
using System;

namespace ZalvaVel.Common.Views.Modules
{
    public class SharePartExcelModel
    {
        public Int32 No { get; set; }

        public string PartId { get; set; }

        public string PartName { get; set; }

        public string Spec { get; set; }

        public string BrandName { get; set; }

        public Decimal Amount { get; set; }

        public Decimal Price { get; set; }
    }
}
