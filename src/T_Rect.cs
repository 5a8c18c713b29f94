using System;

namespace ShowYCbCrImage
{
	/// <summary>
	/// An icon area of a picture. Array.Sort orders the areas top to bottom, then left to right.
	/// </summary>
	public class T_Rect : IComparable<T_Rect>
	{
		public int X;
		public int Y;
		public int Width;
		public int Height;

		public T_Rect(int a_X, int a_Y, int a_Width, int a_Height)
		{
			X = a_X;
			Y = a_Y;
			Width = a_Width;
			Height = a_Height;
		}
		public int CompareTo(T_Rect a_Other)
		{
			if (Y != a_Other.Y)
			{
				return Y.CompareTo(a_Other.Y);
			}
			return X.CompareTo(a_Other.X);
		}
	}
}
