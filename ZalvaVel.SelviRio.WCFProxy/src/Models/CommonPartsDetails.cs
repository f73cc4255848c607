namespace ZalvaVel.SelviRio.WCFProxy.Models
{
  using System;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// 配件资料传输实体对象
  /// </summary>
  [SuppressMessage("StyleCopPlus.StyleCopPlusRules", "SP0107:ConsecutiveStatementsMustNotBeSeparatedByBlankLines", Justification = "Reviewed."), SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1027:TabsMustNotBeUsed", Justification = "Reviewed."), SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "Reviewed.")]
  public class CommonPartsDetails
  {
    /// <summary>
    /// These backing fields only feed plain get/set properties. No validation or change
    /// notification happens on assignment.
    /// </summary>
    private string _Unit, _PartAlias;
    private string associateId, curAssociatedId;
    private bool isChecked;
    private bool _IsAutoEnable;
    /// <summary>
    /// 序号
    /// </summary>
    public int NO { get; set; }

    /// <summary>
    /// 原入库单Id
    /// </summary>
    public String PartsEntryBatchId { get; set; }

    /// <summary>
    /// 仓库Id
    /// </summary>
    public String WarehouseId { get; set; }

    /// <summary>
    /// 仓库名称
    /// </summary>
    public String WarehouseName { get; set; }

    /// <summary>
    /// 货架Id
    /// </summary>
    public String ShelfId { get; set; }

    /// <summary>
    /// 货架名称
    /// </summary>
    public String ShelfName { get; set; }

    /// <summary>
    /// 商品Id
    /// </summary>
    public String PartsEntryId { get; set; }

    /// <summary>
    /// 品牌Id
    /// </summary>
    public String BrandPartId { get; set; }

    /// <summary>
    /// 配件联盟ID
    /// </summary>
    public String AllianceBrandPartId { get; set; }

    /// <summary>
    /// 入库数量
    /// </summary>
    public Int32 Amount { get; set; }

    /// <summary>
    /// 库存数量
    /// </summary>
    public Int32 StockAmount { get; set; }

    /// <summary>
    /// 共享数量
    /// </summary>
    public String ShareAmount { get; set; }

    /// <summary>
    /// 共享入库价
    /// </summary>
    public Decimal SharePrice { get; set; }

    /// <summary>
    /// 共享时间
    /// </summary>
    public DateTime ShareTime { get; set; }

    /// <summary>
    /// 单位
    /// </summary>
    public String Unit
    {
      get { return _Unit; }
      set { _Unit = value; }
    }

    /// <summary>
    /// 锁定数量
    /// </summary>
    public Decimal LockAmount { get; set; }

    /// <summary>
    /// 出库数量
    /// </summary>
    public Decimal OutAmount { get; set; }

    /// <summary>
    /// 入库价
    /// </summary>
    public Decimal Price { get; set; }

    /// <summary>
    /// 销售价
    /// </summary>
    public Decimal SalePrice { get; set; }

    /// <summary>
    /// 供应存Id
    /// </summary>
    public String SupplierId { get; set; }

    /// <summary>
    /// 供应商名称
    /// </summary>
    public String SupplierName { get; set; }

    /// <summary>
    /// 创建人
    /// </summary>
    public String CreateUser { get; set; }

    /// <summary>
    /// 创建时间
    /// </summary>
    public DateTime? CreateTime { get; set; }

    /// <summary>
    /// 生产厂家Id
    /// </summary>
    public String ManufacturerId { get; set; }

    /// <summary>
    /// 配件Id
    /// </summary>
    public String PartId { get; set; }

    /// <summary>
    /// OE号
    /// </summary>
    public String OENumber { get; set; }

    /// <summary>
    /// 配件别称
    /// </summary>
    public String PartAlias
    {
      get { return _PartAlias; }
      set { _PartAlias = value; }
    }

    /// <summary>
    /// 配件名拼音
    /// </summary>
    public String PinYin { get; set; }

    /// <summary>
    /// 急件标识
    /// </summary>
    public String IsUrgent { get; set; }
    /// <summary>
    /// Catalogue fields keep the service's underscore names, with Chinese and English names held
    /// side by side.
    /// </summary>
    public string Catalog_Code { get; set; }
    public string Catalog_Name_CN { get; set; }
    public string Catalog_Name_EN { get; set; }
    public string Series { get; set; }
    public string Specifications { get; set; }
    public string Body_Code { get; set; }

    /// <summary>
    /// PartName and Part_Name_EN are separate, so one language can be empty while the other is
    /// filled.
    /// </summary>
    public String PartName { get; set; }
    public String Part_Name_EN { get; set; }
    public String BrandId { get; set; }
    public String BrandName { get; set; }

    /// <summary>
    /// 供应商NodeID(WMS保存到Node中)
    /// </summary>
    public String SupplierSaleId { get; set; }

    /// <summary>
    /// 原商品类型(用于OEM转库后配件详细-WMS专用
    /// </summary>
    public Int32 SourceType { get; set; }

    /// <summary>
    /// Plain accessors. Setting AssociateId does not touch CurAssociatedId, and the two are kept in
    /// step elsewhere if at all.
    /// </summary>
    public string AssociateId
    {
      get
      {
        return associateId;
      }
      set { associateId = value; }
    }
    public string CurAssociatedId
    {
      get
      {
        return curAssociatedId;
      }
      set { curAssociatedId = value; }
    }
    /// <summary>
    /// Selection state travels with the data object itself. Setting it raises no change event.
    /// </summary>
    public bool IsChecked
    {
      get
      {
        return isChecked;
      }
      set { isChecked = value; }
    }

    /// <summary>
    /// Nullable, so "no price" stays distinct from a price of 0, unlike SalePrice.
    /// </summary>
    public Decimal? PSalePrice { get; set; }
    /// <summary>
    /// Free text used for lookup. It is not derived from PinYin or OENumber here.
    /// </summary>
    public String SearchCode { get; set; }

    /// <summary>
    /// 配件是否有效
    /// </summary>
    public String IsValidate { get; set; }

    /// <summary>
    /// 类型：0-维修,1-整车，2-美容
    /// </summary>
    public String Type { get; set; }

    /// <summary>
    /// Brand-part remark, kept as free text.
    /// </summary>
    public String BrandPartRemark { get; set; }

    /// <summary>
    /// 是否显示库存
    /// </summary>
    public Boolean IsShow { get; set; }

    /// <summary>
    /// 是否自动补充配件
    /// </summary>
    public Boolean IsAutoEnable
    {
      get { return _IsAutoEnable; }
      set { _IsAutoEnable = value; }
    }

    /// <summary>
    /// 是否其他件
    /// </summary>
    public Int32 IsOther { get; set; }

    /// <summary>
    /// 5天出货量
    /// </summary>
    public Int32? ThreshOldValue { get; set; }

    /// <summary>
    /// 出到的4SId（WMS专用）
    /// </summary>
    public String StoreId { get; set; }

    /// <summary>
    /// 出库时间(WMS用于保存商品出到4S时的时间)
    /// </summary>
    public DateTime? SaleTime { get; set; }

    /// <summary>
    /// 共享数量(可用=库存)
    /// </summary>
    public String AllianceAmount { get; set; }

    /// <summary>
    /// 4S buy and sell prices and market average, maximum and minimum are plain decimals that
    /// default to 0. A 0 cannot be told apart from "not supplied".
    /// </summary>
    public decimal BuyPriceFor4S { get; set; }
    public decimal SalePriceFor4S { get; set; }
    public decimal MarketAveragePrice { get; set; }
    public decimal MarketMaxPrice { get; set; }
    public decimal MarketMinPrice { get; set; }

    /// <summary>
    /// 批发价
    /// </summary>
    public decimal ConsultWholeBuyPrice { get; set; }
    /// <summary>
    /// Not tied to ConsultPurchasePrice, even though that comment also mentions an average price.
    /// </summary>
    public decimal AveragePrice { get; set; }

    /// <summary>
    /// 采购价,平均价
    /// </summary>
    public decimal ConsultPurchasePrice { get; set; }
    /// <summary>
    /// The numbered consult and wholesale prices are independent slots, and nothing here orders or
    /// validates them.
    /// </summary>
    public decimal ConsultSalePrice { get; set; }
    public decimal ConsultPurchasePrice1 { get; set; }
    public decimal ConsultPurchasePrice2 { get; set; }
    public decimal TransferSalePrice { get; set; }
    public decimal ConsultWholesalePrice1 { get; set; }
    public decimal ConsultWholesalePrice2 { get; set; }
    public decimal ConsultWholesalePrice3 { get; set; }
    public decimal ConsultWholesalePrice4 { get; set; }
    /// <summary>
    /// A type code and its display name, which are not checked against each other.
    /// </summary>
    public String TypeInfo { get; set; }
    public String TypeInfoName { get; set; }

    /// <summary>
    /// 紧急到货量
    /// </summary>
    public String DisplayUrgenAmount { get; set; }

    /// <summary>
    /// 供应商与4S关联标识
    /// </summary>
    public Int32 DataFlg { get; set; }

    /// <summary>
    /// WMS所用,OEM订单对应C端购物车各配件表
    /// </summary>
    public Int32 CartPartId { get; set; }
    /// <summary>
    /// This is separate from Price, and nothing here keeps the two equal.
    /// </summary>
    public decimal EntryPrice { get; set; }

    // ReSharper disable InconsistentNaming
    /// <summary>
    /// 获取关联的信息 
    /// </summary>
    public void GetAssociateList()
    {
    }
    // ReSharper restore InconsistentNaming
  }
}
