/// <summary>
/// Whether currency was spent or gained, for statistics.
/// </summary>
public enum VirtualGoodsSourceStatisticalTypeEnum {
	Consume = 0,
	Produce = 1
}
