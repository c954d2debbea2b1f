/// <summary>
/// Mask modes, explicitly numbered 0 to 2.
/// </summary>
public enum MaskEnum{
	Mask_Opaque = 0,
	Mask_TransParents = 1,
	Mask_LoadingPic = 2,
}
