using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// Stock query reply. total and code stay strings, so compare code as text, for example "000"
    /// or "442", not as a number.
    /// </summary>
    public class JQRStockMasterModel
    {
        /// <summary>
        /// 总条数
        /// </summary>
        public string total { get; set; }

        /// <summary>
        /// 介绍
        /// </summary>
        public string message { get; set; }

        /// <summary>
        /// 查询的时间戳
        /// </summary>
        public string timestamp { get; set; }

        /// <summary>
        /// 000成功 442代表无库存
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// Result rows; with code 442 expect no stock rows, and the list may also be null.
        /// </summary>
        public List<StockData_Model> data { get; set; }
        
    }


    /// <summary>
    /// One stock row. Price and stock quantity are strings and need parsing before arithmetic.
    /// </summary>
    public class StockData_Model
    {
        /// <summary>
        /// No is not in the server field style and looks set by the client for row numbering.
        /// </summary>
        public int No { get; set; }

        /// <summary>
        /// 配件id
        /// </summary>
        public string prod_id { get; set; }

        /// <summary>
        /// 配件名称
        /// </summary>
        public string prod_name { get; set; }

        /// <summary>
        /// oe号
        /// </summary>
        public string oe_number { get; set; }

        /// <summary>
        /// 配件品牌
        /// </summary>
        public string prod_brand { get; set; }

        /// <summary>
        /// 配件质量
        /// </summary>
        public string prod_quality { get; set; }

        /// <summary>
        /// 计量单位
        /// </summary>
        public string prod_uom { get; set; }

        /// <summary>
        /// 原产地
        /// </summary>
        public string prod_place { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string prod_note { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public string price { get; set; }

        /// <summary>
        /// 库存
        /// </summary>
        public string stock_qty { get; set; }

        /// <summary>
        /// 车辆品牌
        /// </summary>
        public string veh_brand { get; set; }

        /// <summary>
        /// 车辆品牌二级车款
        /// </summary>
        public string veh_vehicle { get; set; }

        /// <summary>
        /// 供应商ID
        /// </summary>
        public string seller_id { get; set; }

        /// <summary>
        /// 供应商名称
        /// </summary>
        public string seller_name { get; set; }

        /// <summary>
        /// 供应商城市
        /// </summary>
        public string seller_city { get; set; }

        /// <summary>
        /// 供应商电话
        /// </summary>
        public string seller_contact { get; set; } 
    }
}
