namespace TinyIoC
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading;

	/// <summary>
	/// Provides a thread-safe dictionary for use when the .Net 4 ConcurrentCollections are not available
	/// </summary>
	/// <typeparam name="TKey">Dictionary key</typeparam>
	/// <typeparam name="TValue">Dictionary value</typeparam>
	public class SafeDictionary<TKey, TValue> : IDisposable
    {
		private readonly ReaderWriterLockSlim _padlock = new ReaderWriterLockSlim();
		private readonly Dictionary<TKey, TValue> _Dictionary = new Dictionary<TKey, TValue>();

		/// <summary>
		/// Indexer
		/// </summary>
		/// <param name="key">Key to get/set item for</param>
        public TValue this[TKey key]
		{
			set
			{
				this._padlock.EnterWriteLock();

				try
				{
                    TValue existing;
                    // Overwriting a key disposes the value it replaces, so a caller must not keep
                    // using the old instance afterwards.
                    if (this._Dictionary.TryGetValue(key, out existing))
                    {
                        var disp = existing as IDisposable;
                        if (disp != null)
                        {
                            disp.Dispose();
                        }
                    }

					this._Dictionary[key] = value;
				}
				finally
				{
					this._padlock.ExitWriteLock();
				}
			}
		}

		/// <summary>
		/// Try and get a value using a key
		/// </summary>
		/// <param name="key">Key to get value for</param>
		/// <param name="value">Value out</param>
		/// <returns>True if key exists (and value out is set), false otherwise</returns>
		public bool TryGetValue(TKey key, out TValue value)
		{
			this._padlock.EnterReadLock();

			try
			{
				return this._Dictionary.TryGetValue(key, out value);
			}
			finally
			{
				this._padlock.ExitReadLock();
			}
		}

		/// <summary>
		/// Remove an item by key
		/// </summary>
		/// <param name="key">Key</param>
        /// <returns>True if the item was removed, false otherwise</returns>
		public bool Remove(TKey key)
		{
			this._padlock.EnterWriteLock();

			try
			{
				// Remove does not dispose the removed value; ownership passes back to the caller.
				return this._Dictionary.Remove(key);
			}
			finally
			{
				this._padlock.ExitWriteLock();
			}
		}

		/// <summary>
		/// Clear all items
		/// </summary>
		public void Clear()
        {
            this._padlock.EnterWriteLock();

			try
			{
				// Clear drops values without disposing them, unlike the indexer and Dispose.
				this._Dictionary.Clear();
			}
			finally
			{
				this._padlock.ExitWriteLock();
			}
		}

		/// <summary>
		/// Gets a list of all the keys
		/// </summary>
		public IEnumerable<TKey> Keys
		{
			get
			{
				this._padlock.EnterReadLock();

				try
				{
					// Returns a copy so callers can enumerate the keys after the lock is released.
					return new List<TKey>(this._Dictionary.Keys);
				}
				finally
				{
					this._padlock.ExitReadLock();
				}
			}
		}

		/// <summary>
		/// Dispose
		/// </summary>
        public void Dispose()
        {
			// Dispose takes the write lock so no reader or writer sees values while they are being
			// disposed; the lock itself is left undisposed.
			this._padlock.EnterWriteLock();

			try
			{
				IEnumerable<IDisposable> disposableValues = (from item in this._Dictionary.Values
																where item is IDisposable
																select item as IDisposable);

				foreach (IDisposable disposable in disposableValues)
				{
					disposable.Dispose();
				}

			}
			finally
			{
				this._padlock.ExitWriteLock();
			}

			GC.SuppressFinalize(this);
		}
	}
}
