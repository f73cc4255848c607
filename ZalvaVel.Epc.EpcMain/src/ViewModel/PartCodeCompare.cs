/*
 * Decides when two accessory graphic rows count as duplicates, for use wherever an
 * IEqualityComparer is accepted; the rule depends on the global scrap-query flag and on flg.
 */
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.Infrastructure.Base;
using System.Collections.Generic;
using System.Windows;
namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    class PartCodeCompare : IEqualityComparer<AccessoriesGraphicModel>
    {
        /// <summary>
        /// A value of 1 compares detail id plus position; any other value compares the detail id
        /// alone.
        /// </summary>
        int flg = 0;
        public PartCodeCompare(int flg = 0)
        {
            this.flg = flg;
        }

        public bool Equals(AccessoriesGraphicModel x, AccessoriesGraphicModel y)
        {
            if (x == null)
                return y == null;
            if (!EpcGlobal.Instance.IsDaldaraQueryFromScrap)
            {
                if (this.flg == 1)
                {
                    // Joins both values as text, so id 12 with position 3 gives "123".
                    return string.Format("{0}{1}", x.PartDetailId, x.Pots_Number) == string.Format("{0}{1}", y.PartDetailId, y.Pots_Number);
                }
                return x.PartDetailId == y.PartDetailId;
            }
            else
            {
                // Scrap rows match on part code followed by position instead.
                return string.Format("{0}{1}", x.PartCode, x.Pots_Number) == string.Format("{0}{1}", y.PartCode, y.Pots_Number);
            }
        }

        /// <summary>
        /// Reads the same global flag as Equals, so it must not change while a hashed collection
        /// built with this comparer is in use.
        /// </summary>
        public int GetHashCode(AccessoriesGraphicModel obj)
        {
            if (obj == null)
                return 0;
            // Scrapped-part rows are equal by part code and position, so they hash by those too.
            return EpcGlobal.Instance.IsDaldaraQueryFromScrap ? string.Format("{0}{1}", obj.PartCode, obj.Pots_Number).GetHashCode() : obj.PartDetailId.ToString().GetHashCode();
        }
    } 
}
