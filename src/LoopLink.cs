namespace C_Enum
{
	/// <summary>
	/// Circular linked list: the last node's Next is the first, so walking Next never ends.
	/// </summary>
	public class LoopLink<T>
	{
		private LoopLinkNode<T> head;

		private int count;

		public int Count
		{
			get { return count; }
		}

		/// <summary>
		/// Adds the item at the end, before the first.
		/// </summary>
		public void Add(T data)
		{
			LoopLinkNode<T> node = new LoopLinkNode<T>(data);
			if (head == null)
			{
				head = node;
			}
			else
			{
				this[count - 1].Next = node;
			}
			node.Next = head;
			count++;
		}

		/// <summary>
		/// The node index steps after the first; past the end it goes round again.
		/// </summary>
		public LoopLinkNode<T> this[int index]
		{
			get
			{
				LoopLinkNode<T> node = head;
				for (int i = 0; i < index; i++)
				{
					node = node.Next;
				}
				return node;
			}
		}
	}

	/// <summary>
	/// One node of a LoopLink.
	/// </summary>
	public class LoopLinkNode<T>
	{
		public T Data;

		public LoopLinkNode<T> Next;

		public LoopLinkNode(T data)
		{
			Data = data;
		}
	}
}
