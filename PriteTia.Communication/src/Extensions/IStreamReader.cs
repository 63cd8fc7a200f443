/*
 * Contract for pulling items: a source hands out disposable readers that copy into caller buffers.
 */
using System;

namespace PriteTia.Communication.Extensions {
    public interface IOutputStream<T> {
        IStreamReader<T> CreateReader();
    }

    public interface IStreamReader<T> : IDisposable {
        int Read(T[] buffer, int offset, int count);
    }
}
