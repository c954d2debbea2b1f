	/// <summary>
	/// Movement directions, with Forward as 0 and Back as 1 by order.
	/// </summary>
	public enum MoveDirectionType{
		Forward,
		Back
	}
