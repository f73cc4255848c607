using System;
using System.Collections.Generic;
using System.Linq;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.SelfSale.Models
{
    /// <summary>
    /// Prices a self-sale row from the price regions the server sends (getselfpriceregions). The
    /// price is per month; a period given in days is turned into months of monthDays days. The
    /// region whose MinMonth..MaxMonth (inclusive) holds the months scales the total by its
    /// FloatingRate and grants its FreeDays; a period outside every region is charged in full with
    /// no free days.
    /// </summary>
    public class PriceRegion
    {
        private static readonly PriceRegion instance = new PriceRegion();

        public static PriceRegion Instance
        {
            get { return instance; }
        }

        public List<SelfSalePriceRegionExtend> PriceRegionList { get; } = new List<SelfSalePriceRegionExtend>();

        public decimal GetTotalPrice(int count, decimal price, int days, int monthDays)
        {
            return GetTotalPrice(count, price, (decimal)days / monthDays);
        }

        /// <summary>
        /// count x price x months x rate, to the cent.
        /// </summary>
        public decimal GetTotalPrice(int count, decimal price, decimal months)
        {
            SelfSalePriceRegionExtend region = Find(months);
            return Math.Round(count * price * months * (region != null ? region.FloatingRate : 1m), 2);
        }

        public int GetFreeDays(int days, int monthDays)
        {
            return GetFreeDays((decimal)days / monthDays);
        }

        public int GetFreeDays(decimal months)
        {
            SelfSalePriceRegionExtend region = Find(months);
            return region != null ? region.FreeDays : 0;
        }

        private SelfSalePriceRegionExtend Find(decimal months)
        {
            return PriceRegionList.FirstOrDefault(r => r.MinMonth <= months && months <= r.MaxMonth);
        }
    }
}
