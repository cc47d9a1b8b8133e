/*
 * Read-only view over a contiguous region of an array, described by the array, a start offset and
 * a length. Slices share the same array and only shift the offset and shrink the length, while
 * CopyTo and ToArray move the region out into a separate array.
 */
using System.Text;

namespace System
{
	/// <summary>
	/// Implemented for c#7 Span naive
	/// </summary>
	public struct Span<T>
	{
		/// <summary>
		/// Each access builds a new span over the shared zero-length array from Array.Empty, so
		/// IsEmpty is true and no buffer is allocated.
		/// </summary>
		public static Span<T> Empty => new Span<T>(Array.Empty<T>());

		/// <summary>
		/// A null offset becomes 0, and a null length becomes the whole buffer length.
		/// </summary>
		[Obsolete("Not compatible with .NET Span. It will be removed in the future.")]
		public Span(T[] buffer, int? offset, int? length)
		{
			if (buffer == null)
				throw new ArgumentNullException("buffer");

			m_buffer = buffer;
			m_offset = offset ?? 0;
			m_length = length ?? buffer.Length;
		}

		/// <summary>
		/// The span covers buffer[offset] through buffer[offset + length - 1], and the values are
		/// stored as given.
		/// </summary>
		public Span(T[] buffer, int offset, int length)
		{
			if (buffer == null)
				throw new ArgumentNullException("buffer");

			m_buffer = buffer;
			m_offset = offset;
			m_length = length;
		}

		public Span(T[] buffer)
		{
			if (buffer == null)
				throw new ArgumentNullException("buffer");

			m_buffer = buffer;
			m_offset = 0;
			m_length = m_buffer.Length;
		}

		/// <summary>
		/// Lets an array be passed wherever a Span&lt;T&gt; is expected, covering the whole array.
		/// </summary>
		public static implicit operator Span<T>(T[] buffer)
		{
			return new Span<T>(buffer);
		}

		[Obsolete("Not compatible with .NET Span. It will be removed in the future.")]
		public T[] Buffer => m_buffer;

		[Obsolete("Not compatible with .NET Span. It will be removed in the future.")]
		public int Offset => m_offset;

		[Obsolete("Not compatible with .NET Span. It will be removed in the future.")]
		public int Length => m_length;

		/// <summary>
		/// Indexes from the span's start: with offset 2, this[0] reads buffer[2] and this[3] reads
		/// buffer[5].
		/// </summary>
		public T this[int index]
		{
			get { return m_buffer[m_offset + index]; }
		}

		public bool IsEmpty => m_length == 0;

		/// <summary>
		/// Copies into destination starting at offset. For example, a 4-element span into a
		/// length-6 array at offset 3 throws, because 6 - 3 = 3 &lt; 4.
		/// </summary>
		public void CopyTo(T[] destination, int offset = 0)
		{
			if (destination == null)
				throw new ArgumentNullException("destination");

			if (destination.Length - offset < m_length)
				throw new ArgumentException("Destination is too short.");

			Array.Copy(m_buffer, m_offset, destination, offset, m_length);
		}

		/// <summary>
		/// The new view shares the array. With offset 2 and length 6, Slice(2) gives offset 4 and
		/// length 4, and start equal to length gives an empty span.
		/// </summary>
		public Span<T> Slice(int start)
		{
			if (start > m_length)
				throw new ArgumentException("start lead to buffer out of bound.");

			return new Span<T>(m_buffer, m_offset + start, m_length - start);
		}

		/// <summary>
		/// Checks against this span's length: with length 6, Slice(2, 4) gives length 4 starting
		/// two further in, while Slice(2, 5) throws since 5 &gt; 6 - 2.
		/// </summary>
		public Span<T> Slice(int start, int count)
		{
			if (start > m_length || count > m_length - start)
				throw new ArgumentException("start and count lead to array out of bound.");

			return new Span<T>(m_buffer, m_offset + start, count);
		}

		/// <summary>
		/// When the span covers the whole buffer from index 0, the buffer itself is returned rather
		/// than a copy, so writes to the result change the source. Otherwise the window is copied
		/// into a new array.
		/// </summary>
		public T[] ToArray()
		{
			if (m_buffer.Length == m_length && m_offset == 0)
				return m_buffer;

			var arr = new T[m_length];
			CopyTo(arr, 0);
			return arr;
		}

		/// <summary>
		/// Shows only the type and length, e.g. a five-element span of int prints
		/// System.Span&lt;Int32&gt;[5].
		/// </summary>
		public override string ToString()
		{
			return new StringBuilder("System.Span<").Append(typeof(T).Name).Append(">[").Append(m_length).Append(']').ToString();
		}

		/// <summary>
		/// Shared with every slice and with whoever supplied the array, since no constructor copies
		/// it.
		/// </summary>
		private readonly T[] m_buffer;
		private readonly int m_offset;
		private readonly int m_length;
	}
}
