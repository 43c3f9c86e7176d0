namespace common
{
    /// <summary>
    /// Kind of a damage number; the server sends it as the last comma field of str_data, where an
    /// empty field counts as 0 (plain damage).
    /// </summary>
    public enum DamageType
    {
        Default = -1,
        PuTong = 0,     // plain damage
        BaoJi = 1,      // critical hit
        DiDang = 2,     // blocked
        JiaXue = 3,     // heal
        JiaWu = 4,      // attack raised
        ShanBi = 5      // dodged
    }

    public enum EquipmentState
    {
        Lock,
        Unlock,
        Have,
        Use
    }

    /// <summary>
    /// goods_type of shop items: HERO, MATERIAL and FORGE for the rotating shop_item (the values
    /// of ShopType), CHEST, GOLD and LADDER_TICKET for shop_statics_info.
    /// </summary>
    public enum GoodsType
    {
        HERO = 0,
        MATERIAL = 1,
        FORGE = 2,

        CHEST = 1,
        GOLD = 2,
        LADDER_TICKET = 3
    }

    public enum ItemType
    {
        GOLD,
        DIAMOND,
        HERO,
        MATERIAL,
        BLUEPRINT
    }

    /// <summary>
    /// Goods type of a shop entry; DIAMOND entries of the Shop config fill the diamond buttons.
    /// </summary>
    public enum ShopType
    {
        HERO = 0,
        MATERIAL = 1,
        BLUEPRINT = 2,
        DIAMOND = 3
    }

    public enum Language
    {
        English,
        SimplifiedChinese,
        TraditionalChinese
    }

    /// <summary>
    /// The PriceType column of the config tables.
    /// </summary>
    public static class PriceType
    {
        public const int GOLD = 1;
        public const int DIAMOND = 2;
        public const int ACTIVE = 3;
    }
}
