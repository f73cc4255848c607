/*
 * Compares AccGraphicModel items by PartDetailId alone, so collections and LINQ operators that
 * take a comparer treat models with the same id as duplicates.
 */
using System.Collections.Generic;
using ZalvaVel.Epc.Events.Models;

namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class HorPartCodeCompare : IEqualityComparer<AccGraphicModel>
    {

        public bool Equals(AccGraphicModel x, AccGraphicModel y)
        {
            if (x == null)
                return y == null;
            // All other fields are ignored; two models with equal ids count as the same item.
            return x.PartDetailId == y.PartDetailId;
        }


        public int GetHashCode(AccGraphicModel obj)
        {
            if (obj == null) return 0;
            // Hashing the string form of the same id keeps the hash in step with Equals. A null
            // object hashes to 0.
            return obj.PartDetailId.ToString().GetHashCode();
        }

    }
}
