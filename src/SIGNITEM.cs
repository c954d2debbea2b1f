namespace AssemblyCSharp
{
	/// <summary>
	/// The kinds of goods in GiftBag_Config's goods ("kind,id[,count]"), and the id of the gift bag
	/// bought with ZhiZunDaoJuLiBao.
	/// </summary>
	public enum SIGNITEM {
		CLOTHES = 1,
		ITEM = 2,
		ZHIZUN_DAOJU_LIBAO = 7005
	}
}
