namespace GartaRex
{
	/// <summary>
	/// ExXElement の概要の説明です。
	/// </summary>
	class ExXElement
	{
		public ExXElement()
		{
		}

	}
}
