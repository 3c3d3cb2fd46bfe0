public enum ProduceType
{
    Common,
    Material,       //磨原石
    Process,        //制丝
    Commodity,      //商品
    MeleeWeapon,    //近战武器
    RangeWeapon,    //远程武器
    Hat,            //防具 头饰
    Coat,           //防具 衣服
    Glove,          //防具 手套
    Shoe,           //防具 鞋子
    Necklace,       //饰品 项链
    Ring,           //饰品 戒指
    Research        //研究
}
