/*
 * Pairs a part code and an image code with an X and Y position held as doubles.
 */
using System;

namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class EPCPartPositions
    {
        public String Part_Code { get; set; }
        public Double Position_X { get; set; }
        public Double Position_Y { get; set; }
        public String Image_Code { get; set; }
    }
}
