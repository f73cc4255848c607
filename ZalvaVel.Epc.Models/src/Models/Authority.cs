/*
 * Plain data holder for one authorization entry: code, name, type and status fields, item code, an
 * amount, a day count, and start and end dates.
 */
using System;

namespace ZalvaVel.Epc.Models.Models
{
    public class Authority
    {
        public int Amount { get; set; }
        public string AuthCode { get; set; }
        public string AuthName { get; set; }
        public string AuthStatus { get; set; }
        public string AuthStatusCode { get; set; }
        public string AuthType { get; set; }
        public DateTime EndDate { get; set; }
        public string ItemCode { get; set; }
        public DateTime StartDate { get; set; }
        public int Validays { get; set; }
    }
}
