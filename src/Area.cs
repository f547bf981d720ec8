namespace Agilent.B1500.Test.Operation.TracerTest
{
	/// <summary>
	/// 2次元領域情報を表現します。
	/// </summary>
	public struct Area<TRange>
	{
		/// <summary>
		/// 水平レンジが指定され、<see cref="Area"/>インスタンスを初期化します。
		/// </summary>
		/// <param name="horizontal">水平レンジ</param>
		/// <param name="vertical">垂直レンジ</param>
		public Area(TRange horizontal, TRange vertical)
		{
			// A struct constructor must assign every field, so both ranges are set here even when
			// the caller passes default values.
			this.Horizontal = horizontal;
			this.Vertical = vertical;
		}

		/// <summary>
		/// 水平レンジを取得、または設定します。
		/// </summary>
		public TRange Horizontal;

		/// <summary>
		/// 垂直レンジを取得、または設定します。
		/// </summary>
		public TRange Vertical;
	}
}
